/*
 * Holds only RESULT, MESSAGE and CODE, all strings, with no logic.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class CompleteToStation
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }
    }
}
