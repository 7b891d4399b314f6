/*
 * Carries one request's fields as plain string properties with no logic of its own; any property
 * left unset stays null.
 */
namespace JSON_RW_DLL.JSON {
    namespace ARG {
        public class Binding {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string SFC { get; set; }
            public string SHOP_ORDER { get; set; }
            public string STATION { get; set; }
            public string LOAD_ID { get; set; }
            public string LINE { get; set; }
            public string MULTIPLE { get; set; }

            public string PROJECT_NAME { get; set; }
            public string PRODUCT_NAME { get; set; }
            public string SCHEDULING_ID { get; set; }
            /// <summary>
            /// Held as text like every other field here, so a caller must parse it before using it
            /// as a number.
            /// </summary>
            public string BOARD_COUNT { get; set; }
        }
    }
}
