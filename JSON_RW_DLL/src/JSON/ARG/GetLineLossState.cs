/*
 * Request arguments asking for the line loss state of one fixture barcode, sent with login and
 * client.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetLineLossState
    {
        public string LOGIN_ID { get; set; }//登录人(F01.01.2账号)
        public string CLIENT_ID { get; set; }//当前登录用户所在的客户ID
        public string FIXTURE { get; set; }//治具条码
    }
}
