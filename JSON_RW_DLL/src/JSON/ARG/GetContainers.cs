/*
 * Request arguments for listing containers, scoped by login and client and narrowed by an optional
 * container type and shop order.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetContainers
    {
         public string LOGIN_ID { get; set; }//登录人(F01.01.2账号)
        public string CLIENT_ID { get; set; }//当前登录用户所在的客户ID
        public string CT_TYPE_ID { get; set; }//容器类型ID(可空)
        public string SHOPORDER { get; set; }//工单号(可空)


    }
}
