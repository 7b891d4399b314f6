using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// SJ_STATION is the previous station and CJ_STATION the current one. TYPE chooses whether the
    /// lookup is by line or by station.
    /// </summary>
    public class GetReadyQualityBatchNo
    {
        public string LOGIN_ID { get; set; }//INPUT_LOGIN  登录人
        public string CLIENT_ID { get; set; }//INPUT_CLIENT_ID  所在的客户ID
        public string SHOPORDER { get; set; }//INPUT_SHOPORDER  工单
        public string SJ_STATION { get; set; }//INPUT_SJ_STATION  上一工站
        public string CJ_STATION { get; set; }//INPUT_CJ_STATION  当前工站
        public string LINE { get; set; }//INPUT_LINE  线体
        public string TYPE { get; set; }//INPUT_TYPE  类型：线体、工站
    }
}
