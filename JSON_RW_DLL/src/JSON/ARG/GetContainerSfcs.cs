/*
 * Two small request bodies that identify the caller with LOGIN_ID and CLIENT_ID. One looks up by
 * CT_NO, the other by SFC with a list of STATE values.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using JSON_RW_DLL.JSON.RET;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetContainerSfcs
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
    }

    public class GetRepairStoreBySfc
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        /// <summary>
        /// Written as a JSON array of strings, so several states can be sent at once.
        /// </summary>
        public List<string> STATE { get; set; }
    }
}
