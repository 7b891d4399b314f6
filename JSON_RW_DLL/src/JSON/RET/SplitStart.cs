/*
 * Response of a split start: result, message and code, plus the SFC's quantity counters.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    public class SplitStart
    {
        public string RESULT { get; set; }  // 执行结果。PASS为成功，FAIL为失败。

        public string MESSAGE { get; set; } // 消息描述

        public string CODE { get; set; }    // 消息状态码

        public SSCOUNTINFO SFC_SS_COUNT { get; set; }

        #region 发送数量信息
        /// <summary>
        /// This is a separate declaration from the identical classes in Binding and Complete, so
        /// counts have to be copied field by field between them.
        /// </summary>
        public class SSCOUNTINFO
        {
            public string IN_QTY { get; set; }       // 投入数量
            public string OUT_QTY { get; set; }      // 产出数量
            public string FAIL_QTY { get; set; }     // 不良品数量
            public string WASTE_QTY { get; set; }    // 报废数量
            public string BINDING_QTY { get; set; }  // 已拆分或已组装的数量

        }
        #endregion 发送数量信息

    }
}
