using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// This is only the reply header. RESULT marks success or failure.
    /// </summary>
    public class AddClientMessage
    {
        /// <summary>
        /// 标记成功或失败
        /// </summary>
        public string RESULT { get; set; }
        /// <summary>
        /// 失败消息的描述
        /// </summary>
        public string MESSAGE { get; set; }
        /// <summary>
        /// 错误编码
        /// </summary>
        public string CODE { get; set; }


    }
}
