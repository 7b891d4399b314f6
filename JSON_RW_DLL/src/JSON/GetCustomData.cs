/*
 * Groups the string filter fields of one request in a single class with no logic; any field not
 * set remains null, including the ID fields and LINE.
 */
namespace JSON_RW_DLL.JSON {
    namespace ARG {
        public class GetCustomData {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string SHOPORDER { get; set; }
            public string PROJECT_ID { get; set; }
            public string PRODUCT_ID { get; set; }
            public string STATION_ID { get; set; }
            public string MODULE_ID { get; set; }
            public string CONTAINER_ID { get; set; }
            public string LINE { get; set; }
        }
    }
}
