/*
 * MESSAGE here is a string-to-object map rather than a string, so readers must cast each value
 * they take from it.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetNumberBySfc
    {
        public string RESULT { get; set; }
        public Dictionary<string, object> MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
