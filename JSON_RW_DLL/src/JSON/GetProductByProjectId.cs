/*
 * Holds the three string fields of one request keyed by PROJECT_ID, with no logic.
 */
namespace JSON_RW_DLL.JSON {
    namespace ARG {
        public class GetProductByProjectId {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string PROJECT_ID { get; set; }
        }
    }
}
