/*
 * Adds a DATA property to RESULT, MESSAGE and CODE, shaped as a list of string lists, so its rows
 * have positions but no named columns.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class CheckMsdLife
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<List<string>> DATA { get; set; }
    }
}
