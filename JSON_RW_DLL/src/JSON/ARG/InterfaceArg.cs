namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 获取线体列表入参
    /// </summary>
    public class GetLineList
    {
        /// <summary>
        /// Property names are upper case because Newtonsoft.Json writes them unchanged, so each
        /// name is the JSON key the server sees.
        /// </summary>
        public string LOGIN_ID { get; set; }
    }

    /// <summary>
    /// 增加拼板数据入参
    /// </summary>
    public class AddLineLossCheck
    {
        /// <summary>
        /// A null field is left out of the request entirely, since MesHttpInterface serializes with
        /// NullValueHandling.Ignore.
        /// </summary>
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        /// <summary>
        /// 制具编号
        /// </summary>
        public string FIXTURE { get; set; }
        /// <summary>
        /// PC编号
        /// </summary>
        public string PC_ID { get; set; }
        /// <summary>
        /// RF线
        /// </summary>
        public string RF_LINE { get; set; }
        /// <summary>
        /// 仪表
        /// </summary>
        public string INSTRUMENT { get; set; }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FILE_PATH { get; set; }
    }

    /// <summary>
    /// 检验sfc是否生成06机种入参
    /// </summary>
    public class CheckSfcPn
    {
        /// <summary>
        /// All fields are strings, so any value the server takes must be formatted by the caller
        /// before it is set.
        /// </summary>
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        /// <summary>
        /// SFC
        /// </summary>
        public string SFC { get; set; }
        /// <summary>
        /// 工单
        /// </summary>
        public string SHOPORDER { get; set; }
    }

    /// <summary>
    /// MSD开封入参
    /// </summary>
    public class MsdOpen
    {
        /// <summary>
        /// Unset fields are dropped from the JSON rather than sent as null.
        /// </summary>
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        /// <summary>
        /// DID
        /// </summary>
        public string DID { get; set; }
        /// <summary>
        /// 线体
        /// </summary>
        public string LINE { get; set; }
    }

    /// <summary>
    /// 获取上料信息通过条件
    /// </summary>
    public class GetLoadUpByParams
    {
        /// <summary>
        /// Any combination of filters may be left null; a null filter is not sent at all.
        /// </summary>
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        /// <summary>
        /// 工单
        /// </summary>
        public string SHOPORDER { get; set; }
        /// <summary>
        /// 位置
        /// </summary>
        public string LOCATION { get; set; }
        /// <summary>
        /// 线体
        /// </summary>
        public string LINE { get; set; }
        /// <summary>
        /// 客户料号
        /// </summary>
        public string BYDPN { get; set; }
    }
}
