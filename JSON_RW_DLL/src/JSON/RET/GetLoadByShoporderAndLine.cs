using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// 按工单线体查询计划上料明细
    /// </summary>
    public class GetLoadByShoporderAndLine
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
        /// 站位列表
        /// </summary>
        public LOADINFO LOAD { get; set; }

        /// <summary>
        /// Planned load for a shop order and line. LOAD_SUBS holds one entry for each station slot.
        /// </summary>
        public class LOADINFO
        {
            /// <summary>
            /// 主batchId
            /// </summary>
            public string LOAD_ID { get; set; }
            /// <summary>
            /// 产品规格
            /// </summary>
            public string LOAD { get; set; }
            /// <summary>
            /// 批类型
            /// </summary>
            public string LOAD_TYPE { get; set; }
            /// <summary>
            /// 版本
            /// </summary>
            public string LOAD_VERSION { get; set; }
            /// <summary>
            /// 站位列表
            /// </summary>
            public List<LOADSUBLIST> LOAD_SUBS { get; set; }

            /// <summary>
            /// One planned load slot. qty is the planned quantity as a string, and iskey marks
            /// whether duplicate loading is checked.
            /// </summary>
            public class LOADSUBLIST
            {
                /// <summary>
                /// 明细ID
                /// </summary>
                public string id { get; set; }
                /// <summary>
                /// 代理工站
                /// </summary>
                public string location { get; set; }
                /// <summary>
                /// 需要按工单投料的物料编码
                /// </summary>
                public string bydpn { get; set; }
                /// <summary>
                /// 客户料号
                /// </summary>
                public string clientNo { get; set; }
                /// <summary>
                /// 物料描述
                /// </summary>
                public string description { get; set; }
                /// <summary>
                /// 位置
                /// </summary>
                public string place { get; set; }
                /// <summary>
                /// 计划投料量
                /// </summary>
                public string qty { get; set; }
                /// <summary>
                /// 料架个数
                /// </summary>
                public string space { get; set; }
                /// <summary>
                /// 站位名称
                /// </summary>
                public string station { get; set; }
                /// <summary>
                /// minSurplus
                /// </summary>
                public string minSurplus { get; set; }
                /// <summary>
                /// waste
                /// </summary>
                public string waste { get; set; }
                /// <summary>
                /// iskey 投入排重
                /// </summary>
                public string iskey { get; set; }
            }
        }
    }
}
