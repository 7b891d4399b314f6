/*
 * Holds the RESULT, MESSAGE and CODE strings of one reply, with no logic.
 */
namespace JSON_RW_DLL.JSON {
    namespace RET {
        public class CloseQualityBatch {
            public string RESULT { get; set; }
            public string MESSAGE { get; set; }
            public string CODE { get; set; }
        }
    }
}
