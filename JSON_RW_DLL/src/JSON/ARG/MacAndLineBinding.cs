namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Binding request. This class is internal, unlike its siblings, so only code in this assembly
    /// can build it; LINE is the planned line and ACTUAL_LINE the one really in use.
    /// </summary>
    class MacAndLineBinding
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
        /// 工序Mac地址
        /// </summary>
        public string MAC { get; set; }
        /// <summary>
        /// 计划线体
        /// </summary>
        public string LINE { get; set; }
        /// <summary>
        /// 工单号
        /// </summary>
        public string SHOPORDER { get; set; }
        /// <summary>
        /// 工站名称
        /// </summary>
        public string STATION_NAME { get; set; }
        /// <summary>
        /// 实际执行线体
        /// </summary>
        public string ACTUAL_LINE { get; set; }
    }
}
