/*
 * Request arguments for reading the custom attributes attached to one shop order, sent with login
 * and client.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetCustomDataByShoporder
    {
        public string LOGIN_ID { get; set; }//登录人(F01.01.2账号)
        public string CLIENT_ID { get; set; }//当前登录用户所在的客户ID
        public string SHOPORDER { get; set; }//工单
    }
}
