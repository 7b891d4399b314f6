/*
 * Holds five string properties with no behaviour; each one is null until a caller assigns it.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetQualityBatchLog
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string LINE { get; set; }
        public string STATION_ID { get; set; }
    }
}
