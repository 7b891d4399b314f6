namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request for the warehouses a user may use. It carries no CLIENT_ID, unlike most requests
    /// here.
    /// </summary>
    public class GetUserWarehouse
    {
        /// <summary>
        /// 登陆账号
        /// </summary>
        public string LOGIN_ID { get; set; }
        /// <summary>
        /// 仓库类型
        /// </summary>
        public string WAREHOUSE_TYPE { get; set; }
    }
}
