/*
 * Carries three strings, LOGIN_ID, CLIENT_ID and OLD_SFC, and has no logic.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetOldSfcSerialze
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string OLD_SFC { get; set; }
    }
}
