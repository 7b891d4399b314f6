/*
 * Response carrying custom attributes as a list of name, value and remark entries, plus the usual
 * result, message and code.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetCustomData
    {
        public string RESULT { get; set; }//执行结果标志:PASS-成功，FAIL-失败;
        public string MESSAGE { get; set; }//消息
        public string CODE { get; set; }//RESULT不为PASS时对应的错误编码
        //DATA列表
        public List<DATALIST> DATA { get; set; }
        #region DATA列表
        /// <summary>
        /// The entries are not keyed by name, so finding one attribute means scanning the DATA
        /// list.
        /// </summary>
        public class DATALIST
        {
            public string NAME { get; set; } //定制属性名
            public string VALUE { get; set; }//定制属性值
            public string REMARK { get; set; }//定制属性备注
        }
        #endregion DATA列表
    }
}
