/*
 * Request arguments for listing a project's equipment at one station, where the product is
 * optional.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetProjectEquipment
    {
        public string LOGIN_ID { get; set; }//登录人(F01.01.2账号)
        public string CLIENT_ID { get; set; }//当前用户所在的客户ID
        public string PROJECT_ID { get; set; }//项目ID
        public string STATION_ID { get; set; }//工站ID
        public string PRODUCT_ID { get; set; }//产品ID(可为空)
        /// <summary>
        /// Nothing here sets the stated default, so a new instance leaves this null until a caller
        /// assigns "0" or "1" as text.
        /// </summary>
        public string CONTINU { get; set; }//站位是否连续(0,否;1,是),默认1


    }
}
