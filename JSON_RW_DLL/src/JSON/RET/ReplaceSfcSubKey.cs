/*
 * Declares a result holder of three strings: RESULT, MESSAGE and CODE.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class ReplaceSfcSubKey
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
