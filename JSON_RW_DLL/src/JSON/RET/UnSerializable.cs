/*
 * Carries only the RESULT, MESSAGE and CODE strings and nothing more.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class UnSerializable
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
