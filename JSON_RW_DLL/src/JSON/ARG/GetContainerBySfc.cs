namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request to find the container that holds one SFC.
    /// </summary>
    public class GetContainerBySfc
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
    }
}
