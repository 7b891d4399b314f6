/*
 * Models a reply carrying status strings and a list of LINE and ADDRESS_ID pairs; the DATA list
 * stays null until set.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON {
    namespace RET {
        public class GetLineList {
            public string RESULT { get; set; }
            public string MESSAGE { get; set; }
            public string CODE { get; set; }
            public List<DATAClass> DATA { get; set; }

            public class DATAClass {
                public string LINE { get; set; }
                public string ADDRESS_ID { get; set; }
            }
                   
        }

        
    }
}
