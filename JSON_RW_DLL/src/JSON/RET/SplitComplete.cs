/*
 * Declares a result holder whose nested count record keeps five quantities as strings; callers
 * must parse them, for example "12" to 12, before summing.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class SplitComplete
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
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
