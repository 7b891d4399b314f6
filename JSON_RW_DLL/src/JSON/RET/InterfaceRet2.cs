/*
 * More response shapes: a log id after changing an SFC's shoporder, station label files, number
 * info, SFC state after rework, scheduling rows and an equipment-use check. Each keeps the RESULT,
 * MESSAGE and CODE strings and adds its own payload. Missing keys leave properties null, and every
 * value stays text. GetScheduling also exists in JSON.ARG as a request type.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// 修改SFC工单返回
    /// </summary>
    public class ChangeSfcShoporder
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// This is the only payload here, and it is null when the reply has no LOG_ID.
        /// </summary>
        public string LOG_ID { get; set; }
    }

    /// <summary>
    /// 获取工站标签数据返回
    /// </summary>
    public class GetStationLabelData
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<LABELSLIST> LABELS { get; set; }

        /// <summary>
        /// One label file, where FILE_NAME names it and DATA holds a list of strings in the order
        /// the JSON array gives them.
        /// </summary>
        public class LABELSLIST
        {
            public string FILE_NAME { get; set; }
            public List<string> DATA { get; set; }
        }
    }

    /// <summary>
    /// 通过号码获取号码信息返回
    /// </summary>
    public class GetNumberInfoByNumber
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// This is a single object, not a list, and the key must be NumberInfo (case aside) to fill
        /// it.
        /// </summary>
        public NUMBERINFO NumberInfo { get; set; }

        public class NUMBERINFO
        {
            public string id { get; set; }
            public string shoporder { get; set; }
            public string insertTime { get; set; }
        }
    }

    /// <summary>
    /// 增加号码返回
    /// </summary>
    public class AddNumbers
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }

    /// <summary>
    /// 返工到工站返回
    /// </summary>
    public class ReworkToStation
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// This is an object, not a string: the SFC key here holds a whole record whose sfc field
        /// is a separate string.
        /// </summary>
        public SFCINFO SFC { get; set; }

        /// <summary>
        /// Shoporder, product and route ids are kept per section (Smt, Test, Assy, Packing) as
        /// separate strings. repairCount and reworkCount are text and need parsing.
        /// </summary>
        public class SFCINFO
        {
            public string id { get; set; }
            public string sfc { get; set; }
            public string line { get; set; }
            public string sfcState { get; set; }
            public string shoporder { get; set; }
            public string stationId { get; set; }
            public string schedulingId { get; set; }
            public string lockNo { get; set; }
            public string shoporderSmt { get; set; }
            public string shoporderTest { get; set; }
            public string shoporderAssy { get; set; }
            public string shoporderPacking { get; set; }
            public string productIdSmt { get; set; }
            public string productIdTest { get; set; }
            public string productIdAssy { get; set; }
            public string productIdPacking { get; set; }
            public string routeIdSmt { get; set; }
            public string routeIdTest { get; set; }
            public string routeIdAssy { get; set; }
            public string routeIdPacking { get; set; }
            public string repairCount { get; set; }
            public string reworkCount { get; set; }
            /// <summary>
            /// startTime, completeTime and timeoutTime are raw strings, and no date format is
            /// assumed here.
            /// </summary>
            public string startTime { get; set; }
            public string completeTime { get; set; }
            public string timeoutTime { get; set; }
        }
    }

    /// <summary>
    /// 获取生产工单信息返回
    /// </summary>
    public class GetScheduling
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<SCHEDULINGLIST> SCHEDULING { get; set; }

        /// <summary>
        /// One scheduling row. QTY and ACTUAL_QTY are strings, so compare them only after parsing,
        /// and BEGIN_DATE and END_DATE are unparsed text.
        /// </summary>
        public class SCHEDULINGLIST
        {
            public string ID { get; set; }
            public string SHOPORDER_ID { get; set; }
            public string SHOPORDER { get; set; }
            public string STATE { get; set; }
            public string PRODUCT_ID { get; set; }
            public string PRODUCT { get; set; }
            public string PROJECT_ID { get; set; }
            public string PROJECT { get; set; }
            public string BEGIN_DATE { get; set; }
            public string END_DATE { get; set; }
            public string QTY { get; set; }
            public string ACTUAL_QTY { get; set; }
            public string LOAD_ID { get; set; }
            public string SAP_SHOPORDER { get; set; }
            public string TEXT { get; set; }
        }
    }

    /// <summary>
    /// 检查设备使用次数返回
    /// </summary>
    public class CheckEquipmentUseQty
    {
        /// <summary>
        /// Only the status trio is present, so the reply has no payload.
        /// </summary>
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
