/*
 * Wraps a DATA list of DATALIST entries with the RESULT, MESSAGE and CODE strings; each entry is a
 * flat set of fifteen camelCase string properties.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetRepairByCode
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<DATALIST> DATA { get; set; }

        /// <summary>
        /// This DATALIST is a separate nested type from GetNcCode.DATALIST. It uses camelCase and
        /// adds projectName, remark, orderNum and the create/update fields, and it has
        /// returnStationName in place of RETRUNSTATION.
        /// </summary>
        public class DATALIST
        {
            public string id { get; set; }
            public string projectId { get; set; }
            public string projectName { get; set; }
            public string useStation { get; set; }
            public string type { get; set; }
            public string code { get; set; }
            public string description { get; set; }
            public string reason { get; set; }
            public string returnStationName { get; set; }
            public string remark { get; set; }
            public string orderNum { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }
        }
    }
}
