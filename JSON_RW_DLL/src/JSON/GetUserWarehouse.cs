/*
 * Models a reply of status strings plus a WAREHOUSES list of nested entries; every entry field is
 * a string, and the list is null until assigned.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON {
    namespace RET {
        public class GetUserWarehouse {
            public string RESULT { get; set; }
            public string MESSAGE { get; set; }
            public string CODE { get; set; }
            public List<WAREHOUSELIST> WAREHOUSES { get; set; }

            public class WAREHOUSELIST {
                public string id { get; set; }

                public string name { get; set; }

                public string code { get; set; }

                public string manager { get; set; }

                public string addressId { get; set; }

                public string addressPath { get; set; }

                /// <summary>
                /// parentId and topId are plain strings; nothing here builds or checks any
                /// hierarchy from them, so callers must link entries themselves.
                /// </summary>
                public string parentId { get; set; }

                public string topId { get; set; }

                public string orderNum { get; set; }

                public string createName { get; set; }

                public string createTime { get; set; }

                public string updateName { get; set; }

                public string updateTime { get; set; }
            }
        }        
    }
}
