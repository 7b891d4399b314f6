/*
 * Reply that lists stations: the status fields followed by DATA, where each entry gives a
 * station's identifiers, type, route and module references.
 */
using System.Collections.Generic;


namespace JSON_RW_DLL.JSON.RET
{
    public class GetOfflineStation
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }

        /// <summary>
        /// Null when the reply has no DATA key. An empty JSON array produces an empty list.
        /// </summary>
        public List<STATIONSLIST> DATA { get; set; }

        public class STATIONSLIST
        {
            public string ID { get; set; }
            public string NAME { get; set; }
            public string TYPE { get; set; }
            public string ROUTE_ID { get; set; }
            public string MODULE_ID { get; set; }
            public string MODULE_PATH { get; set; }
            public string REMARK { get; set; }
        }
    }
}
