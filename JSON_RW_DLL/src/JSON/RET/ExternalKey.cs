/*
 * Holds RESULT, MESSAGE and CODE, the two lowercase strings retriable and description, and DATA,
 * whose list holds Info entries of four strings each. DATA and its list stay null until assigned.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class ExternalKey
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        /// <summary>
        /// retriable is a string, not a bool, so callers must compare its text.
        /// </summary>
        public string retriable { get; set; }

        public string description { get; set; }

        public Data DATA { get; set; }

        public class Data
        {
            public List<Info> list { get; set; }
        }

        public class Info
        {
            public string type { get; set; }
            public string version { get; set; }
            public string encryptedPrivateKey { get; set; }
            public string sign { get; set; }
        }
    }
}
