namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 获取工站打印列表
    /// </summary>
    public class GetStationLabelNames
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
        /// VB客户端专用
        /// </summary>
        public string STATION_ID { get; set; }
    }
}
