namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Result of a defect completion call; SFC_SS_COUNT holds the pass-through counts for the
    /// station.
    /// </summary>
    public class NcComplete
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
        /// 产出统计(过站统计信息)
        /// </summary>
        public SSCOUNTINFO SFC_SS_COUNT { get; set; }

        /// <summary>
        /// Station counts, all sent as strings, so parse them before doing any sums.
        /// </summary>
        public class SSCOUNTINFO
        {
            /// <summary>
            /// IN_QTY
            /// </summary>
            public string IN_QTY { get; set; }
            /// <summary>
            /// OUT_QTY
            /// </summary>
            public string OUT_QTY { get; set; }
            /// <summary>
            /// FAIL_QTY
            /// </summary>
            public string FAIL_QTY { get; set; }
            /// <summary>
            /// WASTE_QTY
            /// </summary>
            public string WASTE_QTY { get; set; }
            /// <summary>
            /// BINDING_QTY
            /// </summary>
            public string BINDING_QTY { get; set; }
        }
    }
}
