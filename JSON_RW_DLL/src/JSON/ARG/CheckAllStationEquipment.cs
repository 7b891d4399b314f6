namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request to check all station equipment for a product and shop order on one line.
    /// </summary>
    public class CheckAllStationEquipment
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
        /// 线体
        /// </summary>
        public string LINE { get; set; }
        /// <summary>
        /// 工单
        /// </summary>
        public string SHOPORDER { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public string PRODUCT_ID { get; set; }
    }
}
