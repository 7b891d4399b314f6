/*
 * Holds RESULT, MESSAGE and CODE plus DATA, a single MESCONFIG of eleven string properties that
 * stays null until assigned.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class GetShoporderStationInfo
    {
        public string RESULT { get; set; }

        public string MESSAGE { get; set; }

        public string CODE { get; set; }

        public MESCONFIG DATA { get; set; }

        /// <summary>
        /// Most ids sit beside a name field, such as PRODUCT_ID with PRODUCT_NAME, and nothing here
        /// checks that a pair matches.
        /// </summary>
        public class MESCONFIG
        {
            public string SHOPORDER_ID { get; set; }
            public string SHOPORDER { get; set; }
            public string SCHEDULING_ID { get; set; }
            public string SCHEDULING_LINE { get; set; }
            public string PRODUCT_ID { get; set; }
            public string PRODUCT_NAME { get; set; }
            public string PROJECT_ID { get; set; }
            public string PROJECT_NAME { get; set; }
            public string STATION_ID { get; set; }
            public string STATION_NAME { get; set; }
            public string STATION_TYPE { get; set; }
        }
    }
}
