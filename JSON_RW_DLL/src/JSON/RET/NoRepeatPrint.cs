/*
 * Has just RESULT, MESSAGE and CODE as strings and no behaviour.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class NoRepeatPrint
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
