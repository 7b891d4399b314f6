/*
 * Carries six string properties and no logic; NEED_SERIALIZE and SERIALIZE_SFC_STATE are text
 * rather than booleans.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class CloseContainer
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
        public string NEED_SERIALIZE { get; set; }
        public string SERIALIZE_SFC_STATE { get; set; }
        public string SALES_BILL_ID { get; set; }
    }
}
