/*
 * Holds only RESULT, MESSAGE and CODE, all strings, and has no behaviour.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class CreateContainer
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }
    }
}
