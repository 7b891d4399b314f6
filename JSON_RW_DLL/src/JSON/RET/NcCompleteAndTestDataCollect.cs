/*
 * Holds RESULT, MESSAGE and CODE plus SFC_SS_COUNT, a SSCOUNTINFO that is null until assigned.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class NcCompleteAndTestDataCollect
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public SSCOUNTINFO SFC_SS_COUNT { get; set; }

        /// <summary>
        /// All five quantities are strings, so a figure such as IN_QTY minus OUT_QTY needs parsing
        /// first.
        /// </summary>
        public class SSCOUNTINFO
        {
            public string IN_QTY { get; set; }
            public string OUT_QTY { get; set; }
            public string FAIL_QTY { get; set; }
            public string WASTE_QTY { get; set; }
            public string BINDING_QTY { get; set; }
        }
    }
}
