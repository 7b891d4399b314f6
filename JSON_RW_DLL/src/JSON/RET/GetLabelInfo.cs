/*
 * Holds a result made of RESULT, MESSAGE and CODE strings plus a LABELS list of LABELSLIST
 * entries. Every LABELSLIST field is a string, including dataSize, orderNum and createTime, so
 * numbers and times stay as text and any parsing falls to the caller.
 */
using System.Collections.Generic;

namespace JSON_RW_DLL.JSON.RET
{
    public class GetLabelInfo
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// Null until assigned; no empty list is created, so check for null before iterating.
        /// </summary>
        public List<LABELSLIST> LABELS { get; set; }
        /// <summary>
        /// Nested type, so outside code names it GetLabelInfo.LABELSLIST.
        /// </summary>
        public class LABELSLIST
        {
            public string conditionName { get; set; }    //Order标签条码类型名(Product,Order)
            public string conditionSymbol { get; set; }  //条件符号
            public string conditionValue { get; set; }  //条件值
            public string createName { get; set; }   //创建人
            public string createTime { get; set; }   //创建时间
            public string dataFilename { get; set; }  //档文件名称
            public string dataSize { get; set; }    //档文件大小
            public string filePath { get; set; }    //档文件路径
            public string fileType { get; set; }     //标签文件类型
            public string id { get; set; }           //标签ID
            public string name { get; set; }       //标签名
            public string orderNum { get; set; }   //优先级
            public string productId { get; set; }   //适用物料名称
            public string projectId { get; set; }    //组织ID
            public string remark { get; set; }      //备注
            public string updateName { get; set; }    //更新人
            public string updateTime { get; set; }    //更新时间

        }
    }
}
