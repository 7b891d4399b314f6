namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request for a line loss fixture check, keyed by fixture, PC, RF line order and instrument.
    /// </summary>
    public class LineLossFixtureCheck
    {
        /// <summary>
        /// 登陆账号
        /// </summary>
        public string LOGIN_ID { get; set; }
        /// <summary>
        /// 开机返回的客户端标识ID
        /// </summary>
        public string CLIENT_ID { get; set; }
        /// <summary>
        /// 治具编号
        /// </summary>
        public string FIXTURE { get; set; }
        /// <summary>
        /// 电脑识别ID
        /// </summary>
        public string PC_ID { get; set; }
        /// <summary>
        /// 射频线线序
        /// </summary>
        public string RF_LINE { get; set; }
        /// <summary>
        /// 仪器
        /// </summary>
        public string INSTRUMENT { get; set; }

    }
}
