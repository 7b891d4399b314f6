namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// 登陆MES
    /// </summary>
    public class Login
    {
        /// <summary>
        /// 账号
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
    }
}
