/*
 * Request arguments for looking up container types. Login and client identify the caller, and the
 * five remaining filters are each marked as optional.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetContainerType
    {
         public string LOGIN_ID { get; set; }//登录人(F01.01.2账号)
        public string CLIENT_ID { get; set; }//当前登录用户所在的客户ID
        public string CT_TYPE_ID { get; set; }//容器类型ID(可空)
        public string CT_TYPE_NAME { get; set; }//容器类型名称(可空)
        public string CT_NO { get; set; }//容器号(可空)
        public string PROJECT_ID { get; set; }//项目ID(可空)
        public string PRODUCT_ID { get; set; }//产品ID(可空)
    }
}
