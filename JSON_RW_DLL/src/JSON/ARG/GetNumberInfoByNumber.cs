/*
 * Request body for looking up a record by its NUMBER value, sent with the caller's LOGIN_ID and
 * CLIENT_ID.
 */
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using JSON_RW_DLL.JSON.RET;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetNumberInfoByNumber
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string NUMBER { get; set; }
    }
}
