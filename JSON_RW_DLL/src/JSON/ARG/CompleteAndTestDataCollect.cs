/*
 * Carries one unit's completion and test record as a flat set of string properties, plus a
 * dictionary of named readings, for JSON serialization. Every value is held as text, including
 * counts, times and the result. Callers format numbers and timestamps themselves before setting
 * them.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using JSON_RW_DLL.JSON.RET;
using Newtonsoft.Json;


namespace JSON_RW_DLL.JSON.ARG
{
    public class CompleteAndTestDataCollect
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string STATION_ID { get; set; }
        public string STATION_NAME { get; set; }
        public string LOG_OPERATION { get; set; }
        public string LOG_RESOURCE { get; set; }
        public string TEST_TIME { get; set; }
        public string WORK_STATION { get; set; }
        public string LOG_OPERATOR { get; set; }
        public string ORDER_NO { get; set; }
        public string QUALITY_BATCH_NUM { get; set; }
        /// <summary>
        /// BOARD_COUNT and TEST_COUNT are strings like every other field here, so by default
        /// Newtonsoft.Json writes them as JSON text, not as numbers.
        /// </summary>
        public string BOARD_COUNT { get; set; }
        public string REMARK { get; set; }
        public string TEST_STATION { get; set; }
        public string PROJECT_NAME { get; set; }
        public string TDS_NAME { get; set; }
        public string SN { get; set; }
        public string SHOPORDER_NO { get; set; }
        public string PRODUCT_NAME { get; set; }
        public string LINE_NO { get; set; }
        public string FIXTURE_NO { get; set; }
        public string VERSION { get; set; }
        public string STARTIME { get; set; }
        public string SW_VERSION { get; set; }
        public string HW_VERSION { get; set; }
        public string TEST_RESULT { get; set; }
        public string FAIL_ITEM { get; set; }
        public string FAIL_VALUE { get; set; }
        public string ERROR_CODE { get; set; }
        public string ELAPSE_TIME { get; set; }
        public string TEST_COUNT { get; set; }

        /// <summary>
        /// Each entry becomes one member of a nested JSON object, with the key as the member name
        /// and the value as a string. A key can appear only once, so setting a repeated key through
        /// the indexer replaces the earlier value.
        /// </summary>
        public Dictionary<string, string> TEST_DATA_LIST { get; set; }
    }
}
