/*
 * Declares three independent request shapes, each a set of string properties with no behavior,
 * that share the LOGIN_ID and CLIENT_ID pair; nothing links them at run time beyond the BATCH_NO
 * name that two of them have.
 */
namespace JSON_RW_DLL.JSON {
    namespace ARG {
        /// <summary>
        /// A class with this same name also exists in the RET namespace, so code that imports both
        /// namespaces must qualify which one it means.
        /// </summary>
        public class CloseQualityBatch {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string BATCH_NO { get; set; }
        }
        public class AddQualityLog {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string SFC { get; set; }
            public string SJ_STATION { get; set; }
            public string CJ_STATION { get; set; }
            public string PROJECT { get; set; }
            public string PRODUCT { get; set; }
            public string SHOPORDER { get; set; }
            public string LINE { get; set; }
            public string SCHEDULING_ID { get; set; }
            public string TYPE { get; set; }
            public string BOX_NO { get; set; }
            public string TEST_RESULT { get; set; }
            public string NC_CODE { get; set; }
            public string NC_DES { get; set; }
            public string SEVERITY { get; set; }
            public string REMARK { get; set; }
            public string BATCH_NO { get; set; }
        }
        public class ContainerPackingOne {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string CT_NO { get; set; }
            public string SFC { get; set; }
            public string PLAN_ID { get; set; }
        }
    }
}
