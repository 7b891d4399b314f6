namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request for the shop orders of one product, chosen by PRODUCT_ID.
    /// </summary>
    public class GetShoporderByProductId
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
        /// ProductId
        /// </summary>
        public string PRODUCT_ID { get; set; }

    }
}
