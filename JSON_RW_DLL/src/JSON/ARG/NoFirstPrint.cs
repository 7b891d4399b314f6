namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 工站收集客户条码
    /// </summary>
    public class NoFirstPrint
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
        /// 箱标题名称
        /// </summary>
        public string TITLE { get; set; }
        /// <summary>
        /// 箱数量
        /// </summary>
        public string NO_NUMBER { get; set; }
    }
}
