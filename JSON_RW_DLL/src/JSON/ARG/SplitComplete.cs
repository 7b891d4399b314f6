namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 拆解
    /// </summary>
    public class SplitComplete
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
        /// SFC
        /// </summary>
        public string SFC { get; set; }
        /// <summary>
        /// 机台上料的排程ID
        /// </summary>
        public string SCHEDULING_ID { get; set; }
        /// <summary>
        /// 站位Id
        /// </summary>
        public string STATION_ID { get; set; }
        /// <summary>
        /// 站名
        /// </summary>
        public string STATION_NAME { get; set; }
        /// <summary>
        /// 板卡数量
        /// </summary>
        public string BOARD_COUNT { get; set; }
        /// <summary>
        /// 动作
        /// </summary>
        public string LOG_OPERATION { get; set; }
        /// <summary>
        /// 材料
        /// </summary>
        public string LOG_RESOURCE { get; set; }
        /// <summary>
        /// 测试时间
        /// </summary>
        public string TEST_TIME { get; set; }
        /// <summary>
        /// 工序
        /// </summary>
        public string WORK_STATION { get; set; }
        /// <summary>
        /// 工号
        /// </summary>
        public string LOG_OPERATOR { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get; set; }
    }
}
