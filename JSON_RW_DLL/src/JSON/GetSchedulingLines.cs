/*
 * Holds one request's three string fields, including SECTION, with no behavior.
 */
namespace JSON_RW_DLL.JSON {
    namespace ARG {
        public class GetSchedulingLines {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string SECTION { get; set; }
        }
    }
}
