/*
 * Wraps a set of remote scheduling, station, barcode and custom-data queries behind static methods
 * that each return a typed result object instead of throwing. Every method follows the same path:
 * it checks its required string inputs with string.IsNullOrWhiteSpace, copies the inputs into a
 * matching JSON.ARG request object, and passes that object, the caller's URL and an operation name
 * to MesHttpInterface.Get. The typed JSON.RET object that Get produces is returned unchanged. A
 * failed input check, or any exception raised inside the call, becomes a JSON.RET object whose
 * RESULT is "FAIL" and whose MESSAGE explains why. Callers must therefore check RESULT, not catch
 * exceptions. The methods share no state, so they can be called in any order.
 */
using JSON_RW_DLL.JSON;
using System;
using System.Windows.Forms;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class_New
    {
        /// <summary>
        /// 设置排产信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSchedulingID">排产ID</param>
        /// <returns></returns>
        public static JSON.RET.SetScheduling SetScheduling(string strURL, string strLoginID, string strClientID, string strSchedulingID)
        {
            // All four inputs are required, and a value that is only spaces fails as well: for
            // strLoginID = " ", IsNullOrWhiteSpace returns true and the method stops here. The ||
            // chain short-circuits, so checking ends at the first empty argument.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSchedulingID))
            {
                // Bad input is reported through the same result type as a remote failure, with
                // RESULT set to "FAIL". A caller can handle both cases in one place.
                return new JSON.RET.SetScheduling() { RESULT = "FAIL", MESSAGE = "SetScheduling接口中，URL地址、登录标识、客户ID、排产ID是必输项" };
            }
            else
            {
                // The arguments are copied one for one into the request object. The URL is not
                // part of it, because it is passed to Get separately as the endpoint.
                JSON.ARG.SetScheduling set = new JSON.ARG.SetScheduling() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SCHEDULING_ID = strSchedulingID };
                // Only the remote call sits inside the try. Input validation above it has already
                // returned, so a FAIL from the catch always comes from the call itself.
                try
                {
                    // The third argument is the operation name handed to MesHttpInterface.Get.
                    // Here it matches the method name and the ARG/RET type pair.
                    return MesHttpInterface.Get<JSON.ARG.SetScheduling, JSON.RET.SetScheduling>(set, strURL, "SetScheduling");
                }
                catch (Exception ep)
                {
                    // Any exception, whether from the network, deserialization or anything else in
                    // Get, is turned into a FAIL result that carries only ep.Message. The stack
                    // trace and exception type are discarded.
                    return new JSON.RET.SetScheduling { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 获取站点排产信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <returns></returns>
        public static JSON.RET.GetSchedulingStation GetSchedulingStation(string strURL, string strLoginID)
        {
            // This query needs only the URL and login ID. Unlike its neighbours, it takes no
            // client ID.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID))
            {
                // The message names exactly the two required fields, so it stays consistent with
                // the check above.
                return new JSON.RET.GetSchedulingStation() { RESULT = "FAIL", MESSAGE = "GetSchedulingStation接口中，URL地址、登录标识为必输项" };
            }
            else
            {
                // The request carries only LOGIN_ID. Any other fields on the ARG type are left at
                // their defaults.
                JSON.ARG.GetSchedulingStation get = new JSON.ARG.GetSchedulingStation() { LOGIN_ID = strLoginID };
                try
                {
                    // The ARG/RET pair for the station scheduling query is sent under the
                    // operation name "GetSchedulingStation".
                    return MesHttpInterface.Get<JSON.ARG.GetSchedulingStation, JSON.RET.GetSchedulingStation>(get, strURL, "GetSchedulingStation");
                }
                catch (Exception ep)
                {
                    // Errors are converted to FAIL here, so the caller never sees an exception
                    // from this method.
                    return new JSON.RET.GetSchedulingStation { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 根据站点ID获取站点信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetStationInfoByStationId GetStationInfoByStationId(string strURL, string strLoginID, string strClientID, string strStationID)
        {
            // The station ID is required in addition to URL, login and client. An empty or blank
            // station ID is rejected before any request is built.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strStationID))
            {
                // This is returned when any of the four values is null, empty or whitespace. The
                // check does not say which one was missing.
                return new JSON.RET.GetStationInfoByStationId() { RESULT = "FAIL", MESSAGE = "GetStationInfoByStationId接口中，URL地址、登录标识、客户ID、工站ID为必输项" };
            }
            else
            {
                // The station ID is sent as STATION_ID next to the login and client identifiers.
                JSON.ARG.GetStationInfoByStationId get = new JSON.ARG.GetStationInfoByStationId() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, STATION_ID = strStationID };
                try
                {
                    // The reply is deserialized into GetStationInfoByStationId by Get and returned
                    // as-is.
                    return MesHttpInterface.Get<JSON.ARG.GetStationInfoByStationId, JSON.RET.GetStationInfoByStationId>(get, strURL, "GetStationInfoByStationId");
                }
                catch (Exception ep)
                {
                    // A thrown exception yields a fresh result object whose only populated fields
                    // are RESULT and MESSAGE.
                    return new JSON.RET.GetStationInfoByStationId { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 根据站点ID获取相关站点信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetAboutStationByStationId GetAboutStationByStationId(string strURL, string strLoginID, string strClientID, string strStationID)
        {
            // The required set is the same as for GetStationInfoByStationId. The two differ only
            // in the request and result types and the operation name.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strStationID))
            {
                // This rejection mirrors the station-info check but names this operation in its
                // message.
                return new JSON.RET.GetAboutStationByStationId() { RESULT = "FAIL", MESSAGE = "GetAboutStationByStationId接口中，URL地址、登录标识、客户ID、工站ID为必输项" };
            }
            else
            {
                // The request shape matches the station-info request: login, client and
                // STATION_ID.
                JSON.ARG.GetAboutStationByStationId get = new JSON.ARG.GetAboutStationByStationId() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, STATION_ID = strStationID };
                try
                {
                    // The operation name "GetAboutStationByStationId" selects the related-stations
                    // query on the remote side.
                    return MesHttpInterface.Get<JSON.ARG.GetAboutStationByStationId, JSON.RET.GetAboutStationByStationId>(get, strURL, "GetAboutStationByStationId");
                }
                catch (Exception ep)
                {
                    // An exception from the related-stations call is reported as FAIL with its
                    // message text.
                    return new JSON.RET.GetAboutStationByStationId { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 根据工单获取上线工站列表
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strShoporder">工单</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetOnLineStationListByShoporder GetOnLineStationListByShoporder(string strURL, string strLoginID, string strClientID, string strShoporder)
        {
            // A work order (strShoporder) is mandatory here. Blank work orders are rejected rather
            // than sent.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strShoporder))
            {
                // This is returned without any network call when one of the four inputs is blank.
                return new JSON.RET.GetOnLineStationListByShoporder() { RESULT = "FAIL", MESSAGE = "GetOnLineStationListByShoporder接口中，URL地址、登录标识、客户ID、工单为必输项" };
            }
            else
            {
                // The work order is sent in the SHOPORDER field.
                JSON.ARG.GetOnLineStationListByShoporder get = new JSON.ARG.GetOnLineStationListByShoporder() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SHOPORDER = strShoporder };
                try
                {
                    // The response type holds whatever the remote side returns for the online
                    // station list of that work order.
                    return MesHttpInterface.Get<JSON.ARG.GetOnLineStationListByShoporder, JSON.RET.GetOnLineStationListByShoporder>(get, strURL, "GetOnLineStationListByShoporder");
                }
                catch (Exception ep)
                {
                    // On exception, no partial list is returned, only the FAIL status and message.
                    return new JSON.RET.GetOnLineStationListByShoporder { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 获取离线过站信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetOfflineStation GetOfflineStation(string strURL, string strLoginID, string strClientID)
        {
            // Only URL, login and client are needed. The offline station query takes no filter
            // arguments.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID))
            {
                // This rejection covers the three identifiers, which are the only inputs this
                // method accepts.
                return new JSON.RET.GetOfflineStation() { RESULT = "FAIL", MESSAGE = "GetOfflineStation接口中，URL地址、登录标识、客户ID为必输项" };
            }
            else
            {
                // The request contains just the two identifiers.
                JSON.ARG.GetOfflineStation get = new JSON.ARG.GetOfflineStation() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID };
                try
                {
                    // The request is sent under the operation name "GetOfflineStation".
                    return MesHttpInterface.Get<JSON.ARG.GetOfflineStation, JSON.RET.GetOfflineStation>(get, strURL, "GetOfflineStation");
                }
                catch (Exception ep)
                {
                    // A failure during the offline query is folded into the result object.
                    return new JSON.RET.GetOfflineStation { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 获取模组列表
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strType">模组类型</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetModuleList GetModuleList(string strURL, string strLoginID, string strClientID, string strType)
        {
            // strType is deliberately absent from the check. A null or blank module type is
            // accepted and forwarded.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID))
            {
                // Only the three identifiers are named as required, which matches the check above.
                return new JSON.RET.GetModuleList() { RESULT = "FAIL", MESSAGE = "GetModuleList接口中，URL地址、登录标识、客户ID为必输项" };
            }
            else
            {
                // TYPE receives strType unchanged, including null, so the remote side decides what
                // an empty type means.
                JSON.ARG.GetModuleList get = new JSON.ARG.GetModuleList() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, TYPE = strType };
                try
                {
                    // The module list result type is filled by Get from the reply.
                    return MesHttpInterface.Get<JSON.ARG.GetModuleList, JSON.RET.GetModuleList>(get, strURL, "GetModuleList");
                }
                catch (Exception ep)
                {
                    // An exception while fetching the module list becomes a FAIL result.
                    return new JSON.RET.GetModuleList { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 获取站点打印标签数据
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strLabelName">标签名称</param>
        /// <param name="strLabelRemark">标签描述</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetStationLabelData GetStationLabelData(string strURL, string strLoginID, string strClientID, string strStationID, string strLabelName, string strLabelRemark)
        {
            // Validation here has two stages: first the three identifiers, then the filter fields
            // below.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID))
            {
                // This is returned when one of URL, login or client is blank, before the filters
                // are looked at.
                return new JSON.RET.GetStationLabelData() { RESULT = "FAIL", MESSAGE = "GetStationLabelData接口中，URL地址、登录标识、客户ID为必输项" };
            }
            else if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strLabelName) && string.IsNullOrWhiteSpace(strLabelRemark))
            {
                // The three filters are joined with &&, so the call is refused only when all of
                // them are blank. With an empty station ID and strLabelName = "A", this branch is
                // skipped and the request goes out.
                return new JSON.RET.GetStationLabelData() { RESULT = "FAIL", MESSAGE = "GetStationLabelData接口中，工站ID、标签名称和标签描述至少需要一个" };
            }
            else
            {
                // Blank filters are forwarded exactly as given, null or whitespace included, next
                // to any filled one.
                JSON.ARG.GetStationLabelData get = new JSON.ARG.GetStationLabelData() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, STATION_ID = strStationID, LABEL_NAME = strLabelName, LABEL_REMARK = strLabelRemark };
                try
                {
                    // The label data request is sent under its own operation name.
                    return MesHttpInterface.Get<JSON.ARG.GetStationLabelData, JSON.RET.GetStationLabelData>(get, strURL, "GetStationLabelData");
                }
                catch (Exception ep)
                {
                    // Label lookup failures are reported through MESSAGE instead of being thrown.
                    return new JSON.RET.GetStationLabelData { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 获取站点检测配置信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strSFC">条码</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetStationCheckConfig GetStationCheckConfig(string strURL, string strLoginID, string strClientID, string strStationID, string strSFC)
        {
            // Five inputs are required, including the barcode strSFC. Both the station ID and the
            // barcode must be non-blank.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strStationID) || string.IsNullOrWhiteSpace(strSFC))
            {
                // The message lists all five required fields, matching the check.
                return new JSON.RET.GetStationCheckConfig() { RESULT = "FAIL", MESSAGE = "GetStationCheckConfig接口中，URL地址、登录标识、客户ID、工站ID、SFC是必输项" };
            }
            else
            {
                // The barcode goes into the SFC field next to STATION_ID.
                JSON.ARG.GetStationCheckConfig get = new JSON.ARG.GetStationCheckConfig() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, STATION_ID = strStationID, SFC = strSFC };
                try
                {
                    // The check configuration for that station and barcode is requested by
                    // operation name.
                    return MesHttpInterface.Get<JSON.ARG.GetStationCheckConfig, JSON.RET.GetStationCheckConfig>(get, strURL, "GetStationCheckConfig");
                }
                catch (Exception ep)
                {
                    // Exceptions from the check-config call are converted into a FAIL result.
                    return new JSON.RET.GetStationCheckConfig { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 根据工单、线别查找当前营运流程和上下站点信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strLine">线别</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetLoadByShoporderAndLine GetLoadByShoporderAndLine(string strURL, string strLoginID, string strClientID, string strShoporder, string strLine)
        {
            // Both the work order and the line (strLine) are mandatory here.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strShoporder) || string.IsNullOrWhiteSpace(strLine))
            {
                // This is returned when any of the five inputs is blank.
                return new JSON.RET.GetLoadByShoporderAndLine() { RESULT = "FAIL", MESSAGE = "GetLoadByShoporderAndLine接口中，URL地址、登录标识、客户ID、工单、线别为必输项" };
            }
            else
            {
                // The line is sent in LINE and the work order in SHOPORDER.
                JSON.ARG.GetLoadByShoporderAndLine get = new JSON.ARG.GetLoadByShoporderAndLine() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SHOPORDER = strShoporder, LINE = strLine };
                try
                {
                    // The operation name matches the method name, as in most of this file.
                    return MesHttpInterface.Get<JSON.ARG.GetLoadByShoporderAndLine, JSON.RET.GetLoadByShoporderAndLine>(get, strURL, "GetLoadByShoporderAndLine");
                }
                catch (Exception ep)
                {
                    // Any exception raised by Get for this query yields FAIL plus its message.
                    return new JSON.RET.GetLoadByShoporderAndLine { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 根据工单、工站名称查询站点信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strStation">工站名称</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetShoporderStationInfo GetShoporderStationInfo(string strURL, string strLoginID, string strClientID, string strShoporder, string strStation)
        {
            // strStation is a station name, not an ID, and is required together with the work
            // order.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strShoporder) || string.IsNullOrWhiteSpace(strStation))
            {
                // The rejection names the work order and station name among the required fields.
                return new JSON.RET.GetShoporderStationInfo() { RESULT = "FAIL", MESSAGE = "GetShoporderStationInfo接口中，URL地址、登录标识、客户ID、工单和工站名称为必输项" };
            }
            else
            {
                // The station name is sent in the STATION field, not STATION_ID.
                JSON.ARG.GetShoporderStationInfo get = new JSON.ARG.GetShoporderStationInfo() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SHOPORDER = strShoporder, STATION = strStation };
                try
                {
                    // The request is sent with the work order and station name already validated.
                    return MesHttpInterface.Get<JSON.ARG.GetShoporderStationInfo, JSON.RET.GetShoporderStationInfo>(get, strURL, "GetShoporderStationInfo");
                }
                catch (Exception ep)
                {
                    // Failures are returned as a result object, keeping this method exception-free
                    // for callers.
                    return new JSON.RET.GetShoporderStationInfo { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 根据新条码获取序列化信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strNewSFC">新条码</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetNewSfcSerialze GetNewSfcSerialze(string strURL, string strLoginID, string strClientID, string strNewSFC)
        {
            // The new barcode strNewSFC is the lookup key and must not be blank.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strNewSFC))
            {
                // The message names the field by its request name NEW_SFC.
                return new JSON.RET.GetNewSfcSerialze() { RESULT = "FAIL", MESSAGE = "GetNewSfcSerialze接口中，URL地址、登录标识、客户ID、NEW_SFC是必输项" };
            }
            else
            {
                // Only NEW_SFC distinguishes this request from the old-barcode variant below.
                JSON.ARG.GetNewSfcSerialze get = new JSON.ARG.GetNewSfcSerialze() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, NEW_SFC = strNewSFC };
                try
                {
                    // The operation name is spelled "GetNewSfcSerialze", the same spelling as the
                    // types.
                    return MesHttpInterface.Get<JSON.ARG.GetNewSfcSerialze, JSON.RET.GetNewSfcSerialze>(get, strURL, "GetNewSfcSerialze");
                }
                catch (Exception ep)
                {
                    // Exceptions during the lookup are reported through the result.
                    return new JSON.RET.GetNewSfcSerialze { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 根据旧条码获取序列化信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strOldSFC">旧条码</param>
        /// <returns>处理结果</returns>
        public static JSON.RET.GetOldSfcSerialze GetOldSfcSerialze(string strURL, string strLoginID, string strClientID, string strOldSFC)
        {
            // Mirrors the new-barcode lookup but keys on the old barcode strOldSFC.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strOldSFC))
            {
                // The message names OLD_SFC as the missing required field.
                return new JSON.RET.GetOldSfcSerialze() { RESULT = "FAIL", MESSAGE = "GetOldSfcSerialze接口中，URL地址、登录标识、客户ID、OLD_SFC是必输项" };
            }
            else
            {
                // The old barcode is sent in OLD_SFC.
                JSON.ARG.GetOldSfcSerialze get = new JSON.ARG.GetOldSfcSerialze() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, OLD_SFC = strOldSFC };
                try
                {
                    // The "GetOldSfcSerialze" operation name is used, matching the type names.
                    return MesHttpInterface.Get<JSON.ARG.GetOldSfcSerialze, JSON.RET.GetOldSfcSerialze>(get, strURL, "GetOldSfcSerialze");
                }
                catch (Exception ep)
                {
                    // Errors become a FAIL result exactly as in the new-barcode variant.
                    return new JSON.RET.GetOldSfcSerialze { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strSFC"></param>
        /// <returns></returns>
        public static JSON.RET.DeviceInfo DeviceInfo(string strURL, string strLoginID, string strClientID, string strSFC)
        {
            // The barcode is required together with the three common identifiers.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                // Blank input yields this FAIL result before any request is built.
                return new JSON.RET.DeviceInfo() { RESULT = "FAIL", MESSAGE = "DeviceInfo接口中，URL地址、登录标识、客户ID、SFC是必输项" };
            }
            else
            {
                // The request carries the barcode in SFC.
                JSON.ARG.DeviceInfo get = new JSON.ARG.DeviceInfo() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SFC = strSFC };
                try
                {
                    // Unlike the earlier methods, the operation name here carries a "migate."
                    // prefix and does not equal the method name. Changing either string changes
                    // which remote operation is invoked.
                    return MesHttpInterface.Get<JSON.ARG.DeviceInfo, JSON.RET.DeviceInfo>(get, strURL, "migate.DeviceInfo");
                }
                catch (Exception ep)
                {
                    // An exception from this prefixed call is handled the same way as elsewhere.
                    return new JSON.RET.DeviceInfo { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 上传条码
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strSFC"></param>
        /// <param name="strQrCode1"></param>
        /// <param name="strQrCode2"></param>
        /// <param name="strQrCode3"></param>
        /// <returns></returns>
        public static JSON.RET.QrCode QrCode(string strURL, string strLoginID, string strClientID, string strSFC, string strQrCode1, string strQrCode2, string strQrCode3)
        {
            // Only the barcode is checked among the data fields. The three QR code values may be
            // null or blank and are still sent.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                // The message lists SFC as required and says nothing about the QR codes, which
                // matches the check.
                return new JSON.RET.QrCode() { RESULT = "FAIL", MESSAGE = "QrCode接口中，URL地址、登录标识、客户ID、SFC是必输项" };
            }
            else
            {
                // QRCODE1 to QRCODE3 receive strQrCode1 to strQrCode3 in order. Swapping arguments
                // at a call site would swap them in the request.
                JSON.ARG.QrCode get = new JSON.ARG.QrCode() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SFC = strSFC, QRCODE1 = strQrCode1, QRCODE2 = strQrCode2, QRCODE3 = strQrCode3 };
                try
                {
                    // This call uses the "migate.QrCode" operation name.
                    return MesHttpInterface.Get<JSON.ARG.QrCode, JSON.RET.QrCode>(get, strURL, "migate.QrCode");
                }
                catch (Exception ep)
                {
                    // A failed upload is reported through MESSAGE, so the caller must inspect
                    // RESULT to know whether it succeeded.
                    return new JSON.RET.QrCode { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 设置密匙
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strSFC"></param>
        /// <returns></returns>
        public static JSON.RET.ProvoisionKey ProvoisionKey(string strURL, string strLoginID, string strClientID, string strSFC)
        {
            // The same four-field requirement as DeviceInfo: URL, login, client and barcode.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                // The message and type keep the method's own spelling, ProvoisionKey.
                return new JSON.RET.ProvoisionKey() { RESULT = "FAIL", MESSAGE = "ProvoisionKey接口中，URL地址、登录标识、客户ID、SFC是必输项" };
            }
            else
            {
                // Only the identifiers and the barcode are sent.
                JSON.ARG.ProvoisionKey get = new JSON.ARG.ProvoisionKey() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SFC = strSFC };
                try
                {
                    // The "migate." prefix is also used for this operation.
                    return MesHttpInterface.Get<JSON.ARG.ProvoisionKey, JSON.RET.ProvoisionKey>(get, strURL, "migate.ProvoisionKey");
                }
                catch (Exception ep)
                {
                    // Exceptions from the key call are returned as FAIL.
                    return new JSON.RET.ProvoisionKey { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 外部密匙
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strSFC"></param>
        /// <param name="strKeyType"></param>
        /// <returns></returns>
        public static JSON.RET.ExternalKey ExternalKey(string strURL, string strLoginID, string strClientID, string strSFC, string strKeyType)
        {
            // The key type strKeyType is required here, in addition to the barcode.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC) || string.IsNullOrWhiteSpace(strKeyType))
            {
                // This is returned when any of the five inputs, including KEYTYPE, is blank.
                return new JSON.RET.ExternalKey() { RESULT = "FAIL", MESSAGE = "ExternalKey接口中，URL地址、登录标识、客户ID、SFC、KEYTYPE是必输项" };
            }
            else
            {
                // The key type goes into KEYTYPE next to SFC.
                JSON.ARG.ExternalKey get = new JSON.ARG.ExternalKey() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SFC = strSFC, KEYTYPE = strKeyType };
                try
                {
                    // This is the last of the "migate."-prefixed operations in this file.
                    return MesHttpInterface.Get<JSON.ARG.ExternalKey, JSON.RET.ExternalKey>(get, strURL, "migate.ExternalKey");
                }
                catch (Exception ep)
                {
                    // Failures surface only through RESULT and MESSAGE.
                    return new JSON.RET.ExternalKey { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 开工[合批继合批]
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strLine"></param>
        /// <param name="strStation"></param>
        /// <param name="strShoporder"></param>
        /// <param name="strSchedulingID"></param>
        /// <param name="strNSFC"></param>
        /// <param name="strOSFC"></param>
        /// <returns></returns>
        public static JSON.RET.SerializableStartCollectComplete SerializableStartCollectComplete(string strURL, string strLoginID, string strClientID, string strLine, string strStation, string strShoporder, string strSchedulingID, string[] strNSFC, string strOSFC)
        {
            // The broadest check in the file: seven strings must be non-blank, and the strNSFC
            // array must be non-null with at least one element. The array's elements are not
            // examined, so { "" } passes while an empty array fails.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strLine) || string.IsNullOrWhiteSpace(strStation) || string.IsNullOrWhiteSpace(strShoporder) || string.IsNullOrWhiteSpace(strSchedulingID) || strNSFC == null || strNSFC.Length == 0 || string.IsNullOrWhiteSpace(strOSFC))
            {
                // The message lists every required field, including both barcode fields NSFC and
                // OSFC.
                return new JSON.RET.SerializableStartCollectComplete() { RESULT = "FAIL", MESSAGE = "SerializableStartCollectComplete接口中，URL地址、登录标识、客户ID、LINE、STATION、SHOPORDER、SCHEDULING_ID、NSFC、OSFC是必输项" };
            }
            else
            {
                // The request is built with one property per line. NSFC receives the caller's
                // array itself.
                JSON.ARG.SerializableStartCollectComplete get = new JSON.ARG.SerializableStartCollectComplete()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    LINE = strLine,
                    STATION = strStation,
                    SHOPORDER = strShoporder,
                    SCHEDULING_ID = strSchedulingID,
                    NSFC = strNSFC,
                    OSFC = strOSFC
                };
                // The request is complete at this point, and only the remote call is guarded.
                try
                {
                    // The operation name matches the method and type name.
                    return MesHttpInterface.Get<JSON.ARG.SerializableStartCollectComplete, JSON.RET.SerializableStartCollectComplete>(get, strURL, "SerializableStartCollectComplete");
                }
                catch (Exception ep)
                {
                    // Any exception during the combined start/collect/complete call becomes a FAIL
                    // result.
                    return new JSON.RET.SerializableStartCollectComplete { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 条码过站动作次数
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strSFC"></param>
        /// <param name="strStationName"></param>
        /// <param name="strAction"></param>
        /// <returns></returns>
        public static JSON.RET.GetSfcLogActionCount GetSfcLogActionCount(string strURL, string strLoginID, string strClientID, string strSFC, string strStationName, string strAction)
        {
            // All six inputs are required: identifiers, barcode, station name and action.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC) || string.IsNullOrWhiteSpace(strStationName) || string.IsNullOrWhiteSpace(strAction))
            {
                // The message uses the request field names SFC, STATION_NAME and ACTION.
                return new JSON.RET.GetSfcLogActionCount() { RESULT = "FAIL", MESSAGE = "GetSfcLogActionCount接口中，URL地址、登录标识、客户ID、SFC、STATION_NAME、ACTION是必输项" };
            }
            else
            {
                // The station name is sent as STATION_NAME, and the action as ACTION.
                JSON.ARG.GetSfcLogActionCount get = new JSON.ARG.GetSfcLogActionCount() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SFC = strSFC, STATION_NAME = strStationName, ACTION = strAction };
                try
                {
                    // The reply type holds the count the remote side returns for that barcode,
                    // station and action.
                    return MesHttpInterface.Get<JSON.ARG.GetSfcLogActionCount, JSON.RET.GetSfcLogActionCount>(get, strURL, "GetSfcLogActionCount");
                }
                catch (Exception ep)
                {
                    // An exception yields FAIL, not a count, so a caller must not read a count
                    // from a FAIL result.
                    return new JSON.RET.GetSfcLogActionCount { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 站点跳转详细判断
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strSFC"></param>
        /// <param name="strStationName"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public static JSON.RET.StationJumpJudge StationJumpJudge(string strURL, string strLoginID, string strClientID, string strSFC, string strStationName, string strType)
        {
            // strStationName is required like the others, but the message below names it
            // TO_STATION, after the request field it fills.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC) || string.IsNullOrWhiteSpace(strStationName) || string.IsNullOrWhiteSpace(strType))
            {
                // This is returned when any of the six inputs is blank.
                return new JSON.RET.StationJumpJudge() { RESULT = "FAIL", MESSAGE = "StationJumpJudge接口中，URL地址、登录标识、客户ID、SFC、TO_STATION、TYPE是必输项" };
            }
            else
            {
                // strStationName fills TO_STATION here, unlike GetSfcLogActionCount, where the
                // same-named argument fills STATION_NAME.
                JSON.ARG.StationJumpJudge get = new JSON.ARG.StationJumpJudge() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SFC = strSFC, TO_STATION = strStationName, TYPE = strType };
                try
                {
                    // The jump judgement is requested under the "StationJumpJudge" operation name.
                    return MesHttpInterface.Get<JSON.ARG.StationJumpJudge, JSON.RET.StationJumpJudge>(get, strURL, "StationJumpJudge");
                }
                catch (Exception ep)
                {
                    // A failed judgement call is returned as FAIL with the exception message.
                    return new JSON.RET.StationJumpJudge { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 获取自定义数据
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strShoporder"></param>
        /// <param name="strProjectID"></param>
        /// <param name="strProductID"></param>
        /// <param name="strStationID"></param>
        /// <param name="strModuleID"></param>
        /// <param name="strContainerID"></param>
        /// <param name="strLine"></param>
        /// <returns></returns>
        public static JSON.RET.GetCustomData GetCustomData(string strURL, string strLoginID, string strClientID, string strShoporder, string strProjectID, string strProductID, string strStationID, string strModuleID, string strContainerID, string strLine = null)
        {
            // Only the three identifiers are checked. All six filter arguments and the optional
            // strLine may be blank, which allows a query with no filters at all.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID))
            {
                // The message names only the three identifiers as required.
                return new JSON.RET.GetCustomData() { RESULT = "FAIL", MESSAGE = "GetCustomData接口中，URL地址、登录标识、客户ID为必输项" };
            }
            else
            {
                // Every filter is forwarded unchanged. LINE is null when the caller omits strLine,
                // because of the parameter's default value.
                JSON.ARG.GetCustomData get = new JSON.ARG.GetCustomData() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SHOPORDER = strShoporder, PROJECT_ID = strProjectID, PRODUCT_ID = strProductID, STATION_ID = strStationID, MODULE_ID = strModuleID, CONTAINER_ID = strContainerID, LINE = strLine };
                try
                {
                    // The custom data query is sent with whichever filters were supplied.
                    return MesHttpInterface.Get<JSON.ARG.GetCustomData, JSON.RET.GetCustomData>(get, strURL, "GetCustomData");
                }
                catch (Exception ep)
                {
                    // An exception from the custom data query becomes a FAIL result.
                    return new JSON.RET.GetCustomData { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
        /// <summary>
        /// 根据工单获取自定义数据
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strShoporder"></param>
        /// <returns></returns>
        public static JSON.RET.GetCustomDataByShoporder GetCustomDataByShoporder(string strURL, string strLoginID, string strClientID, string strShoporder)
        {
            // This narrower variant requires the work order, unlike GetCustomData, where it is
            // optional.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strShoporder))
            {
                // Blank input yields this FAIL result and no request is sent.
                return new JSON.RET.GetCustomDataByShoporder() { RESULT = "FAIL", MESSAGE = "GetCustomDataByShoporder接口中，URL地址、登录标识、客户ID、工单号是必输项" };
            }
            else
            {
                // The only filter sent is SHOPORDER.
                JSON.ARG.GetCustomDataByShoporder get = new JSON.ARG.GetCustomDataByShoporder() { LOGIN_ID = strLoginID, CLIENT_ID = strClientID, SHOPORDER = strShoporder };
                try
                {
                    // The operation name "GetCustomDataByShoporder" separates this from the
                    // general GetCustomData call.
                    return MesHttpInterface.Get<JSON.ARG.GetCustomDataByShoporder, JSON.RET.GetCustomDataByShoporder>(get, strURL, "GetCustomDataByShoporder");
                }
                catch (Exception ep)
                {
                    // As in every method here, the exception's message is the only error detail
                    // passed back.
                    return new JSON.RET.GetCustomDataByShoporder { RESULT = "FAIL", MESSAGE = ep.Message };
                }
            }
        }
    }
}
