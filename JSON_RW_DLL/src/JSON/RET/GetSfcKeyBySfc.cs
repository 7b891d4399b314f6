/*
 * Returns the RESULT, MESSAGE and CODE strings and a DATA list of SFCKEYLIST entries, each with
 * seventeen camelCase string properties.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetSfcKeyBySfc
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<SFCKEYLIST> DATA { get; set; }

        /// <summary>
        /// Several fields line up with AddSfcKey's upper-case ones, such as sfc/SFC,
        /// keyConfigId/KEY_CONFIG_ID and isfinish/IS_FINISH. Their names and casing differ, so the
        /// two types cannot be mapped onto each other by name alone.
        /// </summary>
        public class SFCKEYLIST
        {
            public string id { get; set; }
            public string sfc { get; set; }
            public string name { get; set; }
            public string value { get; set; }
            public string rule { get; set; }
            public string customData { get; set; }
            public string station { get; set; }
            public string stationId { get; set; }
            public string keyConfigId { get; set; }
            public string shoporder { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string projectId { get; set; }
            public string productId { get; set; }
            public string keyBydpn { get; set; }
            public string isfinish { get; set; }
            public string repeatCount { get; set; }
        }
    }
}
