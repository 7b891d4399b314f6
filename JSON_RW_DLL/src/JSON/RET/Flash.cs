/*
 * Holds RESULT, MESSAGE, CODE and a single DATA string, with no logic.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class Flash
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public string DATA { get; set; }
    }
}
