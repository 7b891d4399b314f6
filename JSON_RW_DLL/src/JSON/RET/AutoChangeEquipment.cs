/*
 * Holds three strings, RESULT, MESSAGE and CODE, and nothing else.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class AutoChangeEquipment
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
