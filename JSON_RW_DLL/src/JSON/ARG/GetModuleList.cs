/*
 * Declares one holder of three string properties, all null until set.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetModuleList
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string TYPE { get; set; }
    }
}
