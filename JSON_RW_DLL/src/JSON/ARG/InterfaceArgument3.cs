/*
 * Request payloads for setting container keys, finding accessories, looking up a PPID and starting
 * an SFC at a station. All values are strings, so numeric ones such as BOARD_COUNT are formatted
 * by the caller.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 设置容器多键值入参
    /// </summary>
    public class SetContainerMultiKeys
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
        /// <summary>
        /// Each entry goes out as an object with NAME and VALUE keys, so several keys for one
        /// container travel together in one payload.
        /// </summary>
        public List<KEYLIST> KEYS { get; set; }
        public string SHOPORDER { get; set; }
        public string STATION { get; set; }

        public class KEYLIST
        {
            public string NAME { get; set; }
            public string VALUE { get; set; }
        }
    }

    /// <summary>
    /// 查找辅料入参
    /// </summary>
    public class FindAccessoriesByIng
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string SHOPORDER { get; set; }
        public string STATION { get; set; }
    }

    /// <summary>
    /// This is a struct, not a class: it is copied on assignment and when passed to
    /// MesHttpInterface.Get. Its default value has both strings null, which serializes as {}.
    /// </summary>
    public struct GetPanguTbOrderPpid
    {
        public string LOGIN_ID { get; set; }
        public string PPID { get; set; }
    }

    /// <summary>
    /// 开始入参
    /// </summary>
    public class Start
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
