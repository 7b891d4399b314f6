using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Response listing the key records whose scanned value matches the query. It has no CODE
    /// field, unlike most responses here.
    /// </summary>
    public class GetSfcKeyByValue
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
        /// 信息
        /// </summary>
        public List<SFCKEYLIST> KEYS { get; set; }

        /// <summary>
        /// One key record. repeatCount is the limit on barcode repeat checks and is sent as a
        /// string.
        /// </summary>
        public class SFCKEYLIST
        {
            /// <summary>
            /// 创建人
            /// </summary>
            public string createName { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public string createTime { get; set; }
            /// <summary>
            /// 自定义数据
            /// </summary>
            public string customData { get; set; }
            /// <summary>
            /// KEY Id
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// 完工标志
            /// </summary>
            public string isfinish { get; set; }
            /// <summary>
            /// 客户需求的零件编号
            /// </summary>
            public string keyBydpn { get; set; }
            /// <summary>
            /// KEY名
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 产品Id
            /// </summary>
            public string productId { get; set; }
            /// <summary>
            /// 项目Id
            /// </summary>
            public string projectId { get; set; }
            /// <summary>
            /// 条码重发检查限制次数
            /// </summary>
            public string repeatCount { get; set; }
            /// <summary>
            /// 值规则
            /// </summary>
            public string rule { get; set; }
            /// <summary>
            /// 机身码
            /// </summary>
            public string sfc { get; set; }
            /// <summary>
            /// 工单
            /// </summary>
            public string shoporder { get; set; }
            /// <summary>
            /// 扫描站点
            /// </summary>
            public string station { get; set; }
            /// <summary>
            /// 扫描值
            /// </summary>
            public string value { get; set; }
        }
    }
}
