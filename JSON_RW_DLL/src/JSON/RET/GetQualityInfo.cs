using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// QUALITY holds the batch header and QUALITY_LOG holds its records. Either may be null when
    /// RESULT is not PASS.
    /// </summary>
    public class GetQualityInfo
    {
        /// <summary>
        /// 执行结果标志:PASS-成功，FAIL-失败;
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
        /// 质量管理基础表信息
        /// </summary>
        public QUALITYINFO QUALITY { get; set; }

        /// <summary>
        /// 质量管理信息
        /// </summary>
        public List<QUALITYLOGLIST> QUALITY_LOG { get; set; }

        /// <summary>
        /// 质量管理基础表
        /// </summary>
        public class QUALITYINFO
        {
            /// <summary>
            /// The meaning of id and state is not given here. Treat them as opaque strings.
            /// </summary>
            public string id { get; set; }

            /// <summary>
            /// 项目
            /// </summary>
            public string project { get; set; }

            /// <summary>
            /// 产品
            /// </summary>
            public String product { get; set; }

            /// <summary>
            /// 加工单号
            /// </summary>
            public String shoporder { get; set; }

            /// <summary>
            /// 收集站位
            /// </summary>
            public string sjStation { get; set; }

            /// <summary>
            /// 存入站位
            /// </summary>
            public string cjStation { get; set; }

            /// <summary>
            /// 调度Id
            /// </summary>
            public string schedulingId { get; set; }

            /// <summary>
            /// 收集类型  batch-批次(返回的是不良品质量管理) st-测试站位
            /// </summary>
            public string type { get; set; }

            /// <summary>
            /// 批次数量
            /// </summary>
            public string batchQty { get; set; }

            /// <summary>
            /// 抽检数量
            /// </summary>
            public string qualityQty { get; set; }

            /// <summary>
            /// 检测结果 OK-合格，NG-不合格
            /// </summary>
            public string testResult { get; set; }

            /// <summary>
            /// 批次号
            /// </summary>
            public string batchNo { get; set; }

            /// <summary>
            /// 线体
            /// </summary>
            public string line { get; set; }

            /// <summary>
            /// 班别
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
            /// 状态            
            /// </summary>
            public string state { get; set; }

            /// <summary>
            /// 生产日期
            /// </summary>
            public string shiftDate { get; set; }
        }

        /// <summary>
        /// 质量管理记录
        /// </summary>
        public class QUALITYLOGLIST
        {
            /// <summary>
            /// In this class, sfc is labelled 工序 (process step).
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
            /// 加工单号
            /// </summary>
            public string shoporder { get; set; }

            /// <summary>
            /// 收集站位
            /// </summary>
            public string sjStation { get; set; }

            /// <summary>
            /// 存入站位
            /// </summary>
            public string cjStation { get; set; }

            /// <summary>
            /// 调度Id
            /// </summary>
            public string schedulingId { get; set; }

            /// <summary>
            /// 收集类型  batch-批次(返回的是不良品质量管理) st-测试站位
            /// </summary>
            public string type { get; set; }

            /// <summary>
            /// 箱子号
            /// </summary>
            public string boxNo { get; set; }

            /// <summary>
            /// 工序
            /// </summary>
            public string sfc { get; set; }

            /// <summary>
            /// 检测结果 OK-合格，NG-不合格
            /// </summary>
            public string testResult { get; set; }

            /// <summary>
            /// 不良代码
            /// </summary>
            public string ncCode { get; set; }

            /// <summary>
            /// 不良代码描述
            /// </summary>
            public string ncDes { get; set; }

            /// <summary>
            /// ALTA库中severity
            /// </summary>
            public string severity { get; set; }

            /// <summary>
            /// ALTA库中remark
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
            /// 批次号
            /// </summary>
            public string batchNo { get; set; }

            /// <summary>
            /// 线体
            /// </summary>
            public string line { get; set; }

            /// <summary>
            /// 班别
            /// </summary>
            public string shift { get; set; }

            /// <summary>
            /// 日期
            /// </summary>
            public string shiftDate { get; set; }
        }
    }
}
