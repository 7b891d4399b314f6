using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request to pack several SFCs into the container CT_NO in one call. A null or empty SFC list
    /// still serializes, so the caller must guard against it.
    /// </summary>
    public class ContainerPackingMany
    {
        /// <summary>
        /// 登陆账号
        /// </summary>
        public string LOGIN_ID { get; set; }
        /// <summary>
        /// 开机返回的客户端标识ID
        /// </summary>
        public string CLIENT_ID { get; set; }
        /// <summary>
        /// 箱号
        /// </summary>
        public string CT_NO { get; set; }
        /// <summary>
        /// SFC列表
        /// </summary>
        public List<string> SFC { get; set; }
        /// <summary>
        /// 排程ID
        /// </summary>
        public string PLAN_ID { get; set; }
    }
}
