/*
 * Static wrappers for three label requests: list a station's labels, fetch a label's details by
 * name, and fetch a label's content by ID. Each method checks its four inputs and fills the
 * matching request object with login, client and the key. It then passes that object, the URL and
 * the interface name to JSON.MesHttpInterface.Get and returns the typed response it gives. A blank
 * input, or an exception from the call, comes back as a response with RESULT set to FAIL and a
 * MESSAGE, while CODE is left unset.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using System.Windows.Forms;




namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class_New
    {
        /// <summary>
        /// 获取标签列表
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strStationID"></param>
        /// <returns></returns>
        public static JSON.RET.GetStationLabelNames GetStationLabelNames(string strURL, string strLoginID, string strClientID, string strStationID)
        {
            // 传入参数不能为空
            if (string.IsNullOrWhiteSpace(strURL) ||
                    string.IsNullOrWhiteSpace(strLoginID) ||
                    string.IsNullOrWhiteSpace(strClientID) ||
                    string.IsNullOrWhiteSpace(strStationID))
            {
                // Null, empty and whitespace-only values all land here, for example a station ID
                // of "  ", and no request is sent.
                JSON.RET.GetStationLabelNames ret1 = new JSON.RET.GetStationLabelNames();

                ret1.RESULT = "FAIL";
                ret1.MESSAGE = "GetStationLabelNames接口中，URL地址、登录标识、客户ID、工站ID是必输项";

                return ret1;
            }

            JSON.ARG.GetStationLabelNames obj = new JSON.ARG.GetStationLabelNames();

            obj.LOGIN_ID = strLoginID;  // 登录人账号
            obj.CLIENT_ID = strClientID;// 当前用户所在的客户ID
            obj.STATION_ID = strStationID;// 工站ID

            try
            {
                JSON.RET.GetStationLabelNames ret = new JSON.RET.GetStationLabelNames();
                // The type arguments choose the request and response types, and the string names
                // the interface being called.
                ret = JSON.MesHttpInterface.Get<JSON.ARG.GetStationLabelNames, JSON.RET.GetStationLabelNames>(obj, strURL, "GetStationLabelNames");
                return ret;
            }
            catch (Exception ee)
            {
                // Any exception from the call becomes a FAIL response carrying its message, so
                // callers check RESULT instead of catching exceptions.
                JSON.RET.GetStationLabelNames ret = new JSON.RET.GetStationLabelNames();

                ret.RESULT = "FAIL";
                ret.MESSAGE = ee.Message;

                return ret;
            }

        }

        /// <summary>
        /// 根据标签名称获取详情
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strLabelName"></param>
        /// <returns></returns>
        public static JSON.RET.GetLabelInfo GetLabelInfo(string strURL, string strLoginID, string strClientID, string strLabelName)
        {
            // 传入参数不能为空
            if (string.IsNullOrWhiteSpace(strURL) ||
                    string.IsNullOrWhiteSpace(strLoginID) ||
                    string.IsNullOrWhiteSpace(strClientID) ||
                    string.IsNullOrWhiteSpace(strLabelName))
            {
                // This is the same guard as in GetStationLabelNames, with the label name as the
                // fourth required input.
                JSON.RET.GetLabelInfo ret1 = new JSON.RET.GetLabelInfo();

                ret1.RESULT = "FAIL";
                ret1.MESSAGE = "GetLabelInfo接口中，URL地址、登录标识、客户ID、标签名称是必输项";

                return ret1;
            }

            JSON.ARG.GetLabelInfo obj = new JSON.ARG.GetLabelInfo();

            obj.LOGIN_ID = strLoginID;  // 登录人账号
            obj.CLIENT_ID = strClientID;// 当前用户所在的客户ID
            // The name is sent as given. A value with surrounding spaces, such as " A ", passes
            // the guard and is not trimmed.
            obj.LABEL_NAME = strLabelName;// 标签名称

            try
            {
                JSON.RET.GetLabelInfo ret = new JSON.RET.GetLabelInfo();
                ret = JSON.MesHttpInterface.Get<JSON.ARG.GetLabelInfo, JSON.RET.GetLabelInfo>(obj, strURL, "GetLabelInfo");
                return ret;
            }
            catch (Exception ee)
            {
                // CODE stays null here and in the guard branch, so only RESULT and MESSAGE tell
                // the caller what went wrong.
                JSON.RET.GetLabelInfo ret = new JSON.RET.GetLabelInfo();

                ret.RESULT = "FAIL";
                ret.MESSAGE = ee.Message;

                return ret;
            }

        }

        /// <summary>
        /// 获取标签内容
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strLabelID"></param>
        /// <returns></returns>
        public static JSON.RET.GetLabelData GetLabelData(string strURL, string strLoginID, string strClientID, string strLabelID)
        {
            // 传入参数不能为空
            if (string.IsNullOrWhiteSpace(strURL) ||
                    string.IsNullOrWhiteSpace(strLoginID) ||
                    string.IsNullOrWhiteSpace(strClientID) ||
                    string.IsNullOrWhiteSpace(strLabelID))
            {
                // A blank label ID is rejected the same way, and nothing checks the format of the
                // ID.
                JSON.RET.GetLabelData ret1 = new JSON.RET.GetLabelData();

                ret1.RESULT = "FAIL";
                ret1.MESSAGE = "GetLabelData接口中，URL地址、登录标识、客户ID、标签ID是必输项";

                return ret1;
            }

            JSON.ARG.GetLabelData obj = new JSON.ARG.GetLabelData();

            obj.LOGIN_ID = strLoginID;  // 登录人账号
            obj.CLIENT_ID = strClientID;// 当前用户所在的客户ID
            obj.LABEL_ID = strLabelID;// 标签ID

            try
            {
                JSON.RET.GetLabelData ret = new JSON.RET.GetLabelData();
                // The method returns whatever the call gives, which may itself report FAIL, and
                // does not inspect RESULT.
                ret = JSON.MesHttpInterface.Get<JSON.ARG.GetLabelData, JSON.RET.GetLabelData>(obj, strURL, "GetLabelData");
                return ret;
            }
            catch (Exception ee)
            {
                JSON.RET.GetLabelData ret = new JSON.RET.GetLabelData();

                // The exception message becomes MESSAGE verbatim, without the interface name that
                // the guard message includes.
                ret.RESULT = "FAIL";
                ret.MESSAGE = ee.Message;

                return ret;
            }

        }

    }
}
