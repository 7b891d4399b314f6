namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request to move an SFC to a new station. TIME_LIMIT_LOG is a string flag that says whether
    /// to log the transit time limit.
    /// </summary>
    public class ChangeSfcStation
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
        /// 机身码
        /// </summary>
        public string SFC { get; set; }
        /// <summary>
        /// 新站位Id
        /// </summary>
        public string NEW_STATION_ID { get; set; }
        /// <summary>
        /// 是否要记录限制过站时间
        /// </summary>
        public string TIME_LIMIT_LOG { get; set; }
    }
}
