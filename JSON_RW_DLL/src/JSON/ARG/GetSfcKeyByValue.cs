/*
 * Holds LOGIN_ID, CLIENT_ID and KEY_VALUE as strings, each null until assigned.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetSfcKeyByValue
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string KEY_VALUE { get; set; }
    }
}
