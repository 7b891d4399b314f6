using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// The rates and UPH values are strings. Parse them before doing arithmetic.
    /// </summary>
    public class GetProductionByLine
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
        /// 线体生产信息
        /// </summary>
        public INFOClass INFO { get; set; }
        public class INFOClass
        {
            /// <summary>
            /// 项目
            /// </summary>
            public string PROJECT { get; set; }

            /// <summary>
            /// 产品
            /// </summary>
            public string PRODUCT { get; set; }

            /// <summary>
            /// 线体已过站工单数量
            /// </summary>
            public string SHOPORDER_OUT_QTY { get; set; }

            /// <summary>
            /// 工单已过站UPH达成率
            /// </summary>
            public string UPH_RATE { get; set; }

            /// <summary>
            /// PO
            /// </summary>
            public string PO { get; set; }

            /// <summary>
            /// 线体生产线在该工单当前时间的实时UPH
            /// </summary>
            public string PRODUCTION_UPH { get; set; }

            /// <summary>
            /// PO日计划达成率
            /// </summary>
            public string PLAN_RATE { get; set; }

            /// <summary>
            /// PO的下单数量
            /// </summary>
            public string PO_QTY { get; set; }

            /// <summary>
            /// 线体生产线在该工单的实时UPH
            /// </summary>
            public string UPH { get; set; }

            /// <summary>
            /// 线体已过站调度数量
            /// </summary>
            public string SCHEDULING_OUT_QTY { get; set; }

            /// <summary>
            /// 工单下单数量
            /// </summary>
            public string SHOPORDER_QTY { get; set; }

            /// <summary>
            /// 当前工单
            /// </summary>
            public string SHOPORDER { get; set; }

            /// <summary>
            /// PO已过站数量
            /// </summary>
            public string PO_OUT_QTY { get; set; }

            /// <summary>
            /// 线体已过站工单数量
            /// </summary>
            public string SCHEDULING_QTY { get; set; }
        }
    }
}
