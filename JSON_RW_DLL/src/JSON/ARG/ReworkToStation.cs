/*
 * Declares one holder of ten string properties with no logic or defaults; nothing here limits the
 * values of ACTION, SFC_STATE or REPAIR_REWORK.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class ReworkToStation
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string STATION_ID { get; set; }
        public string STATION_NAME { get; set; }
        public string ACTION { get; set; }
        public string SFC_STATE { get; set; }
        public string REPAIR_REWORK { get; set; }
        public string REMARK { get; set; }
        public string PRE_STATION_ID { get; set; }
    }
}
