/*
 * Holds RESULT and MESSAGE with no CODE property, plus one DATAINFO object rather than a list.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class GetOldSfcSerialze
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public DATAINFO DATA { get; set; }

        /// <summary>
        /// Holds nine camelCase string properties; splitNum and createTime are text, so parsing
        /// them is left to callers.
        /// </summary>
        public class DATAINFO
        {
            public string createName { get; set; }
            public string createTime { get; set; }
            public string id { get; set; }
            public string module { get; set; }
            public string newSfc { get; set; }
            public string oldSfc { get; set; }
            public string shoporder { get; set; }
            public string splitNum { get; set; }
            public string station { get; set; }
        }
    }
}
