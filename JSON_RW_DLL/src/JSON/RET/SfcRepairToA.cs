/*
 * Response of the repair-to-A call, carrying only result, message and code.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class SfcRepairToA
    {
        public string RESULT { get; set; }  // 执行结果。PASS为成功，FAIL为失败。
        public string MESSAGE { get; set; } // 消息描述
        public string CODE { get; set; }    // 消息状态码
    }
}
