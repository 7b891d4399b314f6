/*
 * Two reply shapes that share the RESULT, MESSAGE and CODE status fields. One lists packed
 * container entries, and the other returns a list of SFC strings.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using JSON_RW_DLL.JSON.RET;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    public class ContainerPackingOne
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }

        public List<DATALIST> DATA { get; set; }

        /// <summary>
        /// Member names are lowerCamelCase, unlike the upper-case fields around them. By default
        /// Newtonsoft.Json matches names case-insensitively when reading, so a key that differs
        /// only in letter case still fills them.
        /// </summary>
        public class DATALIST
        {
            public string id { get; set; }
            public string ctNo { get; set; }
            public string child { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
            public string packLevel { get; set; }
        }
    }

    public class GetSfcBySfcKey
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }

        public List<string> SFCS { get; set; }
    }
}
