/*
 * Holds RESULT, MESSAGE and CODE plus LABEL_NAMES, a string list that stays null until assigned.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetStationLabelNames
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public List<string> LABEL_NAMES { get; set; }
    }
}
