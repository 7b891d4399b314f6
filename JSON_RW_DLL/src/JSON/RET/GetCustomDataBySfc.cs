/*
 * Declares a result holder whose DATA is a list of NAME, VALUE and REMARK triples; the list starts
 * null until assigned.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetCustomDataBySfc
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<DATALIST> DATA { get; set; }

        public class DATALIST
        {
            public string NAME { get; set; }
            public string VALUE { get; set; }
            public string REMARK { get; set; }
        }
    }
}
