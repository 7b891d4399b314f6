/*
 * Request arguments for recording a nonconforming result on an SFC. Station, scheduling, defect
 * code and test details travel together in one flat object made only of strings.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class SplitNcComplete
    {
        public string LOGIN_ID { get; set; }          // 登录制造系统 LoginID
        public string CLIENT_ID { get; set; }         // 客户ID
        public string SFC { get; set; }               // 需要执行不良品的SFC条码
        public string STATION_ID { get; set; }            // 工站ID
        public string STATION_NAME { get; set; }      // 工站名称
        public string SCHEDULING_ID { get; set; }     // 调度ID
        public string NC_TYPE { get; set; }           // 不良品类型
        public string NC_CODE { get; set; }           // 不良品代码
        public string NC_CONTEXT { get; set; }        // 不良品信息
        /// <summary>
        /// This is a count held as a string, so callers format the number themselves, for example
        /// "1".
        /// </summary>
        public string BOARD_COUNT { get; set; }     // 当前过站数量
        public string LOG_OPERATION { get; set; }      // 工序
        public string LOG_RESOURCE { get; set;}       // 线体
        /// <summary>
        /// The time is a plain string, and its format is whatever the caller writes into it.
        /// </summary>
        public string TEST_TIME { get; set; }      // 检测时间
        public string FAIL_ITEM { get; set; }      // 失败项目
        public string FAIL_VALUE { get; set; }     // 项目参数
        public string WORK_STATION { get; set; }       // 站位
        public string LOG_OPERATOR { get; set; }       // 检测员工
        public string REMARK { get; set; }             //备注
    }
}
