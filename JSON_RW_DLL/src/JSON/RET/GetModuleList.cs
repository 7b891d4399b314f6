/*
 * Declares four result holders made of auto-properties: a module list, a shop-order list, a bare
 * result trio and a single record of SFC details. Each one carries RESULT and MESSAGE, and three
 * also carry CODE, while the SFC details holder has no CODE. The nested records hold strings only,
 * and every list or nested object starts null until assigned.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Shares its name with the request class in JSON.ARG, so files that import both namespaces
    /// must qualify it.
    /// </summary>
    public class GetModuleList
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<MODULESLIST> MODULES { get; set; }

        /// <summary>
        /// Module records add inMultiple and outMultiple, also strings, to the shared id, name,
        /// create and update fields.
        /// </summary>
        public class MODULESLIST
        {
            public string id { get; set; }
            public string name { get; set; }
            public string path { get; set; }
            public string version { get; set; }
            public string remark { get; set; }
            public string orderNum { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }
            public string inMultiple { get; set; }
            public string outMultiple { get; set; }
            /// <summary>
            /// PRODUCT / TEST_OR_COM / AUTO
            /// </summary>
            public string type { get; set; }
        }
    }

    public class GetShoporderByProductId
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<SHOPORDERLIST> SHOPORDERS { get; set; }

        /// <summary>
        /// Each entry pairs an id with a shop order string and holds nothing else.
        /// </summary>
        public class SHOPORDERLIST
        {
            public string id { get; set; }
            public string shoporder { get; set; }
        }
    }

    public class CheckPower
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }

    public class GetSfcInfo
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        /// <summary>
        /// SFC is the name of both this property and a string field inside SFCINFO, so
        /// result.SFC.SFC reads the inner string.
        /// </summary>
        public SFCINFO SFC { get; set; }

        /// <summary>
        /// Fields come in per-stage pairs, for example SHOPORDER_NAME_SMT with SHOPORDER_ID_SMT,
        /// repeated for the TEST, ASSY and PACKING stages for both shop orders and products. The
        /// two halves of a pair are independent, so a name can be set while its id is null.
        /// </summary>
        public class SFCINFO
        {
            public string ID { get; set; }
            public string SFC { get; set; }
            public string LINE { get; set; }
            public string SFC_STATE { get; set; }
            public string SHOPORDER_ID { get; set; }
            public string SHOPORDER { get; set; }
            public string STATION_ID { get; set; }
            public string STATION { get; set; }
            public string STATION_TYPE { get; set; }
            public string SECTION { get; set; }
            public string PROJECT_ID { get; set; }
            public string PROJECT { get; set; }
            public string PRODUCT_ID { get; set; }
            public string PRODUCT { get; set; }
            public string PRODUCT_FAI { get; set; }
            public string SCHEDULING_ID { get; set; }
            public string LOCKNO { get; set; }
            public string SHOPORDER_NAME_SMT { get; set; }
            public string SHOPORDER_ID_SMT { get; set; }
            public string SHOPORDER_NAME_TEST { get; set; }
            public string SHOPORDER_ID_TEST { get; set; }
            public string SHOPORDER_NAME_ASSY { get; set; }
            public string SHOPORDER_ID_ASSY { get; set; }
            public string SHOPORDER_NAME_PACKING { get; set; }
            public string SHOPORDER_ID_PACKING { get; set; }
            public string PRODUCT_NAME_SMT { get; set; }
            public string PRODUCT_ID_SMT { get; set; }
            public string PRODUCT_NAME_TEST { get; set; }
            public string PRODUCT_ID_TEST { get; set; }
            public string PRODUCT_ID_ASSY { get; set; }
            public string PRODUCT_NAME_ASSY { get; set; }
            public string PRODUCT_NAME_PACKING { get; set; }
            public string PRODUCT_ID_PACKING { get; set; }
            /// <summary>
            /// REPAIR_COUNT, REWORK_COUNT, START_TIME and COMPLETE_TIME are strings, so counting or
            /// timing with them requires parsing.
            /// </summary>
            public string REPAIR_COUNT { get; set; }
            public string REWORK_COUNT { get; set; }
            public string CLIENT_PN { get; set; }
            public string START_TIME { get; set; }
            public string COMPLETE_TIME { get; set; }
        }
    }
}
