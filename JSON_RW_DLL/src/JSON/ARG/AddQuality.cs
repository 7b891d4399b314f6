/*
 * Holds fifteen settable string properties and has no logic. Quantities such as BATCH_QTY and
 * QUALITY_QTY are text, so whoever fills or reads them must do any numeric check or parse.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class AddQuality
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SJ_STATION { get; set; }
        public string CJ_STATION { get; set; }
        public string BATCH_NO { get; set; }
        public string PROJECT { get; set; }
        public string PRODUCT { get; set; }
        public string SHOPORDER { get; set; }
        public string LINE { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string TYPE { get; set; }
        public string BATCH_QTY { get; set; }
        public string QUALITY_QTY { get; set; }
        public string TEST_RESULT { get; set; }
        public string REMARKS { get; set; }

    }
}
