namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Complete request (N.Complete); fields left null are left out of the JSON.
    /// </summary>
    public class Complete
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string STATION_ID { get; set; }
        public string STATION_NAME { get; set; }
        public string TEST_TIME { get; set; }
        public string WORK_STATION { get; set; }
        public string QUALITY_BATCH_NUM { get; set; }
        public string BOARD_COUNT { get; set; }
        public string REMARK { get; set; }
        public string LOG_OPERATOR { get; set; }
    }
}
