/*
 * Request payload classes for number creation from an SFC, container out (one SFC or several),
 * container open, SPI data log and serializing. They are plain bags of public properties with no
 * logic, and each type carries LOGIN_ID and CLIENT_ID. When one is handed to MesHttpInterface.Get
 * or GetString, each property name becomes its JSON key. Any property left null is dropped from
 * the JSON, so unset fields are simply not sent.
 */
using System;
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.ARG
{
    public class CreateNumberBySfc
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string NUMBER_STORE { get; set; }
        public string SFC { get; set; }
        public string MODEL { get; set; }
        public string SHOPORDER { get; set; }
        public string PROJECT_ID { get; set; }
        public string PRODUCT_ID { get; set; }
        public string SHOPORDER_ID { get; set; }
        public string STATION_ID { get; set; }
        public string MODULE_ID { get; set; }
        public string CUSTOM_STATUS { get; set; }
        public string REMARK { get; set; }
        /// <summary>
        /// Name/value pairs serialize as a JSON array of objects with NAME and VALUE keys. A null
        /// list is omitted entirely, while an empty list is sent as [].
        /// </summary>
        public List<VARLIST> VAR { get; set; }

        public class VARLIST
        {
            public string NAME { get; set; }
            public string VALUE { get; set; }
        }
    }

    public class ContainerOutOne
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
        public string SFC { get; set; }
        public string REMARK { get; set; }
        public string PLAN_ID { get; set; }
    }

    public class OpenContainer
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
        public string NEED_SERIALIZE { get; set; }
        public string SERIALIZE_SFC_STATE { get; set; }
    }

    public class ContainerOutMany
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
        /// <summary>
        /// Unlike ContainerOutOne, SFC here is a list, so it goes out as a JSON array of strings
        /// under the same key.
        /// </summary>
        public List<string> SFC { get; set; }
        public string REMARK { get; set; }
        public string PLAN_ID { get; set; }
    }

    public class SPIDataLog
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string LINE { get; set; }
        public string TEST_STATION { get; set; }
    }

    public class Serializable
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string BOARD_COUNT { get; set; }
        public string STATION_ID { get; set; }
        public string STATION_NAME { get; set; }
        public List<string> NEW_SFC_LIST { get; set; }
        public List<string> OLD_SFC_LIST { get; set; }
        public string NEED_SFC_EXIST { get; set; }
        public string SFC_STATE { get; set; }
    }
}
