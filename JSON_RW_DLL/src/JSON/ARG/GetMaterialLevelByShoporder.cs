/*
 * Declares two holders with the same shape: LOGIN_ID, CLIENT_ID and one key each, differing only
 * in that key's name.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetMaterialLevelByShoporder
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SHOPORDER { get; set; }
    }

    public class DeviceInfo
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
    }
}
