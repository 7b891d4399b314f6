/*
 * Declares a result holder that carries only the RESULT, MESSAGE and CODE strings.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class UpdateQualityLog
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
