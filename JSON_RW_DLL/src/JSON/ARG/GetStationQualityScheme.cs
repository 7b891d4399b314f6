/*
 * Declares one holder of three string properties, none holding logic.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetStationQualityScheme
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string STATION { get; set; }
    }
}
