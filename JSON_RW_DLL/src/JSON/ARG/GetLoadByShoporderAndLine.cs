/*
 * Request bodies for several lookups and one material load-up call. Each starts with the caller's
 * LOGIN_ID, and most also carry CLIENT_ID. CheckPower is the only class here without CLIENT_ID and
 * sends just the login and a PRIVILEGE value.
 */
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using JSON_RW_DLL.JSON.RET;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetLoadByShoporderAndLine
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SHOPORDER { get; set; }
        public string LINE { get; set; }
    }

    public class GetSystemConfigByName
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string NAME { get; set; }
    }

    /// <summary>
    /// Its body has no CLIENT_ID, so code that fills the credential pair for the other requests
    /// must not expect that field here.
    /// </summary>
    public class CheckPower
    {
        public string LOGIN_ID { get; set; }
        public string PRIVILEGE { get; set; }
    }

    public class GetSfcInfo
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
    }

    /// <summary>
    /// The widest body in this file. QTY and every other field are strings, so a quantity is
    /// written as JSON text rather than as a number. Fields left unset are written as null under
    /// Newtonsoft.Json defaults.
    /// </summary>
    public class PcbMaterialUp
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string LOAD_ID { get; set; }
        public string LOCATION { get; set; }
        public string BYDPN { get; set; }
        public string STATION { get; set; }
        public string LINE { get; set; }
        public string SHOPORDER { get; set; }
        public string DID { get; set; }
        public string QTY { get; set; }
        public string LOADUP_TYPE { get; set; }
        public string SUPPLIER_CODE { get; set; }
        public string LOT_CODE { get; set; }
        public string DATE_CODE { get; set; }
        public string OPERATOR_CODE { get; set; }
        public string REMARK { get; set; }
        public string CODE09 { get; set; }
        public string FEEDER_NO { get; set; }
        public string IP_ADDRESS { get; set; }
    }

    /// <summary>
    /// Shares the DID and SHOPORDER fields with PcbMaterialUp, so values taken from a load-up can
    /// fill this lookup directly.
    /// </summary>
    public class GetLoadDidInfo
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string DID { get; set; }
        public string SHOPORDER { get; set; }
    }
}
