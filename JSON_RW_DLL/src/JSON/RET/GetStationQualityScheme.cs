/*
 * Holds RESULT, MESSAGE and CODE strings plus a SCHEME list of nested QualityScheme entries.
 * Unlike the other fields, defRatio is a double and id, ngHandle, orderNum and samplingHandle are
 * ints, so they read as 0 when never set.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetStationQualityScheme
    {
        public string RESULT { get; set;  }
        public string MESSAGE { get; set;  }
        public string CODE { get; set;  }
        /// <summary>
        /// Null until assigned; no list is created here.
        /// </summary>
        public List<QualityScheme> SCHEME { get; set; }
       public class QualityScheme
        {
            public string createName { get; set;  }
            public string createTime { get; set;  }
            public double defRatio { get; set;  }
            public int id { get; set; }
            public int ngHandle { get; set; }
            public string ngHandleRemarks { get; set; }
            public int orderNum { get; set; }
            public int samplingHandle { get; set; }
            public string samplingHandleRemarks { get; set; }
            public string schemeName { get; set; }
            public string station { get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }

        }
    }
}
