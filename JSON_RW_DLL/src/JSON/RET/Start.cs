/*
 * Two reply shapes. Start returns status plus the same five quantity counters as the completion
 * reply, and SetScheduling returns status only.
 */
using System.Security.Cryptography.X509Certificates;

namespace JSON_RW_DLL.JSON.RET
{
    public class Start
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public SSCOUNTINFO SFC_SS_COUNT { get; set; }
        /// <summary>
        /// Declared separately from the counter class in the completion reply. The two types are
        /// not interchangeable even though their fields are identical.
        /// </summary>
        public class SSCOUNTINFO
        {
            public string IN_QTY { get; set; }
            public string OUT_QTY { get; set; }
            public string FAIL_QTY { get; set; }
            public string WASTE_QTY { get; set; }
            public string BINDING_QTY { get; set; }
        }
    }

    public class SetScheduling
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
