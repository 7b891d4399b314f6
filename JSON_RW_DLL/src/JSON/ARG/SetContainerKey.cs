/*
 * Bundles eight string properties, LOGIN_ID through STATION, all null until set; UNIQUE is typed
 * as string like the rest.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class SetContainerKey
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
        public string KEY_NAME { get; set; }
        public string KEY_VALUE { get; set; }
        public string UNIQUE { get; set; }
        public string SHOPORDER { get; set; }
        public string STATION { get; set; }
    }
}
