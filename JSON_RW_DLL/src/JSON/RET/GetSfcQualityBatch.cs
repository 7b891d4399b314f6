/*
 * Declares one result holder with a sample quantity, a list of log records and one summary record.
 * Unlike most holders here it mixes types: SAMPLING_QTY and the id, scheduling, quantity and state
 * fields are ints, so they read 0 when unset and can never be null, while all other fields are
 * strings.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetSfcQualityBatch
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public int SAMPLING_QTY { get; set; }
        public List<QualityLog> QUALITY_LOG { get; set; }
        /// <summary>
        /// QUALITY is a single object, not a list, and stays null until assigned.
        /// </summary>
        public Quality QUALITY { get; set; }

        /// <summary>
        /// Log records pair a cjStation and an sjStation with ncCode, ncDes and severity, all
        /// strings, while id and schedulingId are ints.
        /// </summary>
        public class QualityLog
        {
            public string batchNo { get; set; }
            public string boxNo { get; set; }
            public string cjStation { get; set; }
            public int id { get; set; }
            public string line { get; set; }
            public string ncCode { get; set; }
            public string ncDes { get; set; }
            public string opTime { get; set; }
            public string opUser { get; set; }
            public string product { get; set; }
            public string project { get; set; }
            public string remark { get; set; }
            public int schedulingId { get; set; }
            public string severity { get; set; }
            public string sfc { get; set; }
            public string shift { get; set; }
            public string shiftDate { get; set; }
            public string shoporder { get; set; }
            public string sjStation { get; set; }
            public string testResult { get; set; }
            public string type { get; set; }
        }

        /// <summary>
        /// batchQty and qualityQty are ints, so a ratio such as 5 of 200 needs a cast first,
        /// because 5 / 200 in int arithmetic gives 0.
        /// </summary>
        public class Quality
        {
            public string backBatchNo { get; set; }
            public string batchNo { get; set; }
            public int batchQty { get; set; }
            public string cjStation { get; set; }
            public string failCause { get; set; }
            public int id { get; set; }
            public string isRequality { get; set; }
            public string line { get; set; }
            public string opTime { get; set; }
            public string opUser { get; set; }
            public string po { get; set; }
            public string product { get; set; }
            public string project { get; set; }
            public int qualityQty { get; set; }
            public string qualitySfc { get; set; }
            public string remarks { get; set; }
            public int schedulingId { get; set; }
            public string shift { get; set; }
            public string shiftDate { get; set; }
            public string shoporder { get; set; }
            public string sjStation { get; set; }
            public int state { get; set; }
            public string testResult { get; set; }
            public string type { get; set; }
        }
    }
}
