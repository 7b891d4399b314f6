/*
 * Declares one holder of eight string properties; TIME_CODE1 and TIME_CODE2 are plain strings, so
 * callers must check their format.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetSfcSsCountTotal
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SHOPORDER { get; set; }
        public string LINE { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string STATION_NAME { get; set; }
        public string TIME_CODE1 { get; set; }
        public string TIME_CODE2 { get; set; }
    }
}
