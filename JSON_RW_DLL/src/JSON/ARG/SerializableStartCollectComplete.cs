using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// NSFC is an array of panel SFCs linked to OSFC. It may be null or empty.
    /// </summary>
    public class SerializableStartCollectComplete
    {
        /// <summary>
        /// 登录制造系统 LoginID
        /// </summary>
        public string LOGIN_ID { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public string CLIENT_ID { get; set; }

        /// <summary>
        /// 线体
        /// </summary>
        public string LINE { get; set; }

        /// <summary>
        /// 工单号
        /// </summary>
        public string SHOPORDER { get; set; }

        /// <summary>
        /// 投入工站
        /// </summary>
        public string STATION { get; set; }

        /// <summary>
        /// 调度数量ID
        /// </summary>
        public string SCHEDULING_ID { get; set; }

        /// <summary>
        /// 新的SFC
        /// </summary>
        public string OSFC { get; set; }

        /// <summary>
        /// 联板SFC
        /// </summary>
        public string[] NSFC { get; set; }
    }
}
