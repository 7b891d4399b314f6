/*
 * Holds RESULT, MESSAGE and CODE plus DATA, a PrintDIDData that carries paging strings, a msg
 * string and a list of PrintDIDBeanLIST rows. Each row has eighty properties, all strings except
 * qty, which is an int. DATA and its list stay null until assigned, so a reader walking DATA.list
 * must check each level.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetPrintData
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        /// <summary>
        /// Null until assigned, so check it before reaching list or the paging fields.
        /// </summary>
        public PrintDIDData DATA { get; set; }

        public class PrintDIDData
        {
            /// <summary>
            /// pageCount, count, pageNo and pageSize are all strings, so any arithmetic on them,
            /// such as comparing pageNo with pageCount, needs them parsed first.
            /// </summary>
            public string pageCount { get; set; }

            public string count { get; set; }

            public string pageNo { get; set; }

            public string pageSize { get; set; }

            /// <summary>
            /// Kept apart from the outer MESSAGE string, and nothing here links the two.
            /// </summary>
            public string msg { get; set; }

            /// <summary>
            /// Null until assigned and may be empty. Each entry is one PrintDIDBeanLIST row.
            /// </summary>
            public List<PrintDIDBeanLIST> list { get; set; }

            /// <summary>
            /// Nested inside PrintDIDData, so code outside names it
            /// GetPrintData.PrintDIDData.PrintDIDBeanLIST.
            /// </summary>
            public class PrintDIDBeanLIST
            {
                /// <summary>
                /// abandonFlag, abandonFlagChk and abandonImg are three separate strings, and
                /// nothing here keeps them consistent with one another.
                /// </summary>
                public string abandonFlag { get; set; }

                public string abandonFlagChk { get; set; }

                public string abandonImg { get; set; }

                public string backReason { get; set; }

                public string bcode09 { get; set; }

                public string priralorPn { get; set; }

                public string caseId { get; set; }

                public string chargeId { get; set; }

                public string createName { get; set; }

                public string createTime { get; set; }

                public string custCode { get; set; }

                public string custPn { get; set; }

                public string dataColPep { get; set; }

                public string dataColTime { get; set; }

                public string dateCodeStr { get; set; }

                public string datecode { get; set; }

                public string delockPeople { get; set; }

                public string delockReason { get; set; }

                public string describe { get; set; }

                public string did { get; set; }

                public string factory { get; set; }

                /// <summary>
                /// free, freeChk and freeChkView, like the other flag groups in this row, are
                /// independent strings with no shared check.
                /// </summary>
                public string free { get; set; }

                public string freeChk { get; set; }

                public string freeChkView { get; set; }

                public string freeId { get; set; }

                public string id { get; set; }

                public string isback { get; set; }

                public string isbackStr { get; set; }

                /// <summary>
                /// islock, islockChk and islockImg are set independently. Flags like these are
                /// text, so callers compare strings rather than test booleans.
                /// </summary>
                public string islock { get; set; }

                public string islockChk { get; set; }

                public string islockImg { get; set; }

                public string ispick { get; set; }

                public string isready { get; set; }

                public string isreadyChk { get; set; }

                public string issynchro { get; set; }

                public string item { get; set; }

                public string keyChk { get; set; }

                public string keyChkView { get; set; }

                public string keyFlag { get; set; }

                public string keyId { get; set; }

                public string line { get; set; }

                public string lineb { get; set; }

                public string location { get; set; }

                public string lockPeople { get; set; }

                public string lockReason { get; set; }

                public string lotcode { get; set; }

                public string manuPn { get; set; }

                public string matDesp { get; set; }

                public string minQty { get; set; }

                public string moveCode { get; set; }

                public string nopoType { get; set; }

                public string oldDid { get; set; }

                public string pageslabel { get; set; }

                public string palletno { get; set; }

                public string po { get; set; }

                /// <summary>
                /// printDate, like createTime and updateTime, is a string, so any date handling
                /// needs a parse with a known format.
                /// </summary>
                public string printDate { get; set; }

                public string printIp { get; set; }

                public string printLabel { get; set; }

                public string printLoginId { get; set; }

                public string printPeople { get; set; }

                public string printQty { get; set; }

                public string printSystem { get; set; }

                public string printWay { get; set; }

                public string productdate { get; set; }

                public string pstr { get; set; }

                /// <summary>
                /// The only int in the row. An int cannot be null, so qty reads 0 until set,
                /// whereas every string field here reads null.
                /// </summary>
                public int qty { get; set; }

                public string runMode { get; set; }

                public string sapMblnr { get; set; }

                public string shoporderId { get; set; }

                public string sort { get; set; }

                public string supplierCode { get; set; }

                public string supplierName { get; set; }

                public string takeupdate { get; set; }

                public string unit { get; set; }

                public string updateName { get; set; }

                public string updateTime { get; set; }

                public string vendorCode { get; set; }

                public string wcode { get; set; }

                public string wcode2 { get; set; }

                /// <summary>
                /// wdyQty, printQty and minQty stay strings even though qty is an int, so mixing
                /// them with qty needs a parse.
                /// </summary>
                public string wdyQty { get; set; }
            }
        }
    }
}
