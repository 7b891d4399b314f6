/*
 * Two reply shapes. One returns a file name with a list of strings, and the other returns a status
 * whose MESSAGE is a dictionary rather than a string.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetLabelData
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public string FILE_NAME { get; set; }
        public List<string> DATA { get; set; }
    }

    public class CreateNumberBySfc
    {
        public string RESULT { get; set; }
        /// <summary>
        /// The values are typed object, so nested JSON arrives as Newtonsoft.Json token objects
        /// rather than plain strings.
        /// </summary>
        public Dictionary<string,object> MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
