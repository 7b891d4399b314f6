using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// 按批查询抽检记录
    /// </summary>
    public class GetQualityBatch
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
        /// 信息
        /// </summary>
        public List<QUALITYINFO> QUALITY { get; set; }

        /// <summary>
        /// Batch header, the same shape as QUALITYINFO in GetQualityBatchLog but declared
        /// separately, so a change to one does not reach the other.
        /// </summary>
        public class QUALITYINFO
        {
            /// <summary>
            /// ID
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// 项目
            /// </summary>
            public string project { get; set; }
            /// <summary>
            /// 产品
            /// </summary>
            public string product { get; set; }
            /// <summary>
            /// 炉号
            /// </summary>
            public string shoporder { get; set; }
            /// <summary>
            /// 时机站位
            /// </summary>
            public string sjStation { get; set; }
            /// <summary>
            /// 触机站位
            /// </summary>
            public string cjStation { get; set; }
            /// <summary>
            /// 排程ID
            /// </summary>
            public string schedulingId { get; set; }
            /// <summary>
            /// 抽检批类型
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// 批数量
            /// </summary>
            public string batchQty { get; set; }
            /// <summary>
            /// 抽检数量
            /// </summary>
            public string qualityQty { get; set; }
            /// <summary>
            /// 抽检结果
            /// </summary>
            public string testResult { get; set; }
            /// <summary>
            /// 批号
            /// </summary>
            public string batchNo { get; set; }
            /// <summary>
            /// 线体
            /// </summary>
            public string line { get; set; }
            /// <summary>
            /// 班次
            /// </summary>
            public string shift { get; set; }
            /// <summary>
            /// 操作人
            /// </summary>
            public string opUser { get; set; }
            /// <summary>
            /// 操作时间
            /// </summary>
            public string opTime { get; set; }
            /// <summary>
            /// 0-作废；1-正常
            /// </summary>
            public string state { get; set; }
            /// <summary>
            /// 班次日期
            /// </summary>
            public string shiftDate { get; set; }
        }
    }
}
