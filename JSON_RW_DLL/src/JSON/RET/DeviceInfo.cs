using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// DATA is a single raw string. Its format is decided by the server.
    /// </summary>
    public class DeviceInfo
    {
        /// <summary>
        /// 执行结果标志:PASS-成功，FAIL-失败
        /// </summary>
        public string RESULT { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string MESSAGE { get; set; }

        /// <summary>
        /// RESULT不为PASS时对应的错误编码
        /// </summary>
        public string CODE { get; set; }

        /// <summary>
        /// 设备返回数据
        /// </summary>
        public string DATA { get; set; }
    }
}
