/*
 * Holds RESULT, MESSAGE and CODE plus a fourth string, STATE, and has no logic.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class GetLineLossState
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public string STATE { get; set; }
    }
}
