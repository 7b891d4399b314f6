/*
 * Holds the RESULT, MESSAGE and CODE strings plus LIST, a string list that stays null unless
 * assigned.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class CheckMsdLifeForAUZ
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public List<string> LIST { get; set; }
    }
}
