/*
 * Holds several units' completion and test records for one request. Fields shared by the whole
 * batch appear once on the outer object, and per-unit fields sit in the entries of DATA. Compared
 * with the single-unit request in this namespace, the serial, times, failure details and readings
 * move into each entry, while station, order and TEST_RESULT stay on the outer object.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using JSON_RW_DLL.JSON.RET;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class CompleteAndTestDataCollectBatch
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string STATION_ID { get; set; }
        public string STATION_NAME { get; set; }
        public string LOG_OPERATION { get; set; }
        public string LOG_RESOURCE { get; set; }
        public string WORK_STATION { get; set; }
        public string LOG_OPERATOR { get; set; }
        public string ORDER_NO { get; set; }
        public string QUALITY_BATCH_NUM { get; set; }
        public string BOARD_COUNT { get; set; }
        public string TEST_STATION { get; set; }
        public string PROJECT_NAME { get; set; }
        public string TDS_NAME { get; set; }
        public string SHOPORDER_NO { get; set; }
        public string PRODUCT_NAME { get; set; }
        public string LINE_NO { get; set; }
        public string FIXTURE_NO { get; set; }
        public string VERSION { get; set; }
        public string SW_VERSION { get; set; }
        public string HW_VERSION { get; set; }
        public string TEST_RESULT { get; set; }
        /// <summary>
        /// Written as a JSON array in list order. Under default settings a null list is written as
        /// null, not as an empty array.
        /// </summary>
        public List<DATALIST> DATA { get; set; }

        /// <summary>
        /// One unit in the batch. Each entry has its own TEST_DATA_LIST dictionary, so readings of
        /// different units never share keys.
        /// </summary>
        public class DATALIST
        {
            public string SFC { get; set; }
            public string TEST_TIME { get; set; }
            public string REMARK { get; set; }
            public string SN { get; set; }
            public string STARTIME { get; set; }
            public string FAIL_ITEM { get; set; }
            public string FAIL_VALUE { get; set; }
            public string ERROR_CODE { get; set; }
            public string ELAPSE_TIME { get; set; }
            public string TEST_COUNT { get; set; }
            public Dictionary<string, string> TEST_DATA_LIST { get; set; }
        }
    }
}
