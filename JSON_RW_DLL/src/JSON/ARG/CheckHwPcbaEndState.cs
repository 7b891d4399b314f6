/*
 * Plain holder of three string properties, LOGIN_ID, CLIENT_ID and SFC, with no logic.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class CheckHwPcbaEndState
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
    }
}
