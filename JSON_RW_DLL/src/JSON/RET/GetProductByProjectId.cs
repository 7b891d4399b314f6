using System.Collections.Generic;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// PRODUCTS holds one entry per product of the project. It may be null when RESULT is not PASS.
    /// </summary>
    public class GetProductByProjectId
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
        /// 产品列表
        /// </summary>
        public List<PRODUCTLIST> PRODUCTS { get; set; }

        /// <summary>
        /// 产品信息表
        /// </summary>
        public class PRODUCTLIST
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
            /// 产品ID
            /// </summary>
            public string id { get; set; }

            /// <summary>
            /// 产品名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 排序
            /// </summary>
            public string orderNum { get; set; }

            /// <summary>
            /// 备注
            /// </summary>
            public string remark { get; set; }

            /// <summary>
            /// The meaning of the state values is not given here. Treat the field as an opaque
            /// string.
            /// </summary>
            public string state { get; set; }

            /// <summary>
            /// 更新人
            /// </summary>
            public string updateName { get; set; }

            /// <summary>
            /// 更新时间
            /// </summary>
            public string updateTime { get; set; }

            /// <summary>
            /// 项目信息
            /// </summary>
            public PROJECT project { get; set; }
            /// <summary>
            /// Each product carries its own copy of the project, so the same project may appear
            /// once for every product.
            /// </summary>
            public class PROJECT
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
                /// 项目ID
                /// </summary>
                public string id { get; set; }

                /// <summary>
                /// 项目名称
                /// </summary>
                public string name { get; set; }

                /// <summary>
                /// 排序
                /// </summary>
                public string orderNum { get; set; }

                /// <summary>
                /// 备注
                /// </summary>
                public string remark { get; set; }

                public string state { get; set; }

                /// <summary>
                /// 更新人
                /// </summary>
                public string updateName { get; set; }

                /// <summary>
                /// 更新时间
                /// </summary>
                public string updateTime { get; set; }
            }
        }
    }
}
