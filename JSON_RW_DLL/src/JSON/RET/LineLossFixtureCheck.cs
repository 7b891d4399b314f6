/*
 * Holds RESULT, MESSAGE and CODE plus DATA, a single LINELOSSDATA of nine strings that stays null
 * until assigned.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class LineLossFixtureCheck
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public LINELOSSDATA DATA { get; set; }

        /// <summary>
        /// checkTime, nextCheckTime and resetTime are strings, so comparing them as times needs a
        /// parse with a known format.
        /// </summary>
        public class LINELOSSDATA
        {
            public string id { get; set; }
            public string fixture { get; set; }
            public string checkTime { get; set; }
            public string instrument { get; set; }
            public string nextCheckTime { get; set; }
            public string pcId { get; set; }
            public string resetTime { get; set; }
            public string rfLine { get; set; }
            public string state { get; set; }
        }
    }
}
