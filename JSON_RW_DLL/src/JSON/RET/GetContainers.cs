using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Response to a container query; RESULT carries SUCCESS or ERROR, and CONTAINERS may be null
    /// when the call fails, so check RESULT before reading the list.
    /// </summary>
    public class GetContainers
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
        /// 箱号列表
        /// </summary>
        public List<CONTAINERSLIST> CONTAINERS { get; set; }

        /// <summary>
        /// One container record. Every field, including numbers and times, is a string, so state
        /// codes such as 37 for OPEN must be compared as text or parsed first.
        /// </summary>
        public class CONTAINERSLIST
        {
            /// <summary>
            /// ID
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// 箱号类型ID
            /// </summary>
            public string ctTypeId { get; set; }
            /// <summary>
            /// 箱号
            /// </summary>
            public string ctNo { get; set; }
            /// <summary>
            /// 工单号
            /// </summary>
            public string shoporder { get; set; }
            /// <summary>
            /// 容量
            /// </summary>
            public string capacity { get; set; }
            /// <summary>
            /// 状态 37=OPEN 38=CLOSE 39=PROCESSING 40=DEFECT 41=STOREIN 42=INVALID 43=PLLATOE_WAIT	44=ETOP_WAIT
            /// </summary>
            public string state { get; set; }
            /// <summary>
            /// 包装级 1=内部包装 2=外部包装 3=交接
            /// </summary>
            public string packLevel { get; set; }
            /// <summary>
            /// 创建人
            /// </summary>
            public string createName { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public string createTime { get; set; }
            /// <summary>
            /// 关闭人
            /// </summary>
            public string closeName { get; set; }
            /// <summary>
            /// 关闭时间
            /// </summary>
            public string closeTime { get; set; }
            /// <summary>
            /// 包装完成入库人
            /// </summary>
            public string deliveryTime { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string remark { get; set; }
            /// <summary>
            /// 项目
            /// </summary>
            public ProjectInfo project { get; set; }
            /// <summary>
            /// 产品类新
            /// </summary>
            public ProductInfo product { get; set; }

            /// <summary>
            /// Project attached to a container. The same shape is reused under ProductInfo.project,
            /// so a change here changes both places in the JSON contract.
            /// </summary>
            public class ProjectInfo
            {
                /// <summary>
                /// ID
                /// </summary>
                public string id { get; set; }
                /// <summary>
                /// 项目类别
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 状态
                /// </summary>
                public string state { get; set; }
                /// <summary>
                /// 备注
                /// </summary>
                public string remark { get; set; }
                /// <summary>
                /// 排序
                /// </summary>
                public string orderNum { get; set; }
                /// <summary>
                /// 创建人
                /// </summary>
                public string createName { get; set; }
                /// <summary>
                /// 创建时间
                /// </summary>
                public string createTime { get; set; }
                /// <summary>
                /// 修改人
                /// </summary>
                public string updateName { get; set; }
                /// <summary>
                /// 修改时间
                /// </summary>
                public string updateTime { get; set; }
            }

            /// <summary>
            /// Product attached to a container. faiFinish holds "0" or "1" as text, and the count
            /// fields are strings that need parsing before any arithmetic.
            /// </summary>
            public class ProductInfo
            {
                /// <summary>
                /// ID
                /// </summary>
                public string id { get; set; }
                /// <summary>
                /// 铺位码
                /// </summary>
                public string name { get; set; }
                /// <summary>
                /// 状态
                /// </summary>
                public string state { get; set; }
                /// <summary>
                /// 是否FAI已完成 0fai未完成,1fai已完成；默认为0
                /// </summary>
                public string faiFinish { get; set; }
                /// <summary>
                /// 备注
                /// </summary>
                public string remark { get; set; }
                /// <summary>
                /// 排序
                /// </summary>
                public string orderNum { get; set; }
                /// <summary>
                /// 创建人
                /// </summary>
                public string createName { get; set; }
                /// <summary>
                /// 创建时间
                /// </summary>
                public string createTime { get; set; }
                /// <summary>
                /// 修改人
                /// </summary>
                public string updateName { get; set; }
                /// <summary>
                /// 修改时间
                /// </summary>
                public string updateTime { get; set; }

                /// <summary>
                /// 项目信息
                /// </summary>
                public ProjectInfo project { get; set; }
                /// <summary>
                /// 客户编码
                /// </summary>
                public string clientPn { get; set; }
                /// <summary>
                /// 允许投产数量
                /// </summary>
                public string allowProductCount { get; set; }
                /// <summary>
                /// 允许投产工单数
                /// </summary>
                public string allowShoporderCount { get; set; }
                /// <summary>
                /// 父产品ID
                /// </summary>
                public string parentId { get; set; }
                /// <summary>
                /// 组号
                /// </summary>
                public string section { get; set; }
                /// <summary>
                /// 面数 上面或者下面
                /// </summary>
                public string side { get; set; }
            }
        }
    }
}
