/*
 * Plain holder of four strings. IS_REWORK is text rather than a bool, so its accepted values are
 * not checked here.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class RepairStoreOut
    {
        public string LOGIN_ID { get; set; }

        public string CLIENT_ID { get; set; }

        public string SFC { get; set; }

        public string IS_REWORK { get; set; }
    }
}
