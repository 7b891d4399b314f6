/*
 * Pairs the RESULT, MESSAGE and CODE strings with a FILES list of FILELIST entries, each a flat
 * record of fifteen string properties.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetDownCenterFile
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<FILELIST> FILES { get; set; }

        /// <summary>
        /// Property names here are camelCase while the outer class uses upper case, so any
        /// name-based mapping has to match each level's own casing. Sizes and times are strings,
        /// not numbers or dates.
        /// </summary>
        public class FILELIST
        {
            public string id { get; set; }
            public string downFileName { get; set; }
            public string downFileType { get; set; }
            public string downFileUrl { get; set; }
            public string upFileName { get; set; }
            public string downFileSize { get; set; }
            public string createName { get; set; }
            public string createTime{ get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }
            public string remark { get; set; }
            public string orderNum { get; set; }
            public string oldFileType { get; set; }
            public string verSion { get; set; }
            public string fileSizeString { get; set; }
        }
    }
}
