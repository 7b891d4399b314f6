/*
 * Holds one request's fields as strings, pairing a NAME with a VALUE, without logic.
 */
namespace JSON_RW_DLL.JSON {
    namespace ARG {
        public class GetSfcBySfcKey {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string NAME { get; set; }
            public string VALUE { get; set; }
        }
    }
}
