namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// 投料验证检查
    /// </summary>
    public class GetLoadDidInfo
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
        /// 站位列表
        /// </summary>
        public LOADUPINFO LoadUp { get; set; }

        /// <summary>
        /// Loaded material record. state is a text code from 1 to 6 as listed below, and the
        /// quantity fields are strings that need parsing before comparing qtyResidual with qtyAll.
        /// </summary>
        public class LOADUPINFO
        { /// <summary>
            /// ID
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// loadId
            /// </summary>
            public string loadId { get; set; }
            /// <summary>
            /// location
            /// </summary>
            public string location { get; set; }
            /// <summary>
            /// line
            /// </summary>
            public string line { get; set; }
            /// <summary>
            /// shoporder
            /// </summary>
            public string shoporder { get; set; }
            /// <summary>
            /// bydpn
            /// </summary>
            public string bydpn { get; set; }
            /// <summary>
            /// did
            /// </summary>
            public string did { get; set; }
            /// <summary>
            /// qtyAll
            /// </summary>
            public string qtyAll { get; set; }
            /// <summary>
            /// qtyResidual
            /// </summary>
            public string qtyResidual { get; set; }
            /// <summary>
            /// supplierCode
            /// </summary>
            public string supplierCode { get; set; }
            /// <summary>
            /// lotCode
            /// </summary>
            public string lotCode { get; set; }
            /// <summary>
            /// dateCode
            /// </summary>
            public string dateCode { get; set; }
            /// <summary>
            /// state 1 新增待上料 2 上料完成 3 工单关闭或者清空 4 下料了不在线上 5 暂时没有使用 6 强制下料
            /// </summary>
            public string state { get; set; }
            /// <summary>
            /// upUser
            /// </summary>
            public string upUser { get; set; }
            /// <summary>
            /// upDate
            /// </summary>
            public string upDate { get; set; }
            /// <summary>
            /// check1Isok
            /// </summary>
            public string check1Isok { get; set; }
            /// <summary>
            /// check1Man
            /// </summary>
            public string check1Man { get; set; }
            /// <summary>
            /// check1Date
            /// </summary>
            public string check1Date { get; set; }
            /// <summary>
            /// check2Isok
            /// </summary>
            public string check2Isok { get; set; }
            /// <summary>
            /// check2Man
            /// </summary>
            public string check2Man { get; set; }
            /// <summary>
            /// check2Date
            /// </summary>
            public string check2Date { get; set; }
            /// <summary>
            /// operatorCode
            /// </summary>
            public string operatorCode { get; set; }
            /// <summary>
            /// loadName
            /// </summary>
            public string loadName { get; set; }
            /// <summary>
            /// code09
            /// </summary>
            public string code09 { get; set; }
            /// <summary>
            /// isDisabled
            /// </summary>
            public string isDisabled { get; set; }
            /// <summary>
            /// changeCount
            /// </summary>
            public string changeCount { get; set; }
            /// <summary>
            /// isCheck
            /// </summary>
            public string isCheck { get; set; }
            /// <summary>
            /// overdueDate
            /// </summary>
            public string overdueDate { get; set; }
            /// <summary>
            /// loadupType
            /// </summary>
            public string loadupType{ get; set; }
            /// <summary>
            /// feederNo
            /// </summary>
            public string feederNo { get; set; }
        }
    }
}
