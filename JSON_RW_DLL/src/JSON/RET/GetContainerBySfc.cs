using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// 通过SFC查询箱信息
    /// </summary>
    public class GetContainerBySfc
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
        /// 箱信息
        /// </summary>
        public CONTAINERINFO CONTAINER { get; set; }
        /// <summary>
        /// 扫描值列表
        /// </summary>
        public List<KEYSLIST> KEYS { get; set; }

        /// <summary>
        /// Container holding the queried SFC. It repeats the shape of GetContainers.CONTAINERSLIST
        /// but is a separate type, so the two must be kept in line by hand.
        /// </summary>
        public class CONTAINERINFO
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
            public PROJECTINFO project { get; set; }
            /// <summary>
            /// 产品类新
            /// </summary>
            public PRODUCTINFO product { get; set; }

            /// <summary>
            /// Project attached to the container, reused as the project of PRODUCTINFO.
            /// </summary>
            public class PROJECTINFO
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
            /// Product attached to the container; faiFinish is "0" or "1" as text, with "0" as the
            /// default.
            /// </summary>
            public class PRODUCTINFO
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
                public PROJECTINFO project { get; set; }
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

        /// <summary>
        /// One scanned value stored against the container, tied to it by ctNo.
        /// </summary>
        public class KEYSLIST
        {
            /// <summary>
            /// ID
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// 箱号
            /// </summary>
            public string ctNo { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 值
            /// </summary>
            public string value { get; set; }
            /// <summary>
            /// 站位
            /// </summary>
            public string station { get; set; }
            /// <summary>
            /// 工单号
            /// </summary>
            public string shoporder { get; set; }
            /// <summary>
            /// 创建人
            /// </summary>
            public string createName { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public string createTime { get; set; }
        }
    }
}
