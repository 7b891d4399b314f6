/*
 * Carries five string values, LOGIN_ID through SHOPORDER, each null until set; no validation
 * happens here.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class CreateContainer
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
        public string CT_TYPE_ID { get; set; }
        public string SHOPORDER { get; set; }
    }
}
