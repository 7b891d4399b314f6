/*
 * Models a reply whose DATA is a single PRODUCTINFO object, which in turn holds a nested
 * PROJECTINFO under project, giving two levels of nesting below the status strings. Every leaf
 * value, including times and counts, is a string, and no field is initialized, so DATA and project
 * are null until filled.
 */
namespace JSON_RW_DLL.JSON {
    namespace RET {
        public class GetProductByProductId {
            public string RESULT { get; set; }
            public string MESSAGE { get; set; }
            public string CODE { get; set; }
            /// <summary>
            /// A single object, not a list, unlike the DATA of GetLineList.
            /// </summary>
            public PRODUCTINFO DATA { get; set; }
            public class PRODUCTINFO {
                public string id { get; set; }

                public string name { get; set; }

                public string state { get; set; }

                public string faiFinish { get; set; }

                public string remark { get; set; }

                public string orderNum { get; set; }

                public string createName { get; set; }

                public string createTime { get; set; }

                public string updateName { get; set; }

                public string updateTime { get; set; }

                public string clientPn { get; set; }

                /// <summary>
                /// Counts are held as text, so parse them before comparing numerically.
                /// </summary>
                public string allowProductCount { get; set; }

                public string allowShoporderCount { get; set; }

                public string parentId { get; set; }

                public string section { get; set; }

                public string side { get; set; }

                /// <summary>
                /// Null when unset, so reading project.name needs a null check on both DATA and
                /// project.
                /// </summary>
                public PROJECTINFO project { get; set; }

                public class PROJECTINFO 
                {
                    public string id { get; set; }
                    public string name { get; set; }
                    public string state { get; set; }
                    public string remark { get; set; }
                    public string orderNum { get; set; }
                    public string createName { get; set; }
                    public string createTime { get; set; }
                    public string updateName { get; set; }
                    public string updateTime { get; set; }
                }
            }
        }
    }
}
