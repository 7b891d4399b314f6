/*
 * Holds only three strings, RESULT, MESSAGE and CODE, with no other members or logic.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class NoFirstPrint
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
