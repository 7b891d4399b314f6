namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Account check request; PRIVILEGE is sent as a string, together with the user, password and
    /// IP.
    /// </summary>
    public class CheckAccount
    {
        /// <summary>
        /// 帐号
        /// </summary>
        public string USER { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string PWD { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string IP_ADDRESS { get; set; }
        /// <summary>
        /// 权限模式
        /// </summary>
        public string PRIVILEGE{ get; set; }
    }
}
