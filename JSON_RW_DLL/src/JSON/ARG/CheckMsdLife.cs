namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 根据SFC校验MSD寿命
    /// </summary>
    public class CheckMsdLife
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
        /// 工单号
        /// </summary>
        public string SHOPORDER { get; set; }
        /// <summary>
        /// 线体
        /// </summary>
        public string LINE { get; set; }
    }
}
