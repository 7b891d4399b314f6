/*
 * Gathers a large flat set of string properties plus one string-to-string map, with no logic.
 * Timing, count and result values such as TEST_TIME, ELAPSE_TIME, BOARD_COUNT and TEST_RESULT are
 * plain text, so whoever fills them sets their format.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.ARG
{
    public class NcCompleteAndTestDataCollect
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string STATION_ID { get; set; }
        public string STATION_NAME { get; set; }
        public string NC_TYPE { get; set; }
        public string NC_CODE { get; set; }
        public string NC_CONTEXT { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string LOG_OPERATION { get; set; }
        public string LOG_RESOURCE { get; set; }
        public string TEST_TIME { get; set; }
        public string FAIL_ITEM { get; set; }
        public string FAIL_VALUE { get; set; }
        public string WORK_STATION { get; set; }
        public string LOG_OPERATOR { get; set; }
        public string ORDER_NO { get; set; }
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
        /// <summary>
        /// VERSION, SW_VERSION and HW_VERSION are three independent properties, so setting one
        /// leaves the other two untouched.
        /// </summary>
        public string VERSION { get; set; }
        public string STARTIME { get; set; }
        public string SW_VERSION { get; set; }
        public string HW_VERSION { get; set; }
        public string TEST_RESULT { get; set; }
        public string ERROR_CODE { get; set; }
        public string ELAPSE_TIME { get; set; }
        public string TEST_COUNT { get; set; }
        /// <summary>
        /// Both keys and values are strings, so a numeric reading must be turned into text before
        /// it is stored. As a Dictionary it keeps at most one value per key, and it is null until
        /// assigned.
        /// </summary>
        public Dictionary<string, string> TEST_DATA_LIST { get; set; }
    }
}
