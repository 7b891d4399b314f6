/*
 * Request arguments for fetching station details by station ID, sent with login and client.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetStationInfoByStationId
    {
        public string LOGIN_ID { get; set; }//登录人(F01.01.2账号)
        public string CLIENT_ID { get; set; }//当前登录用户所在的客户ID
        public string STATION_ID { get; set; }//工站ID
    }
}
