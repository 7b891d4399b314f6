/*
 * Holds RESULT, MESSAGE, CODE and JUMP, all strings, and JUMP's values are not checked here.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class StationJumpJudge
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public string JUMP { get; set; }
    }
}
