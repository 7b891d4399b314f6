using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// GetNewSfcSerialze reply: DATA is a list of the records that GetOldSfcSerialze returns one of.
    /// </summary>
    public class GetNewSfcSerialze
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<GetOldSfcSerialze.DATAINFO> DATA { get; set; }
    }
}
