namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request to check flux status for a project on a line; only identity, project and line are
    /// sent.
    /// </summary>
    public class FluxCheckStatus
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
        /// 项目
        /// </summary>
        public string PROJECT_NAME { get; set; }
        /// <summary>
        /// 线体
        /// </summary>
        public string LINE { get; set; }
    }
}
