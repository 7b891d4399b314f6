namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request for shop order information; LINE names the line the order is to be bound to.
    /// </summary>
    public class GetShoporderInfo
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
        /// 工单号
        /// </summary>
        public string SHOPORDER { get; set; }
        /// <summary>
        /// 需要绑定的线体
        /// </summary>
        public string LINE { get; set; }
    }
}
