namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request for the load details under LOAD_ID. PRIRALOR_PN and LOCATION feed the duplicate
    /// loading check.
    /// </summary>
    public class GetLoadSubsByLoadId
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
        /// mainId
        /// </summary>
        public string LOAD_ID { get; set; }
        /// <summary>
        /// 物料编码，重复投料检查机制
        /// </summary>
        public string PRIRALOR_PN { get; set; }
        /// <summary>
        /// 代理站位，重复投料检查机制
        /// </summary>
        public string LOCATION { get; set; }
    }
}
