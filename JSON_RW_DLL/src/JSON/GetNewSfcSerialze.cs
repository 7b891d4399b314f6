/*
 * Holds one request's three string fields, NEW_SFC among them, with no logic.
 */
namespace JSON_RW_DLL.JSON {
    namespace ARG {
        public class GetNewSfcSerialze {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string NEW_SFC { get; set; }
        }
    }
}
