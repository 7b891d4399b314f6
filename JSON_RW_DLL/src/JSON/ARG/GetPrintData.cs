namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 获取可以打印的数据名称
    /// </summary>
    public class GetPrintData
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
        /// DID
        /// </summary>
        public string DID { get; set; }
        /// <summary>
        /// 工单
        /// </summary>
        public string SHOPORDER { get; set; }
        /// <summary>
        /// 线体
        /// </summary>
        public string LINE { get; set; }
    }
}
