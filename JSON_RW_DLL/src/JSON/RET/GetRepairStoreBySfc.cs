using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Response listing repair storage records for an SFC. DATA is a list because one SFC can hold
    /// several records, one for each repair round counted by repairIndex.
    /// </summary>
    public class GetRepairStoreBySfc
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
        /// 信息
        /// </summary>
        public List<DATALIST> DATA { get; set; }

        /// <summary>
        /// One repair storage record. The old and new SFC and station fields record the state
        /// before and after the repair, and all values arrive as strings.
        /// </summary>
        public class DATALIST
        {
            /// <summary>
            /// ID
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// sfc
            /// </summary>
            public string sfc { get; set; }
            /// <summary>
            /// 仓库名
            /// </summary>
            public string warehouse { get; set; }
            /// <summary>
            /// 库位
            /// </summary>
            public string storageLocation { get; set; }
            /// <summary>
            /// 收料人
            /// </summary>
            public string receiveName { get; set; }
            /// <summary>
            /// 收料时间
            /// </summary>
            public string receiveTime { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string remark { get; set; }
            /// <summary>
            /// 不良类型
            /// </summary>
            public string ncType { get; set; }
            /// <summary>
            /// 不良代码
            /// </summary>
            public string ncCode { get; set; }
            /// <summary>
            /// 不良描述
            /// </summary>
            public string ncDesc { get; set; }
            /// <summary>
            /// 不良原因描述
            /// </summary>
            public string ncPlace { get; set; }
            /// <summary>
            /// 返修次数
            /// </summary>
            public string repairIndex { get; set; }
            /// <summary>
            /// 状态
            /// </summary>
            public string state { get; set; }
            /// <summary>
            /// 发料人
            /// </summary>
            public string issueName { get; set; }
            /// <summary>
            /// 发料时间
            /// </summary>
            public string issueTime { get; set; }
            /// <summary>
            /// 原始站位Id
            /// </summary>
            public string oldStationId { get; set; }
            /// <summary>
            /// 原站位名称
            /// </summary>
            public string oldStationName { get; set; }
            /// <summary>
            /// 原sfc状态
            /// </summary>
            public string oldSfcState { get; set; }
            /// <summary>
            /// 线体
            /// </summary>
            public string line { get; set; }
            /// <summary>
            /// 班次
            /// </summary>
            public string shift { get; set; }
            /// <summary>
            /// 班次时间
            /// </summary>
            public string shiftDate { get; set; }
            /// <summary>
            /// 隐藏
            /// </summary>
            public string isHidden { get; set; }
            /// <summary>
            /// 新sfc
            /// </summary>
            public string newSfc { get; set; }
            /// <summary>
            /// 新sfc状态
            /// </summary>
            public string newSfcState { get; set; }
            /// <summary>
            /// 新站位Id
            /// </summary>
            public string newStationId { get; set; }
            /// <summary>
            /// 创建人
            /// </summary>
            public string createUser { get; set; }
            /// <summary>
            /// 创建时间
            /// </summary>
            public string createTime { get; set; }
            /// <summary>
            /// 更新时间
            /// </summary>
            public string updateTime { get; set; }
        }
    }
}
