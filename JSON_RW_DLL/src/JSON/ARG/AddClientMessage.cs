namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 添加客户端消息日志
    /// </summary>
    public class AddClientMessage
    {
        /// <summary>
        /// /// 登陆账号
        /// </summary>
        public string LOGIN_ID { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string MESSAGE { get; set; }
        /// <summary>
        /// 客户端IP
        /// </summary>
        public string CLIENT_IP { get; set; }
        /// <summary>
        /// 方式
        /// </summary>
        public string METHOD { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        public string URL { get; set; }
        /// <summary>
        /// 线体
        /// </summary>
        public string LINE { get; set; }
        /// <summary>
        /// 领发ID
        /// </summary>
        public string SHOPORDER { get; set; }
        /// <summary>
        /// 站位
        /// </summary>
        public string STATION { get; set; }
    }
}
