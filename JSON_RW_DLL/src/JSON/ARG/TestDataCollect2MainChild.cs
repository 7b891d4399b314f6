/*
 * Request body that sends one unit's header fields and a list of detailed test items. Each item
 * carries its own value, limits, unit, times and result. Each reading here is an object rather
 * than a dictionary entry as in the completion requests, so limits and per-item results travel
 * beside the value. TEXT appears at both levels, and CONTINUE sits on the outer object.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using JSON_RW_DLL.JSON.RET;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class TestDataCollect2MainChild
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string PROJECT_NAME { get; set; }
        public string TEST_STATION { get; set; }
        public string TDS_NAME { get; set; }
        public string SHOPORDER_NO { get; set; }
        public string PRODUCT_NAME { get; set; }
        public string LINE_NO { get; set; }
        public string STATION_ID { get; set; }
        public string FIXTURE_NO { get; set; }
        public string VERSION { get; set; }
        public string STARTIME { get; set; }
        public string SW_VERSION { get; set; }
        public string HW_VERSION { get; set; }
        public string SN { get; set; }
        public string TEST_RESULT { get; set; }
        public string FAIL_ITEM { get; set; }
        public string FAIL_VALUE { get; set; }
        public string ERROR_CODE { get; set; }
        public string ELAPSE_TIME { get; set; }
        public string TEST_COUNT { get; set; }
        public string TEXT { get; set; }

        /// <summary>
        /// Written as a JSON array in list order. Entries with the same NAME are kept as separate
        /// objects, because a list does not merge them.
        /// </summary>
        public List<TESTDATALIST> TEST_DATA_LIST { get; set; }
        /// <summary>
        /// All fields are strings, so numeric limits such as MAX_VALUE and MIN_VALUE are sent as
        /// text.
        /// </summary>
        public class TESTDATALIST
        {
            public string NAME { get; set; }
            public string VALUE { get; set; }
            public string MAX_VALUE { get; set; }
            public string MIN_VALUE { get; set; }
            public string STANDARD_VALUE { get; set; }
            public string UNIT { get; set; }
            public string TEST_TIME { get; set; }
            public string TEST_USER { get; set; }
            public string LOCATION { get; set; }
            public string TEST_END_TIME { get; set; }
            public string TEST_RESULT { get; set; }
            public string ERROR_CODE { get; set; }
            public string PN { get; set; }
            public string REMARK { get; set; }
            public string TEXT { get; set; }
        }

        /// <summary>
        /// Belongs to the outer object, not to TESTDATALIST, even though it is declared after the
        /// nested class.
        /// </summary>
        public string CONTINUE { get; set; }

    }
    
}
