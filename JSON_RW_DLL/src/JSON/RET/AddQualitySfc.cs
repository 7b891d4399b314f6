/*
 * Three string properties, RESULT, MESSAGE and CODE, all null until assigned.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class AddQualitySfc
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
