namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Sn封存(库房使用)
    /// </summary>
    public class Freeze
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
