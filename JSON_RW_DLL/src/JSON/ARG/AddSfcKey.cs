/*
 * Holds a flat set of seventeen string properties and no logic. Even QTY and IS_FINISH are
 * strings, so converting their text is left to the code that fills or reads them.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class AddSfcKey
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string STATION_NAME { get; set; }
        public string SHOPORDER { get; set; }
        public string DATA_NAME { get; set; }
        public string DATA_VALUE { get; set; }
        public string CHECK_SHOPORDER { get; set; }
        public string IS_FINISH { get; set; }
        public string KEY_BYDPN { get; set; }
        public string STATION_ID { get; set; }
        public string KEY_CONFIG_ID { get; set; }
        public string PROJECT_ID { get; set; }
        public string PRODUCT_ID { get; set; }
        public string QTY { get; set; }
        public string RULE { get; set; }
        public string CUSTOM_DATA { get; set; }
    }
}
