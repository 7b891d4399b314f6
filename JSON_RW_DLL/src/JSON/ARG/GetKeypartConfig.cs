namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request for the key part configuration of one SFC at one station. CLIENT_ID is the
    /// identifier returned at client start, and property names must match the JSON keys exactly.
    /// </summary>
    public class GetKeypartConfig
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
        /// 投入sfc号
        /// </summary>
        public string SFC { get; set; }
        /// <summary>
        /// 工单号
        /// </summary>
        public string SHOPORDER { get; set; }
        /// <summary>
        /// 站位Id
        /// </summary>
        public string STATION_ID { get; set; }
        /// <summary>
        /// 站位名称
        /// </summary>
        public string STATION_NAME { get; set; }
        /// <summary>
        /// checkitem ID
        /// </summary>
        public string KEY_CONFIG_ID { get; set; }
    }
}
