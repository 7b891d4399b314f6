/*
 * Declares a result holder of three strings, with no nested data.
 */
namespace JSON_RW_DLL.JSON.RET
{
    public class TestDataCollect2MainChild
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
