/*
 * Response of a station change for an SFC, carrying only result, message and code.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    public class ChangeSfcStation
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }


    }
}
