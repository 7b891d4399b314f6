/*
 * Reply to a number lookup: the usual RESULT, MESSAGE and CODE fields, plus a NumberInfo object.
 * That object describes one number record, its insert, distribution and print history, and the
 * group numbers attached to it.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetNumberInfo
    {

        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }

        /// <summary>
        /// Null when the reply omits this object, so check it before reading its fields. Reading
        /// ignores case by default, so the mixed-case name still matches a key that differs only in
        /// letter case.
        /// </summary>
        public NUMBERINFO NumberInfo { get; set; }
        public class NUMBERINFO
        {
            /// <summary>
            /// Each entry is one related number with its own id and status. The list is null rather
            /// than empty when the reply omits it.
            /// </summary>
            public List<GROUPNUMBERLIST> groupNumbers { get; set; }
            public class GROUPNUMBERLIST
            {
                public string id { get; set; }
                public string title { get; set; }
                public string noNumber { get; set; }
                public string numberGroup { get; set; }
                public string status { get; set; }
                public string remark { get; set; }

            }
            public string id { get; set; }
            public string insertTime { get; set; }
            public string insertUser { get; set; }
            public string insertCheckUser { get; set; }
            public string firstDistributeTime { get; set; }
            public string firstDistributeUser { get; set; }
            public string lastDistributeTime { get; set; }
            public string lastDistributeUser { get; set; }
            /// <summary>
            /// distributeCount and printCount are strings like every other field here. They must be
            /// parsed before comparing or adding them.
            /// </summary>
            public string distributeCount { get; set; }
            public string numberSfc { get; set; }
            public string numberModel { get; set; }
            public string firstPrintTime { get; set; }
            public string firstPrintUser { get; set; }
            public string lastPrintTime { get; set; }
            public string lastPrintUser { get; set; }
            public string printCount { get; set; }
            public string shoporder { get; set; }
            public string status { get; set; }
            public string projectId { get; set; }
            public string productId { get; set; }
            public string oddoreven { get; set; }
            public string numberLibraryId { get; set; }
            public string batchid { get; set; }
            public string remark { get; set; }
            public string customStatus { get; set; }
        }
    }
}
