/*
 * Response of a container query. It carries the result flags, a total SFC count over all matching
 * containers, and a list of containers. Each container nests the project and the product it
 * belongs to, and each product nests its own project again, so one entry can hold two project
 * objects. Every value, counts and dates included, is received as a string.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetContainerData
    {
        public string RESULT { get; set; }//执行结果标志:PASS-成功，FAIL-失败;
        public string MESSAGE { get; set; }//消息
        public string CODE { get; set; }//RESULT不为PASS时对应的错误编码

        /// <summary>
        /// The total is a string, so parse it before summing it or comparing it with per-container
        /// capacities.
        /// </summary>
        public string TOTALQTY { get; set; }//返回满足条件的所有的container所装的sfc总数
        //DATA列表
        public List<CONTAINERLIST> DATA_LIST { get; set; }
        #region DATA列表
        /// <summary>
        /// DATA列表
        /// </summary>
        public class CONTAINERLIST
        {
            public string id { get; set; }//容器ID
            public string ctTypeId { get; set; }//容器类型ID
            public string ctNo { get; set; }//容器号
            public string shoporder { get; set; }//工单
            public string capacity { get; set; }//容量
            /// <summary>
            /// Compare against the string codes. A response that omits this key leaves the property
            /// null, not the documented default "0".
            /// </summary>
            public string state { get; set; }//状态(0,开启;1,关闭;2,挂起;10,已发货),默认为0
            public string packLevel { get; set; }//包装层级(10，箱；20，盒；30，袋)
            public string createName { get; set; }//创建人
            public string createTime { get; set; }//创建时间
            public string closeName { get; set; }//关闭人
            public string closeTime { get; set; }//关闭时间
            public string deliveryTime { get; set; }//发货时间
            public string remark { get; set; }//备注
            /// <summary>
            /// This is null when the response omits the project object, so check it before reading
            /// its fields.
            /// </summary>
            public ProjectInfo project { get; set; }
            public ProductInfo product { get; set; }

            #region 项目对象
            /// <summary>
            /// The container's project and the project nested in ProductInfo both use this same
            /// nested type.
            /// </summary>
            public class ProjectInfo
            {
                public string id { get; set; }//项目ID
                public string name { get; set; }//项目名称
                public string state { get; set; }//状态(0,有效;1,无效)，默认为0
                public string remark { get; set; }//备注
                public string orderNum { get; set; }//排序
                public string createName { get; set; }//创建人
                public string createTime { get; set; }//创建时间
                public string updateName { get; set; }//更新人
                public string updateTime { get; set; }//更新时间
            }
            #endregion 项目对象
            #region 产品对象
            /// <summary>
            /// Adds FAI state, customer part number, co-production limits, section and side to the
            /// common product fields.
            /// </summary>
            public class ProductInfo
            {
                public string id { get; set; }//产品ID
                public string name { get; set; }//产品名称
                public string state { get; set; }//状态(0,有效;1,无效)，默认为0
                public string faiFinish { get; set; }//FAI是否完成(0,是;1,否)，默认为0
                public string remark { get; set; }//备注
                public string orderNum { get; set; }//排序
                public string createName { get; set; }//创建人
                public string createTime { get; set; }//创建时间
                public string updateName { get; set; }//更新人
                public string updateTime { get; set; }//更新时间
                public string clientPn { get; set; }//客户料号
                /// <summary>
                /// The limits arrive as strings and must be parsed before any count is enforced
                /// against them.
                /// </summary>
                public string allowProductCount { get; set; }//允许联产品数量
                public string allowShoporderCount { get; set; }//允许联工单数量
                public string parentId { get; set; }//线体段别/工站段别
                public string section { get; set; }//期望段别
                public string side { get; set; }//面
                //项目信息
                public ProjectInfo project { get; set; }
            }
            #endregion 产品对象
        }

        #endregion DATA列表
    }
}
