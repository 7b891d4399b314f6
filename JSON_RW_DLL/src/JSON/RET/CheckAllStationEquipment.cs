namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Result of the station equipment check; only the status fields come back.
    /// </summary>
    public class CheckAllStationEquipment
    {
        /// <summary>
        /// 处理结果:SUCCESS/ERROR
        /// </summary>
        public string RESULT { get; set; }
        /// <summary>
        /// 结果描述
        /// </summary>
        public string MESSAGE { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        public string CODE { get; set; }
    }
}
