using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// This is only the reply header. RESULT is "PASS" or "FAIL".
    /// </summary>
    public class SerializableStartCollectComplete
    {
        /// <summary>
        /// 执行结果。PASS为成功，FAIL为失败。
        /// </summary>
        public string RESULT { get; set; }

        /// <summary>
        /// 消息描述
        /// </summary>
        public string MESSAGE { get; set; }

        /// <summary>
        /// 消息状态码
        /// </summary>
        public string CODE { get; set; }
    }
}
