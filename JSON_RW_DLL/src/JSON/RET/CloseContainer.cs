/*
 * Reply shape for closing a container: a RESULT, a MESSAGE and a CODE, all read as strings.
 */
using System.Security.Cryptography.X509Certificates;

namespace JSON_RW_DLL.JSON.RET
{
    public class CloseContainer
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
