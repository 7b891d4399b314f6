/*
 * Holds RESULT, MESSAGE and CODE plus one BATCH_NO string, with no logic.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class GetReadyQualityBatchNo
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public string BATCH_NO { get; set; }
    }
}
