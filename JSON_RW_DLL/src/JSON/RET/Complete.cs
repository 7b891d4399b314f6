/*
 * Response of a completion call: result, message and code, the quality batch number and the SFC's
 * quantity counters.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class Complete
    {
        public string RESULT { get; set; }  // 执行结果。PASS为成功，FAIL为失败。
        public string MESSAGE { get; set; } // 消息描述
        public string CODE { get; set; }    // 消息状态码

        public string QUALITY_BATCH_NO { get; set; }// 返回质量检验批

        /// <summary>
        /// All counters are strings, so parse them before comparing; as text, "10" sorts before
        /// "9".
        /// </summary>
        public SSCOUNTINFO SFC_SS_COUNT { get; set; }

        #region 发送数量信息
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
