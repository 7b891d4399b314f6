using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 按批点检
    /// </summary>
    public class NcCompleteAndTestDataCollectBatch
    {
        /// <summary>
        /// 登陆账号
        /// </summary>
        public string LOGIN_ID { get; set; }
        /// <summary>
        /// 开机返回的客户端标识ID
        /// </summary>
        public string CLIENT_ID { get; set; }
        /// <summary>
        /// 机台上料的排程ID
        /// </summary>
        public string SCHEDULING_ID { get; set; }
        /// <summary>
        /// 站位Id
        /// </summary>
        public string STATION_ID { get; set; }
        /// <summary>
        /// 站名
        /// </summary>
        public string STATION_NAME { get; set; }
        /// <summary>
        /// 动作
        /// </summary>
        public string LOG_OPERATION { get; set; }
        /// <summary>
        /// 机种
        /// </summary>
        public string LOG_RESOURCE { get; set; }
        /// <summary>
        /// 工序
        /// </summary>
        public string WORK_STATION { get; set; }
        /// <summary>
        /// 工号
        /// </summary>
        public string LOG_OPERATOR { get; set; }
        /// <summary>
        /// 批号
        /// </summary>
        public string ORDER_NO { get; set; }
        /// <summary>
        /// 工单板卡数量
        /// </summary>
        public string BOARD_COUNT { get; set; }
        /// <summary>
        /// 测试工站
        /// </summary>
        public string TEST_STATION { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string PROJECT_NAME { get; set; }
        /// <summary>
        /// 测试程序名
        /// </summary>
        public string TDS_NAME { get; set; }
        /// <summary>
        /// 工单编码
        /// </summary>
        public string SHOPORDER_NO { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string PRODUCT_NAME { get; set; }
        /// <summary>
        /// 机台线体
        /// </summary>
        public string LINE_NO { get; set; }
        /// <summary>
        /// 测试治具编号
        /// </summary>
        public string FIXTURE_NO { get; set; }
        /// <summary>
        /// 软件硬件版本
        /// </summary>
        public string VERSION { get; set; }
        /// <summary>
        /// 软件版本
        /// </summary>
        public string SW_VERSION { get; set; }
        /// <summary>
        /// 硬件版本
        /// </summary>
        public string HW_VERSION { get; set; }
        /// <summary>
        /// 测试不良种类(PASS/FAIL)(Yes/NO)(OK/NG)(OKCN|NGCN)
        /// </summary>
        public string TEST_RESULT { get; set; }
        /// <summary>
        /// 产出列表(轨)
        /// </summary>
        public List<DATALIST> DATA { get; set; }

        /// <summary>
        /// One output unit in a batch upload. TEST_DATA_LIST serializes as a JSON object whose keys
        /// must be unique, so a repeated item name cannot be stored twice.
        /// </summary>
        public class DATALIST
        {
            /// <summary>
            /// Sfc(系统条码)
            /// </summary>
            public string SFC { get; set; }
            /// <summary>
            /// 不良种类实例：锡炸不良、锡裂不良。分NC_CODE的实地外观，OQC的QA不良。和站位相关，
            ///站位传过来的时候，登录的时候，勾选类型，在扫描SN，则回来的包裹里需要包含工序收集的相关NG的类型的列表
            /// </summary>
            public string NC_TYPE { get; set; }
            /// <summary>
            /// 不良代码
            /// </summary>
            public string NC_CODE { get; set; }
            /// <summary>
            /// 不良描述
            /// </summary>
            public string NC_CONTEXT { get; set; }
            /// <summary>
            /// 测试时间
            /// </summary>
            public string TEST_TIME { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string REMARK { get; set; }
            /// <summary>
            /// sn
            /// </summary>
            public string SN { get; set; }
            /// <summary>
            /// 开始标记时间
            /// </summary>
            public string STARTIME { get; set; }
            /// <summary>
            /// 失败项目
            /// </summary>
            public string FAIL_ITEM { get; set; }
            /// <summary>
            /// 失败结果
            /// </summary>
            public string FAIL_VALUE { get; set; }
            /// <summary>
            /// 测试程序返回的错误代码
            /// </summary>
            public string ERROR_CODE { get; set; }
            /// <summary>
            /// 耗时间
            /// </summary>
            public string ELAPSE_TIME { get; set; }
            /// <summary>
            /// 测试次数
            /// </summary>
            public string TEST_COUNT { get; set; }
            /// <summary>
            /// 详细收集的料号数据
            /// </summary>
            public Dictionary<string, string> TEST_DATA_LIST { get; set; }
        }
    }
}
