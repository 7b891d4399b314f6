/*
 * Adds one nested SSCOUNTINFO object to RESULT, MESSAGE and CODE, and that object holds five
 * quantities as strings.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class NcCompleteAndTestDataCollectBatch
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public SSCOUNTINFO SFC_SS_COUNT { get; set; }

        /// <summary>
        /// No rule here ties the five quantities to one another, and each must be parsed on its
        /// own.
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
