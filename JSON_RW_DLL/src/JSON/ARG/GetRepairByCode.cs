/*
 * Groups small request bodies. Most carry LOGIN_ID and CLIENT_ID followed by one or more keys,
 * such as a code, DID, line, shop order, SFC or batch number.
 */
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using JSON_RW_DLL.JSON.RET;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetRepairByCode
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CODE { get; set; }
        public string STATION { get; set; }
        public string PROJECT_ID { get; set; }
    }

    /// <summary>
    /// Carries only the caller identity, so this request sends no other key.
    /// </summary>
    public class GetOfflineStation
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
    }

    /// <summary>
    /// The only class in this file without LOGIN_ID or CLIENT_ID. Its body holds the line alone.
    /// </summary>
    public class GetProductionByLine
    {
        public string LINE { get; set; }
    }

    public class Msdget
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string DID { get; set; }
    }


    /// <summary>
    /// STATE here is a single string, unlike the list of states that GetRepairStoreBySfc sends.
    /// </summary>
    public class GetShoporderByLine
    {
        public string LOGIN_ID { get; set; }
        
        public string CLIENT_ID { get; set; }
        public string LINE { get; set; }
        public string STATE{ get; set; }
    }
    public class CheckMsdLifeForAUZ
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get;  set; }
        public string LINE { get;  set; }
        public string SHOPORDER { get;  set; }
        public string STATION { get;  set; }
    }

    /// <summary>
    /// Pairs an SFC with a KEYTYPE string, so one unit can be queried for different kinds of key.
    /// </summary>
    public class ExternalKey
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string KEYTYPE { get; set; }
    }

    public class GetQualityInfo
    {
        public string LOGIN_ID { get; set; }

        public string CLIENT_ID { get; set; }

        public string BATCH_NO { get; set; }
    }
}
