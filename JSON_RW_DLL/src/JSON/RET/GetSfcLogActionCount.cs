namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// 查询业务日志动作次数
    /// </summary>
    public class GetSfcLogActionCount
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
        /// 次数
        /// </summary>
        public string DATA { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        public string CODE { get; set; }
    }
}
