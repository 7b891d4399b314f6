/*
 * Bundles eight string properties with no behaviour; ROUTE_CHECK and STATE are plain text, so
 * their accepted values are set by the code that uses them.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class CompleteToStation
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string STATION_ID { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string ROUTE_CHECK { get; set; }
        public string STATE { get; set; }
        public string WORK_STATION { get; set; }
    }
}
