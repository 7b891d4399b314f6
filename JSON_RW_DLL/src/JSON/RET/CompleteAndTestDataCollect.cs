/*
 * Reply to a completion and test-data request. It returns the status fields, a quality batch
 * number and a nested block of quantity counters.
 */
using System.Security.Cryptography.X509Certificates;

namespace JSON_RW_DLL.JSON.RET
{
    public class CompleteAndTestDataCollect
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public string QUALITY_BATCH_NO { get; set; }
        /// <summary>
        /// The counts arrive as strings, so parse them before any arithmetic. A reply without this
        /// block leaves the property null.
        /// </summary>
        public SSCOUNTINFO SFC_SS_COUNT { get; set; }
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
