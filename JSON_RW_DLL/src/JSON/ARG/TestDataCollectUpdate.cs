/*
 * Declares three plain holders with no logic. The first gathers a test record with a station list
 * and a keyed data map, the second an equipment record with a list of key pairs, and the third a
 * warehouse entry. Every property starts null, and counts and times such as TEST_COUNT,
 * ELAPSE_TIME and OPERATE_TIME are strings that callers format and parse.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.ARG
{
    public class TestDataCollectUpdate
    {
        public string LOGIN_ID { get; set; }
        public string SN { get; set; }
        public List<string> TEST_STATION { get; set; }
        public string PROJECT_NAME { get; set; }
        public string TDS_NAME { get; set; }
        /// <summary>
        /// Keys are unique: calling Add with an existing key throws ArgumentException, while the
        /// indexer overwrites the earlier value.
        /// </summary>
        public Dictionary<string,string> TEST_DATA_LIST { get; set; }
        public string CLIENT_ID { get; set; }
        public string SHOPORDER_NO { get; set; }
        public string PRODUCT_NAME { get; set; }
        public string LINE_NO { get; set; }
        public string STATION_ID { get; set; }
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
    }

    public class AddEquipmentInfoKeyList
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string EQU_NO { get; set; }
        public string EQU_TYPE { get; set; }
        public string SN { get; set; }
        public string LINE { get; set; }
        public string OPERATE_NAME { get; set; }
        public string OPERATE_TIME { get; set; }
        /// <summary>
        /// Unlike TEST_DATA_LIST, this list keeps its order and accepts repeated KEY_NAME entries.
        /// </summary>
        public List<Key> KEY_LIST { get; set; }
        public class Key
        {
            public string KEY_NAME { get; set; }
            public string KEY_VALUE { get; set; }
        }
    }

    /// <summary>
    /// Shares its name with a class in JSON.RET, so code that imports both namespaces must qualify
    /// it.
    /// </summary>
    public class RepairStoreIn
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string WAREHOUSE { get; set; }
        public string WAREHOUSE_LOCATION { get; set; }
        public string REMARK { get; set; }
    }
}
