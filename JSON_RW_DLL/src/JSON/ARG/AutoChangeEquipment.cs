/*
 * Declares three plain data holders of public string properties, one of which also has a list of
 * name/value pairs. None has logic, every property starts null, and no attribute renames any
 * property, so a name-based serializer uses the spellings exactly as written.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.ARG
{
    public class AutoChangeEquipment
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
    }

    public class CreateNumbers
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string NUMBER_STORE { get; set; }
        public string MODEL { get; set; }
        public string NUM { get; set; }
        public string SHOPORDER { get; set; }
        public string PROJECT_ID { get; set; }
        public string PRODUCT_ID { get; set; }
        public string SHOPORDER_ID { get; set; }
        public string STATION_ID { get; set; }
        public string MODULE_ID { get; set; }
        public string CUSTOM_STATUS { get; set; }
        public string REMARK { get; set; }
        /// <summary>
        /// VAR is a list, not a dictionary, so it keeps insertion order and allows a repeated NAME;
        /// it starts null until assigned.
        /// </summary>
        public List<VARLIST> VAR { get; set; }

        public class VARLIST
        {
            public string NAME { get; set; }
            public string VALUE { get; set; }
        }
    }

    public class JudgeMsd
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string PRIRALOR_PN { get; set; }
    }
}
