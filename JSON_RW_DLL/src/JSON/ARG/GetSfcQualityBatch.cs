/*
 * Request arguments for finding the quality batch of one SFC, identified by operator, client,
 * station, scheme and current line.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
     public class GetSfcQualityBatch
    {
        public string LOGIN_ID { get; set; }//OPERATION_LOGIN_ID操作者ID
        public string CLIENT_ID { get; set; }//CLIENT_ID所在的客户ID
        public string STATION_ID { get; set; }//STATION_ID工站ID；
        public string SCHEME_ID { get; set; }//SCHEME_ID方案ID
        public string LINE { get; set; }//LINE当前线体
        public string SFC { get; set; }//输入的SFC


    }
}
