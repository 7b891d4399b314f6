using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// 返回MES线体列表， 注用于登陆UI界面里线体功能下拉列表
    /// </summary>
    public class GetSchedulingLines
    {
        /// <summary>
        /// 处理结果:SUCCESS/ERROR/SUCCESS_CN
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
        /// 线体列表
        /// </summary>
        public List<string> LINES { get; set; }
    }
}
