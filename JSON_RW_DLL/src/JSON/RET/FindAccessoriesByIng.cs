/*
 * Declares a result class with a list of SFC key records, a struct with a list of struct order
 * records, and a bare result trio. None of them has logic. Strings and lists start null, including
 * inside a struct created with default.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class FindAccessoriesByIng
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// 已经输入的记录
        /// </summary>
        public List<SFCKEYLIST> SFCKEY_LIST { get; set; }

        /// <summary>
        /// The nested records use lower camel case names, unlike the upper-case outer names, so
        /// each spelling must match its key; every field here is a string, including repeatCount
        /// and isfinish.
        /// </summary>
        public class SFCKEYLIST
        {
            public string id { get; set; }
            public string sfc { get; set; }
            public string name { get; set; }
            public string value { get; set; }
            public string rule { get; set; }
            public string customData { get; set; }
            public string station { get; set; }
            public string stationId { get; set; }
            public string keyConfigId { get; set; }
            public string shoporder { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string projectId { get; set; }
            public string productId { get; set; }
            public string keyBydpn { get; set; }
            public string isfinish { get; set; }
            public string repeatCount { get; set; }
        }
    }

    /// <summary>
    /// Because this is a struct, copying it copies RESULT and MESSAGE, but both copies share the
    /// same DATA_LIST list object.
    /// </summary>
    public struct GetPanguTbOrderPpid
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public List<OrderPpidInfo> DATA_LIST { get; set; }

        /// <summary>
        /// The list items are structs, so dataList[0].ppid = "x" does not compile; read the item
        /// into a local, change it, and assign it back to the same index.
        /// </summary>
        public struct OrderPpidInfo
        {
            public string biosver { get; set; }
            public string createBy { get; set; }
            public string createDate { get; set; }
            public string createIp { get; set; }
            public string dn { get; set; }
            public string extendfield1 { get; set; }
            public string factCount { get; set; }
            public string groupId { get; set; }
            public string id { get; set; }
            public string isCmp { get; set; }
            public string isPrint { get; set; }
            public string mo { get; set; }
            public string newppid { get; set; }
            public string outNo { get; set; }
            public string ppid { get; set; }
            public string ppidType { get; set; }
            public string printBy { get; set; }
            public string printCount { get; set; }
            public string printDate { get; set; }
            public string productId { get; set; }
            public string productIdBomVer { get; set; }
            public string reelid { get; set; }
            public string state { get; set; }
            public string stdCount { get; set; }
        }
    }

    /// <summary>
    /// Has the same name as the request class in JSON.ARG; only the namespace tells the two apart.
    /// </summary>
    public class RepairStoreIn
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
