/*
 * Same three string fields as GetSfcKeyBySfc; all stay null unless the caller sets them.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class ProvoisionKey
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
    }
}
