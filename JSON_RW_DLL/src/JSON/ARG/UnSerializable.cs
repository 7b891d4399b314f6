/*
 * Declares two plain holders made only of string properties; the second carries an SFC together
 * with station, line, order, scheduling and log fields. BOARD_COUNT is a string, so a caller must
 * turn a count into text, for example 4 into "4", before setting it.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class UnSerializable
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
    }

    public class SplitStart
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string STATION_ID { get; set; }
        public string STATION_NAME { get; set; }
        public string LINE { get; set; }
        public string SHOPORDER { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string BOARD_COUNT { get; set; }
        public string LOG_OPERATOR { get; set; }
        public string LOG_OPERATION { get; set; }
        public string LOG_RESOURCE { get; set; }
        public string WORK_STATION { get; set; }
        public string REMARK { get; set; }
    }
}
