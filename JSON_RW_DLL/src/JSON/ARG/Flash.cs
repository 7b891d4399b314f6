/*
 * Holds five string properties; CLIENT_ID and CLIENTID are two separate properties, and each is
 * set on its own.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class Flash
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string FLASH_TOKEN { get; set; }
        public string CLIENTID { get; set; }
        public string PCID { get; set; }
    }
}
