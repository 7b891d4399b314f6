/*
 * Returns a DATA list of DATALIST entries alongside the RESULT, MESSAGE and CODE strings; each
 * entry has eight string properties.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetNcCode
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<DATALIST> DATA { get; set; }

        public class DATALIST
        {
            public string ID { get; set; }
            public string PROJECT_ID { get; set; }
            public string USE_STATION { get; set; }
            public string TYPE { get; set; }
            /// <summary>
            /// This CODE belongs to each DATALIST entry and is separate from the outer class's CODE
            /// property.
            /// </summary>
            public string CODE { get; set; }
            public string DESCRIPTION { get; set; }
            public string REASON { get; set; }
            public string RETRUNSTATION { get; set; }
        }
    }
}
