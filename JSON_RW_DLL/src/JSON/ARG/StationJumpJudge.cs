namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// StationJumpJudge request (N.StationJumpJudge).
    /// </summary>
    public class StationJumpJudge
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string TO_STATION { get; set; }
        public string TYPE { get; set; }
    }
}
