/*
 * Holds RESULT, MESSAGE and CODE plus SHOPORDER_LIST, a string list that is null until assigned.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetShoporderByLine
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public List<string> SHOPORDER_LIST { get; set; }
    }
}
