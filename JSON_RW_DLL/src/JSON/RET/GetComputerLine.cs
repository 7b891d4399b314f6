namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Response giving the line bound to this computer; DATA is null when no binding exists or the
    /// call fails.
    /// </summary>
    public class GetComputerLine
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
        /// 电脑线体信息
        /// </summary>
        public DATAClass DATA { get; set; }

        /// <summary>
        /// Binding record that ties a machine address to a line and a station name.
        /// </summary>
        public class DATAClass
        {
            /// <summary>
            /// ID
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// 线体
            /// </summary>
            public string line { get; set; }
            /// <summary>
            /// MAC地址
            /// </summary>
            public string mac { get; set; }
            /// <summary>
            /// 有效状态
            /// </summary>
            public string state { get; set; }
            /// <summary>
            /// 工站名称
            /// </summary>
            public string stationName { get; set; }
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
    }
}
