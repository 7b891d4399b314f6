/*
 * Response of a shop order lookup: result, message and code, then the shop order itself and the
 * line (LOAD) it runs on. The order nests its product and its process route. The route nests a
 * product again and can chain to an earlier route through preRoute. One ProductInfo type, with its
 * project inside, is shared by the order, the route and the line. All values, dates and quantities
 * included, are strings.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetShoporderInfo
    {
        public string RESULT { get; set; }//执行结果标志:PASS-成功，FAIL-失败;
        public string MESSAGE { get; set; }//消息
        public string CODE { get; set; }//RESULT不为PASS时对应的错误编码
        //工单信息
        public SHOPORDERINFO SHOPORDER { get; set; }
        #region 工单信息表
        public class SHOPORDERINFO
        {
            public string id { get; set; }//工单ID
            public string shoporder { get; set; }//工单
            /// <summary>
            /// The quantity is a string, so parse it before doing arithmetic, for example "500" to
            /// 500.
            /// </summary>
            public string qty { get; set; }//数量
            public string beginDate { get; set; }//计划开始日期
            public string endDate { get; set; }//计划完成日期
            public string projectId { get; set; }//项目ID
            public string state { get; set; }
            public string type { get; set; }//状态,0 Ready 1 Start 2 Planning 3 MP Approved 4 TB(Terminated) 5 Closed
            public string po { get; set; }//PO
            public string poDate { get; set; }//PO日期
            public string poQty { get; set; }//PO数量
            /// <summary>
            /// The custom attributes are kept as a single string, and any structure inside them is
            /// left for the caller to parse.
            /// </summary>
            public string customInfo { get; set; }//客制化属性
            public string clientShoporder { get; set; }//客户工单
            public string client3in1Shoporder { get; set; }//客户3In1工单
            public string remark { get; set; }//备注
            public string orderNum { get; set; }//排序
            public string createName { get; set; }//创建人
            public string createTime { get; set; }//创建时间
            public string updateName { get; set; }//更新人
            public string updateTime { get; set; }//更新时间
            public string clientNo { get; set; }//客户
            //产品信息
            public ProductInfo product { get; set; }
            //工艺路线信息
            public RouteInfo route { get; set; }
            /// <summary>
            /// This type is recursive. A route can point to a previous one, which can point to an
            /// earlier one, until a preRoute is null, so walk the chain in a loop rather than
            /// assuming one level.
            /// </summary>
            public class RouteInfo
            {
                public string id { get; set; }//工艺路线ID
                public string name { get; set; }//工艺路线名称
                /// <summary>
                /// Deserialization builds only as many levels as the JSON actually nests.
                /// </summary>
                public RouteInfo preRoute { get; set; }//上一工艺路线(指针)
                public string section { get; set; }
                public string type { get; set; }
                public string state { get; set; }
                public string remark { get; set; }//备注
                public string orderNum { get; set; }//排序
                public string createName { get; set; }//创建人
                public string createTime { get; set; }//创建时间
                public string updateName { get; set; }//更新人
                public string updateTime { get; set; }//更新时间
                public string projectId { get; set; }//项目ID
                //产品信息
                public ProductInfo product { get; set; }
            }
        }
        #endregion 工单信息表
        //线体信息
        public LOADINFO LOAD { get; set; }
        #region 线体信息表
        public class LOADINFO
        {
            public string id { get; set; }//ID
            public string section { get; set; }//线体段别
            public string name { get; set; }//线体名称
            public string type { get; set; }//线体类型
            public string version { get; set; }//版本
            public string state { get; set; }
            public string remark { get; set; }//备注
            public string orderNum { get; set; }//排序
            public string createName { get; set; }//创建人
            public string createTime { get; set; }//创建时间
            public string updateName { get; set; }//更新人
            public string updateTime { get; set; }//更新时间
            public string line { get; set; }//线体
            //产品信息
            public ProductInfo product { get; set; }
        }
        #endregion 线体信息表
        #region 产品信息表
        /// <summary>
        /// Declared at the outer level so that SHOPORDERINFO, RouteInfo and LOADINFO all hold the
        /// same type and a product can be passed between them.
        /// </summary>
        public class ProductInfo
        {
            public string id { get; set; }//产品ID
            public string name { get; set; }//产品名称
            public string state { get; set; }
            public string remark { get; set; }//备注
            public string orderNum { get; set; }//排序
            public string createName { get; set; }//创建人
            public string createTime { get; set; }//创建时间
            public string updateName { get; set; }//更新人
            public string updateTime { get; set; }//更新时间
            public string clientPn { get; set; }//客户料号
            //项目信息
            public ProjectInfo project { get; set; }
            /// <summary>
            /// Nested inside ProductInfo, so code names it
            /// GetShoporderInfo.ProductInfo.ProjectInfo. It is a different type from the project
            /// classes of other responses.
            /// </summary>
            public class ProjectInfo
            {
                public string id { get; set; }//项目ID
                public string name { get; set; }//项目名称
                public string state { get; set; }
                public string remark { get; set; }//备注
                public string orderNum { get; set; }//排序
                public string createName { get; set; }//创建人
                public string createTime { get; set; }//创建时间
                public string updateName { get; set; }//更新人
                public string updateTime { get; set; }//更新时间
            }
        }
        #endregion 产品信息表
    }
}
