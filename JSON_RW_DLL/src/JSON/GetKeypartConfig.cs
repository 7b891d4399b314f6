/*
 * Models a reply of three status strings and a list of nested CONFIGLIST entries, all held as
 * strings with no parsing or checks.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON {
    namespace RET {
        public class GetKeypartConfig {
            public string RESULT { get; set; }
            public string MESSAGE { get; set; }
            public string CODE { get; set; }
            /// <summary>
            /// Not initialized, so it is null until assigned; callers should check it before
            /// iterating.
            /// </summary>
            public List<CONFIGLIST> CONFIG_LIST { get; set; }
            public class CONFIGLIST {
                public string id { get; set; }

                public string keyName { get; set; }

                public string rule { get; set; }

                /// <summary>
                /// Counts and flags here, such as repeatCount and the fields starting with "is",
                /// are strings, so callers compare or parse them as text.
                /// </summary>
                public string repeatCount { get; set; }

                public string remark { get; set; }

                public string orderNum { get; set; }

                public string keyBydpn { get; set; }

                public string isFinish { get; set; }
                public string repeatOperation { get; set; }
                public string isRequired { get; set; }
                public string isAssembly { get; set; }
            }
        }
    }
}
