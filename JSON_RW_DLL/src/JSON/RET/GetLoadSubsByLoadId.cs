/*
 * Holds RESULT, MESSAGE and CODE plus DATA_LIST, a list of DATALIST rows of fifteen strings each.
 * The list stays null until assigned.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetLoadSubsByLoadId
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public List<DATALIST> DATA_LIST { get; set; }

        /// <summary>
        /// qty, minSurplus, issueSurplus and waste are strings, so they must be parsed before any
        /// sum or comparison.
        /// </summary>
        public class DATALIST
        {
            public string id { get; set; }
            public string location { get; set; }
            public string bydpn { get; set; }
            public string clientNo { get; set; }
            public string description { get; set; }
            public string place { get; set; }
            public string qty { get; set; }
            public string space { get; set; }
            public string station { get; set; }
            public string minSurplus { get; set; }
            public string issueSurplus { get; set; }
            public string waste { get; set; }
            public string iskey { get; set; }
            public string unBindingType { get; set; }
            public string feeder { get; set; }
        }
    }
}
