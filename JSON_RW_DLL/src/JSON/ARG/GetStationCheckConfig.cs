/*
 * Plain holder of four string properties, with STATION_ID and SFC after LOGIN_ID and CLIENT_ID.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetStationCheckConfig
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string STATION_ID { get; set; }
        public string SFC { get; set; }
    }
}
