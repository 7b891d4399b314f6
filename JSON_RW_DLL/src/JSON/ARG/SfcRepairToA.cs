/*
 * Holds LOGIN_ID, CLIENT_ID and SFC as strings, each null until set.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class SfcRepairToA
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
    }
}
