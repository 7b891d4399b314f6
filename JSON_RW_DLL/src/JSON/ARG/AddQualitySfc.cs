/*
 * Declares two plain data holders whose string properties all start null; one carries a batch
 * number and SFC, the other a CT_NO.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class AddQualitySfc
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string BATCH_NO { get; set; }
        public string SFC { get; set; }
    }

    public class GetContainerData
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
    }
}
