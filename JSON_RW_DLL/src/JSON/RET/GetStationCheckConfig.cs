/*
 * Holds RESULT, MESSAGE and CODE with a DATA list of DATALIST entries, each made of ten upper-case
 * string properties.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetStationCheckConfig
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<DATALIST> DATA { get; set; }

        public class DATALIST
        {
            public string CHECK_NAME { get; set; }
            public string RULE { get; set; }
            public string CHECK_TYPE { get; set; }
            /// <summary>
            /// PARAM1 to PARAM3 are three fixed, untyped string slots, and nothing here ties them
            /// to a CHECK_TYPE. SCAN_COUNT is text, not a number.
            /// </summary>
            public string PARAM1 { get; set; }
            public string PARAM2 { get; set; }
            public string PARAM3 { get; set; }
            public string SCAN_COUNT { get; set; }
            public string SCAN_MESSAGE { get; set; }
            public string VALUE { get; set; }
            public string REMARK { get; set; }
        }
    }
}
