/*
 * Builds a three-level tree of plain string properties with no behaviour of its own: a top-level
 * record holds a list of DATALIST entries, and each entry holds its own list of NUMBERSINFO
 * entries.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.ARG
{
    public class AddNumbers
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string NUMBER_STORE { get; set; }
        public string CUSTOM_STATUS { get; set; }
        public string MODEL { get; set; }
        /// <summary>
        /// This list starts as null until it is assigned, and so does each entry's NUMBERS list, so
        /// code walking the tree must check both levels for null.
        /// </summary>
        public List<DATALIST> DATA_LIST { get; set; }
        public class DATALIST
        {
            public string SFC { get; set; }
            public string SHOPORDER { get; set; }
            public string PROJECT_ID { get; set; }
            public string PRODUCT_ID { get; set; }
            public string REMARK { get; set; }
            public string DISTRIBUTE { get; set; }
            public List<NUMBERSINFO> NUMBERS { get; set; }
            public class NUMBERSINFO
            {
                public string NO { get; set; }
                public string TITLE { get; set; }
                public string REMARK { get; set; }
            }
        }
    }
}
