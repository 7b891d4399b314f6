using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// 按批查询抽检记录
    /// </summary>
    public class GetQualityBatchLog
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
        /// 抽检信息
        /// </summary>
        public QUALITYINFO QUALITY { get; set; }
        /// <summary>
        /// 抽检记录列表
        /// </summary>
        public List<QUALITYLOGLIST> QUALITY_LOG { get; set; }

        /// <summary>
        /// Header of one sampling batch. qualityQty is the number sampled out of batchQty, and
        /// state "0" marks a voided batch while "1" marks a normal one.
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

        /// <summary>
        /// One sampled unit in a batch; records are linked to the header by batchNo. A null
        /// QUALITY_LOG and an empty one must both be handled by the reader.
        /// </summary>
        public class QUALITYLOGLIST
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
            /// 盒号
            /// </summary>
            public string boxNo { get; set; }
            /// <summary>
            /// 机身码
            /// </summary>
            public string sfc { get; set; }
            /// <summary>
            /// 抽检结果
            /// </summary>
            public string testResult { get; set; }
            /// <summary>
            /// 不良代码
            /// </summary>
            public string ncCode { get; set; }
            /// <summary>
            /// 不良描述
            /// </summary>
            public string ncDes { get; set; }
            /// <summary>
            /// 不良现象
            /// </summary>
            public string severity { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string remark { get; set; }
            /// <summary>
            /// 操作人
            /// </summary>
            public string opUser { get; set; }
            /// <summary>
            /// 操作时间
            /// </summary>
            public string opTime { get; set; }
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
            /// 班次日期
            /// </summary>
            public string shiftDate { get; set; }
        }
    }
}
