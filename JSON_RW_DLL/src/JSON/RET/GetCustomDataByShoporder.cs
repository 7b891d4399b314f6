/*
 * Response of the shop-order custom attribute query. Its DATALIST has the same shape as the one in
 * GetCustomData but is a distinct type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetCustomDataByShoporder
    {
        public string RESULT { get; set; }//执行结果标志:PASS-成功，FAIL-失败;
        public string MESSAGE { get; set; }//消息
        public string CODE { get; set; }//RESULT不为PASS时对应的错误编码
        //DATA列表
        public List<DATALIST> DATA { get; set; }
        public class DATALIST
        {
            public string NAME { get; set; }//定制名
            public string VALUE { get; set; }//定制值
            public string REMARK { get; set; }//备注
        }

    }
}
