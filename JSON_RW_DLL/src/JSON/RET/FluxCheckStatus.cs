/*
 * Reply shape holding only the RESULT, MESSAGE and CODE status strings.
 */
using System.Security.Cryptography.X509Certificates;

namespace JSON_RW_DLL.JSON.RET
{
    public class FluxCheckStatus
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
