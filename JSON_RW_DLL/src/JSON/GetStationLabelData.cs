/*
 * Holds one request's five string fields, STATION_ID plus label name and remark, with no logic;
 * unset fields stay null.
 */
namespace JSON_RW_DLL.JSON {
    namespace ARG {
        public class GetStationLabelData {
            public string LOGIN_ID { get; set; }
            public string CLIENT_ID { get; set; }
            public string STATION_ID { get; set; }
            public string LABEL_NAME { get; set; }
            public string LABEL_REMARK { get; set; }
        }
    }
}
