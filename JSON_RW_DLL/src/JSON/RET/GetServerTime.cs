namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Server time response. TIME is a string, so the caller must parse it in whatever format the
    /// server sends.
    /// </summary>
    public class GetServerTime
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
        /// <summary>
        /// 时间(系统)
        /// </summary>
        public string TIME { get; set; }
    }
}
