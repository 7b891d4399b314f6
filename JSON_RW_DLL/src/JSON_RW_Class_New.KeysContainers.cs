/*
 * Holds static wrappers that all follow one path: check the caller's arguments, copy them into a
 * request object from the imported argument types, and hand that object to MesHttpInterface.Get
 * with the URL and an operation name, returning its typed result unchanged. A failure never
 * reaches the caller as an exception from that call. A missing argument, or any exception thrown
 * inside the try block, becomes a response of the matching RET type with RESULT set to "FAIL" and
 * MESSAGE holding the reason. No state is shared between the methods and none calls another, so
 * this code enforces no order between, for example, creating, opening and closing a container.
 * Most wrappers take the operation name from their own method name by reflection; a few pass a
 * literal string instead.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using JSON_RW_DLL.JSON.ARG;
using JSON_RW_DLL.JSON;
using RET = JSON_RW_DLL.JSON.RET;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class_New
    {
        /// <summary>
        /// 接口：RemoveSfcKey
        /// </summary>
        public static RET.RemoveSfcKey RemoveSfcKey(string strURL, string strLoginID, string strClientID,
                                                    string strSFC, string strStation, string strDataName)
        {
            // IsNullOrWhiteSpace treats null, "" and "   " alike, and the || chain stops at the
            // first blank value. For example, strSFC = " " returns FAIL here, with no request
            // built and no call made. strStation and strDataName are not checked and may be null
            // or blank.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                // The failure result is built locally and only RESULT and MESSAGE are set on it,
                // so callers should read MESSAGE rather than other fields when RESULT is "FAIL".
                return new RET.RemoveSfcKey() { RESULT = "FAIL", MESSAGE = "RemoveSfcKey接口中，URL地址、登录标识、客户ID、SFC是必输项" };
            }
            // The request is filled outside the try block, so only exceptions raised by the call
            // below are turned into a FAIL result.
            RemoveSfcKey cls_RemoveSfcKey = new RemoveSfcKey()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                STATION = strStation,
                DATA_NAME = strDataName
            };
            try
            {
                // MethodBase.GetCurrentMethod().Name yields "RemoveSfcKey" at run time, so the
                // operation name passed tracks this method's own name; renaming the method changes
                // the name handed to Get.
                return MesHttpInterface.Get<RemoveSfcKey, RET.RemoveSfcKey>(cls_RemoveSfcKey, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                // Any exception type is reduced to its Message text; the exception type and stack
                // trace are dropped, so the caller sees only a string.
                return new RET.RemoveSfcKey() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：FindAccessoriesByIng
        /// </summary>
        public static RET.FindAccessoriesByIng FindAccessoriesByIng(string strURL, string strLoginID, string strClientID,
                                                                    string strSFC, string strShoporder, string strStation)
        {
            // The same four values are required as in RemoveSfcKey; strShoporder and strStation
            // are optional and go into the request even when null or blank.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new RET.FindAccessoriesByIng() { RESULT = "FAIL", MESSAGE = "FindAccessoriesByIng接口中，URL地址、登录标识、客户ID、SFC是必输项" };
            }
            // strShoporder lands in SHOPORDER and strStation in STATION, so these property names
            // are what the request carries, not the parameter names.
            FindAccessoriesByIng cls_FindAccessoriesByIng = new FindAccessoriesByIng()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                SHOPORDER = strShoporder,
                STATION = strStation
            };
            try
            {
                // Reflection resolves the operation name to "FindAccessoriesByIng", matching the
                // response type named in the call.
                return MesHttpInterface.Get<FindAccessoriesByIng, RET.FindAccessoriesByIng>(cls_FindAccessoriesByIng, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                // As in every wrapper here, a thrown exception comes back as a normal FAIL result,
                // so callers test RESULT instead of catching.
                return new RET.FindAccessoriesByIng() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：GetSfcKeyBySfc
        /// </summary>
        public static RET.GetSfcKeyBySfc GetSfcKeyBySfc(string strURL, string strLoginID, string strClientID, string strSFC)
        {
            // Only the four identifying values exist here and all four are required. For example,
            // strClientID = "" fails the third test and returns FAIL before any call.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new RET.GetSfcKeyBySfc() { RESULT = "FAIL", MESSAGE = "GetSfcKeyBySfc接口中，URL地址、登录标识、客户ID、SFC是必输项" };
            }
            // The request carries only login, client and SFC, so the lookup depends on the SFC
            // alone.
            GetSfcKeyBySfc cls_GetSfcKeyBySfc = new GetSfcKeyBySfc()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC
            };
            try
            {
                // The operation name passed is "GetSfcKeyBySfc", taken from this method's name at
                // run time.
                return MesHttpInterface.Get<GetSfcKeyBySfc, RET.GetSfcKeyBySfc>(cls_GetSfcKeyBySfc, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.GetSfcKeyBySfc() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：GetSfcKeyByValue
        /// </summary>
        public static RET.GetSfcKeyByValue GetSfcKeyByValue(string strURL, string strLoginID, string strClientID, string strKeyValue)
        {
            // The fourth required value is the key value rather than an SFC. For example,
            // strKeyValue = null fails that test and returns FAIL without a call.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strKeyValue))
            {
                return new RET.GetSfcKeyByValue() { RESULT = "FAIL", MESSAGE = "GetSfcKeyByValue接口中，URL地址、登录标识、客户ID、strKeyValue是必输项" };
            }
            // The key value goes into KEY_VALUE; no SFC is set, because this lookup works in the
            // reverse direction to GetSfcKeyBySfc.
            GetSfcKeyByValue cls_GetSfcKeyByValue = new GetSfcKeyByValue()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                KEY_VALUE = strKeyValue
            };
            try
            {
                // Reflection supplies "GetSfcKeyByValue" as the operation name.
                return MesHttpInterface.Get<GetSfcKeyByValue, RET.GetSfcKeyByValue>(cls_GetSfcKeyByValue, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.GetSfcKeyByValue() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：ReplaceSfcSubKey
        /// </summary>
        public static RET.ReplaceSfcSubKey ReplaceSfcSubKey(string strURL, string strLoginID, string strClientID,
                                                            string strSFC, string strOldValue, string strNewValue,
                                                            string strNewBydpn)
        {
            // Among the replacement arguments only SFC is required. strOldValue, strNewValue and
            // strNewBydpn are forwarded even when null or blank, so the caller must supply
            // meaningful values.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new RET.ReplaceSfcSubKey() { RESULT = "FAIL", MESSAGE = "ReplaceSfcSubKey接口中，URL地址、登录标识、客户ID、SFC是必输项" };
            }
            // The old value, new value and strNewBydpn go into OLD_VALUE, NEW_VALUE and NEW_BYDPN
            // in one request, so the swap is described by a single call.
            ReplaceSfcSubKey cls_ReplaceSfcSubKey = new ReplaceSfcSubKey()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                OLD_VALUE = strOldValue,
                NEW_VALUE = strNewValue,
                NEW_BYDPN = strNewBydpn
            };
            try
            {
                // The operation name passed is "ReplaceSfcSubKey", from reflection.
                return MesHttpInterface.Get<ReplaceSfcSubKey, RET.ReplaceSfcSubKey>(cls_ReplaceSfcSubKey, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.ReplaceSfcSubKey() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：GetKeypartConfig
        /// </summary>
        public static RET.GetKeypartConfig GetKeypartConfig(string strURL, string strLoginID, string strClientID,
                                                            string strSFC, string strShoporder, string strStationID,
                                                            string strStationName, string strKeyConfigID)
        {
            // Five values are required here, including the shop order, which most other SFC
            // wrappers leave optional.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC) || string.IsNullOrWhiteSpace(strShoporder))
            {
                return new RET.GetKeypartConfig() { RESULT = "FAIL", MESSAGE = "GetKeypartConfig接口中，URL地址、登录标识、客户ID、SFC、工单是必输项" };
            }
            // The && means this fails only when both are blank. For example, strStationID = ""
            // with strStationName = "ST01" passes, while both null returns FAIL. strKeyConfigID is
            // never required.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new RET.GetKeypartConfig() { RESULT = "FAIL", MESSAGE = "GetKeypartConfig接口中，工站ID和工站名称至少需要一个" };
            }
            // Both station fields are copied as given, so when one is blank it still goes into the
            // request next to the other.
            GetKeypartConfig cls_GetKeypartConfig = new GetKeypartConfig()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                SHOPORDER = strShoporder,
                STATION_ID = strStationID,
                STATION_NAME = strStationName,
                KEY_CONFIG_ID = strKeyConfigID
            };
            try
            {
                // Reflection gives "GetKeypartConfig" as the operation name.
                return MesHttpInterface.Get<GetKeypartConfig, RET.GetKeypartConfig>(cls_GetKeypartConfig, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.GetKeypartConfig() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：GetSfcBySfcKey
        /// </summary>
        public static RET.GetSfcBySfcKey GetSfcBySfcKey(string strURL, string strLoginID, string strClientID, string strName, string strValue)
        {
            // No argument check runs in this method. Null or blank values, the URL included, go
            // straight into the request and the call, and any exception that raises is caught
            // below and returned as a FAIL result.
            GetSfcBySfcKey cls_GetSfcBySfcKey = new GetSfcBySfcKey()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                NAME= strName,
                VALUE= strValue
            };
            try
            {
                // The operation name passed is "GetSfcBySfcKey"; NAME and VALUE carry the key pair
                // being searched for.
                return MesHttpInterface.Get<GetSfcBySfcKey, RET.GetSfcBySfcKey>(cls_GetSfcBySfcKey, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.GetSfcBySfcKey() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：TestDataCollect
        /// </summary>
        public static RET.TestDataCollect TestDataCollect(string strURL, string strLoginID, string strClientID, string strTestStation,
                                                          string strProjectName, string strTdsName, string strOrderNo, string strStationID,
                                                          string strSN, string strShoporder, string strProductName, string strLine,
                                                          string strFixtureNo, string strVersion, string strStartTime, string strSwVersion,
                                                          string strHwVersion, string strTestResult, string strFailItem,
                                                          string strFailValue, string strErrorCode, string strElapseTime,
                                                          string strTestCount, Dictionary<string, string> dictTestData)
        {
            // The test station name is required here; SN, order number, result and the rest of the
            // test fields are optional at this level.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strTestStation))
            {
                return new RET.TestDataCollect() { RESULT = "FAIL", MESSAGE = "TestDataCollect接口中，URL地址、登录标识、客户ID、测试工站名称是必输项" };
            }
            // At least one of project name and TDS name must be non-blank. For example,
            // strProjectName = null with strTdsName = "T1" passes, while both blank returns FAIL.
            if (string.IsNullOrWhiteSpace(strProjectName) && string.IsNullOrWhiteSpace(strTdsName))
            {
                return new RET.TestDataCollect() { RESULT = "FAIL", MESSAGE = "TestDataCollect接口中，项目名称和数据采集库名称至少有一项" };
            }
            // Several parameters land under different property names: strShoporder goes to
            // SHOPORDER_NO, strLine to LINE_NO and strStartTime to STARTIME. Check these mappings
            // when adding fields.
            TestDataCollect cls_TestDataCollect = new TestDataCollect
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                TEST_STATION = strTestStation,
                PROJECT_NAME = strProjectName,
                TDS_NAME = strTdsName,
                ORDER_NO = strOrderNo,
                STATION_ID = strStationID,
                SN = strSN,
                SHOPORDER_NO = strShoporder,
                PRODUCT_NAME = strProductName,
                LINE_NO = strLine,
                FIXTURE_NO = strFixtureNo,
                VERSION = strVersion,
                STARTIME = strStartTime,
                SW_VERSION = strSwVersion,
                HW_VERSION = strHwVersion,
                TEST_RESULT = strTestResult,
                FAIL_ITEM = strFailItem,
                FAIL_VALUE = strFailValue,
                ERROR_CODE = strErrorCode,
                ELAPSE_TIME = strElapseTime,
                TEST_COUNT = strTestCount,
                TEST_DATA_LIST = dictTestData
            };
            try
            {
                // The operation name is the literal "TestDataCollect", not reflection, so renaming
                // this method leaves the name passed unchanged.
                return MesHttpInterface.Get<TestDataCollect, RET.TestDataCollect>(cls_TestDataCollect, strURL, "TestDataCollect");
            }
            catch (Exception ex)
            {
                // A failed call returns the same RET.TestDataCollect shape as the validation
                // failures above, so callers handle both cases alike.
                return new RET.TestDataCollect() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：TestDataCollect2MainChild
        /// </summary>
        public static RET.TestDataCollect2MainChild TestDataCollect2MainChild(string strURL, string strLoginID, string strClientID,
                                                                              string strProjectName, string strTestStation, string strTdsName,
                                                                              string strShoporder, string strProductName, string strLine,
                                                                              string strStationID, string strFixtureNo, string strVersion,
                                                                              string strStartTime, string strSwVersion, string strHwVersion,
                                                                              string strSN, string strTestResult, string strFailItem,
                                                                              string strFailValue, string strErrorCode, string strElapseTime,
                                                                              string strTestCount, string strText, 
                                                                              List<TestDataCollect2MainChild.TESTDATALIST> listTestData,
                                                                              string strContinue = "0")
        {
            // Unlike TestDataCollect, the project name is required on its own and the TDS name is
            // optional, so there is no either-or check here.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strProjectName) || string.IsNullOrWhiteSpace(strTestStation))
            {
                return new RET.TestDataCollect2MainChild() { RESULT = "FAIL", MESSAGE = "TestDataCollect2MainChild接口中，URL地址、登录标识、客户ID、项目名称、测试工站名称是必输项" };
            }
            // strContinue defaults to "0" when the caller omits it. strText fills TEXT, which the
            // TestDataCollect wrapper does not set, and the test data is a typed list rather than
            // a string dictionary.
            TestDataCollect2MainChild cls_TestDataCollect2MainChild = new TestDataCollect2MainChild
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                PROJECT_NAME = strProjectName,
                TEST_STATION = strTestStation,
                TDS_NAME = strTdsName,
                SHOPORDER_NO = strShoporder,
                PRODUCT_NAME = strProductName,
                LINE_NO = strLine,
                STATION_ID = strStationID,
                FIXTURE_NO = strFixtureNo,
                VERSION = strVersion,
                STARTIME = strStartTime,
                SW_VERSION = strSwVersion,
                HW_VERSION = strHwVersion,
                SN = strSN,
                TEST_RESULT = strTestResult,
                FAIL_ITEM = strFailItem,
                FAIL_VALUE = strFailValue,
                ERROR_CODE = strErrorCode,
                ELAPSE_TIME = strElapseTime,
                TEST_COUNT = strTestCount,
                TEXT = strText,
                TEST_DATA_LIST = listTestData,
                CONTINUE = strContinue
            };
            try
            {
                // The literal "TestDataCollect2MainChild" is passed as the operation name, so
                // renaming this method leaves it unchanged.
                return MesHttpInterface.Get<TestDataCollect2MainChild, RET.TestDataCollect2MainChild>(cls_TestDataCollect2MainChild, strURL, "TestDataCollect2MainChild");
            }
            catch (Exception ex)
            {
                // Exceptions from the call return here as a FAIL result carrying only the message
                // text.
                return new RET.TestDataCollect2MainChild() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：TestDataCollectUpdate
        /// </summary>
        public static RET.TestDataCollectUpdate TestDataCollectUpdate(string strURL, string strLoginID, string strClientID, List<string> strTestStation,
                                                                        string strProjectName, string strTdsName, string strOrderNo, string strStationID,
                                                                        string strSN, string strShoporder, string strProductName, string strLine,
                                                                        string strFixtureNo, string strVersion, string strStartTime, string strSwVersion,
                                                                        string strHwVersion, string strTestResult, string strFailItem,
                                                                        string strFailValue, string strErrorCode, string strElapseTime,
                                                                        string strTestCount, Dictionary<string, string> listTestData)
        {
            // Only the URL, login and client ID are checked. The station list, SN and all test
            // fields may be null or empty and are forwarded as given.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID))
            {
                return new RET.TestDataCollectUpdate() { RESULT = "FAIL", MESSAGE = "TestDataCollectUpdate接口中，URL地址、登录标识、客户ID是必输项" };
            }
            // TEST_STATION receives a List<string> here, while TestDataCollect passes a single
            // string, so callers of the two wrappers build station input differently.
            TestDataCollectUpdate cls_TestDataCollectUpdate = new TestDataCollectUpdate
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                TEST_STATION = strTestStation,
                PROJECT_NAME = strProjectName,
                TDS_NAME = strTdsName,
                STATION_ID = strStationID,
                SN = strSN,
                SHOPORDER_NO = strShoporder,
                PRODUCT_NAME = strProductName,
                LINE_NO = strLine,
                FIXTURE_NO = strFixtureNo,
                VERSION = strVersion,
                STARTIME = strStartTime,
                SW_VERSION = strSwVersion,
                HW_VERSION = strHwVersion,
                TEST_RESULT = strTestResult,
                FAIL_ITEM = strFailItem,
                FAIL_VALUE = strFailValue,
                ERROR_CODE = strErrorCode,
                ELAPSE_TIME = strElapseTime,
                TEST_COUNT = strTestCount,
                TEST_DATA_LIST = listTestData
            };
            try
            {
                // The literal "TestDataCollectUpdate" is the operation name, fixed regardless of
                // this method's name.
                return MesHttpInterface.Get<TestDataCollectUpdate, RET.TestDataCollectUpdate>(cls_TestDataCollectUpdate, strURL, "TestDataCollectUpdate");
            }
            catch (Exception ex)
            {
                return new RET.TestDataCollectUpdate() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：SPILockDataCollect
        /// </summary>
        public static RET.SPIDataLog SPILockDataCollect(string strURL, string strLoginID, string strClientID,
                                            string strLine, string strTestStation)
        {
            // The line is required and the test station is optional.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strLine))
            {
                return new RET.SPIDataLog() { RESULT = "FAIL", MESSAGE = "SPILockDataCollect接口中，URL地址、登录标识、客户ID、LINE是必输项" };
            }
            // The request and response types are the SPIDataLog pair, not types named after this
            // method.
            SPIDataLog cls_SPIDataLog = new SPIDataLog()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                LINE = strLine,
                TEST_STATION=strTestStation
            };
            try
            {
                // The operation name passed is the literal "AddSpiLockCount", which differs from
                // this method's name, so searching for "SPILockDataCollect" will not find the name
                // handed to Get.
                return MesHttpInterface.Get<SPIDataLog, RET.SPIDataLog>(cls_SPIDataLog, strURL, "AddSpiLockCount");
            }
            catch (Exception ex)
            {
                // The failure result uses RET.SPIDataLog, the same type the call returns on
                // success.
                return new RET.SPIDataLog() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：AddEquipmentInfoKeyList
        /// </summary>
        public static RET.AddEquipmentInfoKeyList AddEquipmentInfoKeyList(string strURL, string strLoginID, string strClientID,
                                                            string strEquNo, string strEquType, string strSN, string strLine,
                                                            string strOperateName, string strOperateTime, List<AddEquipmentInfoKeyList.Key> listKey)
        {
            // listKey == null is tested before listKey.Count, and || short-circuits, so a null
            // list returns FAIL instead of throwing. An empty list (Count 0) also returns FAIL.
            // SN, line, operator name and operate time are optional.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strEquNo) ||
                string.IsNullOrWhiteSpace(strEquType) || listKey == null || listKey.Count == 0)
            {
                return new RET.AddEquipmentInfoKeyList() { RESULT = "FAIL", MESSAGE = "AddEquipmentInfoKeyList接口中，URL地址、登录标识、客户ID、设备编号、设备类型、键值对列表是必输项" };
            }
            // The key list goes into KEY_LIST as given. Its entries are not inspected, so a list
            // holding null or blank keys still passes the check above.
            AddEquipmentInfoKeyList cls_AddEquipmentInfoKeyList = new AddEquipmentInfoKeyList()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                EQU_NO = strEquNo,
                EQU_TYPE = strEquType,
                SN = strSN,
                LINE = strLine,
                OPERATE_NAME = strOperateName,
                OPERATE_TIME = strOperateTime,
                KEY_LIST = listKey
            };
            try
            {
                // Reflection gives "AddEquipmentInfoKeyList" as the operation name.
                return MesHttpInterface.Get<AddEquipmentInfoKeyList, RET.AddEquipmentInfoKeyList>(cls_AddEquipmentInfoKeyList, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.AddEquipmentInfoKeyList() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：GetContainerType
        /// </summary>
        public static RET.GetContainerType GetContainerType(string strURL, string strLoginID, string strClientID,
                                                            string strCtTypeID, string strCtTypeName, string strCtNo, string strProjectID, string strProductID)
        {
            // Only the connection and identity values are required at this first stage; the
            // container identifiers are checked next.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID))
            {
                return new RET.GetContainerType() { RESULT = "FAIL", MESSAGE = "GetContainerType接口中，URL地址、登录标识、客户ID为必输项" };
            }
            // This fails only when all three identifiers are blank, so any one of type ID, type
            // name or container number is enough. For example, only strCtNo = "C1" passes. Project
            // and product IDs are never required.
            if (string.IsNullOrWhiteSpace(strCtTypeID) && string.IsNullOrWhiteSpace(strCtTypeName) &&
                string.IsNullOrWhiteSpace(strCtNo))
            {
                return new RET.GetContainerType() { RESULT = "FAIL", MESSAGE = "GetContainerType接口中，容器类型ID、strCtTypeName容器编号至少必输一个" };
            }
            // All five lookup values are copied even when blank, so a request may carry several
            // identifiers at once.
            GetContainerType cls_GetContainerType = new GetContainerType()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                CT_TYPE_ID = strCtTypeID,
                CT_TYPE_NAME = strCtTypeName,
                CT_NO = strCtNo,
                PROJECT_ID = strProjectID,
                PRODUCT_ID = strProductID
            };
            try
            {
                // The operation name passed is "GetContainerType", from reflection.
                return MesHttpInterface.Get<GetContainerType, RET.GetContainerType>(cls_GetContainerType, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.GetContainerType() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：GetContainers
        /// </summary>
        public static RET.GetContainers GetContainers(string strURL, string strLoginID,
                                                        string strClientID, string strCtTypeID, string strShoporder)
        {
            // Both the container type ID and the shop order are required to list containers; a
            // blank value in either returns FAIL.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strCtTypeID) ||
                string.IsNullOrWhiteSpace(strShoporder))
            {
                return new RET.GetContainers() { RESULT = "FAIL", MESSAGE = "GetContainers接口中，URL地址、登录标识、客户ID、容器类型ID、工单为必输项" };
            }
            GetContainers cls_GetContainers = new GetContainers()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                CT_TYPE_ID = strCtTypeID,
                SHOPORDER = strShoporder
            };
            try
            {
                // Reflection supplies "GetContainers" as the operation name.
                return MesHttpInterface.Get<GetContainers, RET.GetContainers>(cls_GetContainers, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.GetContainers() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：GetContainerData
        /// </summary>
        public static RET.GetContainerData GetContainerData(string strURL, string strLoginID, string strClientID, string strCtNo)
        {
            // The container number is the only lookup key and is required.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) ||
                string.IsNullOrWhiteSpace(strCtNo))
            {
                return new RET.GetContainerData() { RESULT = "FAIL", MESSAGE = "GetContainerData接口中，URL地址、登录标识、客户ID、容器编号为必输项" };
            }
            GetContainerData cls_GetContainerData = new GetContainerData()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                CT_NO = strCtNo
            };
            try
            {
                // The operation name passed is "GetContainerData", from this method's name.
                return MesHttpInterface.Get<GetContainerData, RET.GetContainerData>(cls_GetContainerData, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.GetContainerData() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：CreateContainer
        /// </summary>
        public static RET.CreateContainer CreateContainer(string strURL, string strLoginID,
                                                    string strClientID, string strCtNo, string strCtTypeID,
                                                    string strShoporder)
        {
            // The shop order is optional here, while GetContainers requires it; the container
            // number and type ID are both required.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strCtNo) ||
                string.IsNullOrWhiteSpace(strCtTypeID))
            {
                return new RET.CreateContainer() { RESULT = "FAIL", MESSAGE = "CreateContainer接口中，URL地址、登录标识、客户ID、容器编号、容器类型ID为必输项" };
            }
            CreateContainer cls_CreateContainer = new CreateContainer()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                CT_NO = strCtNo,
                CT_TYPE_ID = strCtTypeID,
                SHOPORDER = strShoporder
            };
            try
            {
                // Reflection supplies "CreateContainer" as the operation name.
                return MesHttpInterface.Get<CreateContainer, RET.CreateContainer>(cls_CreateContainer, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.CreateContainer() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：OpenContainer
        /// </summary>
        public static RET.OpenContainer OpenContainer(string strURL, string strLoginID,
                                                    string strClientID, string strCtNo, string strNeedSerialize,
                                                    string strSerializeSfcState)
        {
            // strNeedSerialize and strSerializeSfcState are plain strings forwarded without any
            // check of their content, so any text, null included, reaches the request.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strCtNo))
            {
                return new RET.OpenContainer() { RESULT = "FAIL", MESSAGE = "OpenContainer接口中，URL地址、登录标识、客户ID、容器编号为必输项" };
            }
            OpenContainer cls_OpenContainer = new OpenContainer()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                CT_NO = strCtNo,
                NEED_SERIALIZE = strNeedSerialize,
                SERIALIZE_SFC_STATE = strSerializeSfcState
            };
            try
            {
                // The operation name passed is "OpenContainer", from reflection.
                return MesHttpInterface.Get<OpenContainer, RET.OpenContainer>(cls_OpenContainer, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.OpenContainer() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：CloseContainer
        /// </summary>
        public static RET.CloseContainer CloseContainer(string strURL, string strLoginID,
                                                        string strClientID, string strCtNo, string strNeedSerialize,
                                                        string strSerializeSfcState, string strSalesBillID)
        {
            // The same required set as OpenContainer; the extra strSalesBillID is optional and
            // forwarded as given.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strCtNo))
            {
                return new RET.CloseContainer() { RESULT = "FAIL", MESSAGE = "CloseContainer接口中，URL地址、登录标识、客户ID、容器编号为必输项" };
            }
            CloseContainer cls_CloseContainer = new CloseContainer()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                CT_NO = strCtNo,
                NEED_SERIALIZE = strNeedSerialize,
                SERIALIZE_SFC_STATE = strSerializeSfcState,
                SALES_BILL_ID = strSalesBillID
            };
            try
            {
                // Reflection gives "CloseContainer" as the operation name.
                return MesHttpInterface.Get<CloseContainer, RET.CloseContainer>(cls_CloseContainer, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                return new RET.CloseContainer() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 接口：SetContainerKey
        /// </summary>
        public static RET.SetContainerKey SetContainerKey(string strURL, string strLoginID,
                                                        string strClientID, string strCtNo, string strKeyName,
                                                        string strKeyValue, string strUnique, string strShoporder, string strStation)
        {
            // The key name is required here, while the key value is checked separately below so
            // that a blank value can still pass.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strCtNo) ||
                string.IsNullOrWhiteSpace(strKeyName) )
            {
                return new RET.SetContainerKey() { RESULT = "FAIL", MESSAGE = "SetContainerKey接口中，URL地址、登录标识、客户ID、容器编号、属性名称为必输项" };
            }
            // Only null is rejected. "" or "   " passes and is sent as the value, which the
            // failure message gives as the way to remove a value; using IsNullOrWhiteSpace here
            // would block that.
            if (strKeyValue == null)
            {
                return new RET.SetContainerKey() { RESULT = "FAIL", MESSAGE = "SetContainerKey接口中，属性值为必输项，删除属性值请输空字符串" };
            }
            // strUnique, strShoporder and strStation are optional and forwarded as given,
            // including null.
            SetContainerKey cls_SetContainerKey = new SetContainerKey()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                CT_NO = strCtNo,
                KEY_NAME = strKeyName,
                KEY_VALUE = strKeyValue,
                UNIQUE = strUnique,
                SHOPORDER = strShoporder,
                STATION = strStation
            };
            try
            {
                // The operation name passed is "SetContainerKey", from this method's name.
                return MesHttpInterface.Get<SetContainerKey, RET.SetContainerKey>(cls_SetContainerKey, strURL, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                // As in the other wrappers, any exception from the call ends here as a FAIL result
                // with the exception message.
                return new RET.SetContainerKey() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

    }
}
