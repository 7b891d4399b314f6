/*
 * Wraps a set of remote manufacturing-system operations: customer data lookup, number generation,
 * import and lookup, packaging print, and station start/complete/defect (NC) recording. Each
 * method is static, checks its required strings with IsNullOrWhiteSpace, and copies its parameters
 * into the matching JSON.ARG request object. It then calls JSON.MesHttpInterface.Get with that
 * request, the URL and an operation name equal to the method's own name, and returns the typed
 * JSON.RET result. Local validation failures and exceptions from Get are never thrown; they come
 * back as a result with RESULT "FAIL". The methods share no state, so they can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using JSON_RW_DLL.JSON;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class_New
    {
        #region 根据SFC获取客户信息
        /// <summary>
        /// 根据SFC获取客户信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">SFC</param>
        public static JSON.RET.GetCustomDataBySfc GetCustomDataBySfc
            (string strURL, string strLoginID, string strClientID, string strSFC)
        {
            //2、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strSFC))
            {
                // A value that is null, empty or only spaces (for example strSFC = "   ") returns
                // this FAIL result before any request object is built, so no remote call is made.
                return new JSON.RET.GetCustomDataBySfc()
                { RESULT = "FAIL", MESSAGE = "GetCustomDataBySfc接口中，URL地址、登录标识、客户ID、SFC是必输项" };
            }

            //3、设置发送内容
            JSON.ARG.GetCustomDataBySfc set = new JSON.ARG.GetCustomDataBySfc();
            // Only these three values go into the request body. strURL is passed separately to Get
            // as the target and is never put in the payload.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.SFC = strSFC;

            //4、调用webservice方法
            try
            {
                // The string "GetCustomDataBySfc" names the remote operation. The generic pair
                // fixes the request type to serialize and the result type to produce, so the ARG
                // and RET types must stay in step with this name.
                return JSON.MesHttpInterface.Get<JSON.ARG.GetCustomDataBySfc, JSON.RET.GetCustomDataBySfc>
                    (set, strURL, "GetCustomDataBySfc");
            }
            catch (Exception ex)
            {
                // Only exceptions raised inside the Get call are caught here. The caller gets a
                // FAIL result with the exception text in place of a thrown exception, which is
                // indistinguishable in shape from a server-side FAIL except for the message text.
                return new JSON.RET.GetCustomDataBySfc() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 生成号码
        /// <summary>
        /// 生成号码
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strNumberStore">号码库</param>
        /// <param name="strModel">型号</param>
        /// <param name="strNum">条数</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strProjectID">PLM机种ID</param>
        /// <param name="strProductID">生产机种ID</param>
        /// <param name="strShoporderID">工单ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strModuleID">机组ID</param>
        /// <param name="strCustomStatus">客户状态</param>
        public static JSON.RET.CreateNumbers CreateNumbers
            (string strURL, string strLoginID, string strClientID, string strNumberStore
            , string strModel, string strNum, string strShoporder, string strProjectID, string strProductID
            , string strShoporderID, string strStationID, string strModuleID, string strCustomStatus
            , List<JSON.ARG.CreateNumbers.VARLIST> listVar, string strRemark = null)
        {
            //1、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strNumberStore))
            {
                // Unlike the string-message methods, CreateNumbers reports local failures as a
                // one-element list holding a dictionary keyed "MESSAGE". Callers must read MESSAGE
                // as that list, not as plain text, both here and in the catch block below.
                Dictionary<string, object> dicRET1 = new Dictionary<string, object>();
                dicRET1.Add("MESSAGE", "CreateNumbers接口中，URL地址、登录标识、客户ID、号码库名称是必输项");
                List<Dictionary<string, object>> listRET1 = new List<Dictionary<string, object>>();
                listRET1.Add(dicRET1);
                return new JSON.RET.CreateNumbers() { RESULT = "FAIL", MESSAGE = listRET1 };
            }

            //2、设置发送内容
            JSON.ARG.CreateNumbers set = new JSON.ARG.CreateNumbers();
            // Only URL, login, client and number store are checked. Every field from MODEL onward
            // is copied as given, so null or blank values reach the server unchanged.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.NUMBER_STORE = strNumberStore;
            set.MODEL = strModel;
            // The count is carried as a string and is not parsed or range-checked here. For
            // example, "10", "0" or "abc" are all forwarded as-is.
            set.NUM = strNum;
            set.SHOPORDER = strShoporder;
            set.PROJECT_ID = strProjectID;
            set.PRODUCT_ID = strProductID;
            set.SHOPORDER_ID = strShoporderID;
            set.STATION_ID = strStationID;
            set.MODULE_ID = strModuleID;
            set.CUSTOM_STATUS = strCustomStatus;
            // The caller's list object is assigned directly, not copied. Null or an empty list is
            // accepted without a check.
            set.VAR = listVar;
            set.REMARK = strRemark;

            //3、调用webservice方法
            try
            {
                // Uses the operation name "CreateNumbers". The RET type decides how the reply is
                // shaped, including the list-style MESSAGE built in the failure paths.
                return JSON.MesHttpInterface.Get<JSON.ARG.CreateNumbers, JSON.RET.CreateNumbers>
                    (set, strURL, "CreateNumbers");
            }
            catch (Exception ex)
            {
                // The exception text is wrapped in the same list-of-one-dictionary shape as the
                // validation failure, so a caller can handle both failure sources with one code
                // path.
                Dictionary<string, object> dicRET2 = new Dictionary<string, object>();
                dicRET2.Add("MESSAGE", ex.Message);
                List<Dictionary<string, object>> listRET2 = new List<Dictionary<string, object>>();
                listRET2.Add(dicRET2);
                return new JSON.RET.CreateNumbers() { RESULT = "FAIL", MESSAGE = listRET2 };
            }
        }
        #endregion

        #region 根据SFC生成号码
        /// <summary>
        /// 根据SFC生成号码
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strNumberStore">号码库</param>
        /// <param name="strSFC">SFC</param>
        /// <param name="strModel">型号</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strProjectID">PLM机种ID</param>
        /// <param name="strProductID">生产机种ID</param>
        /// <param name="strShoporderID">工单ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strModuleID">机组ID</param>
        /// <param name="strCustomStatus">客户状态</param>
        public static JSON.RET.CreateNumberBySfc CreateNumberBySfc
            (string strURL, string strLoginID, string strClientID, string strNumberStore
            , string strSFC, string strModel
            , string strShoporder, string strProjectID, string strProductID, string strShoporderID
            , string strStationID, string strModuleID, string strCustomStatus, List<JSON.ARG.CreateNumberBySfc.VARLIST> listVar, string strRemark)
        {
            //2、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strNumberStore)
                || string.IsNullOrWhiteSpace(strSFC))
            {
                // Here MESSAGE is a single dictionary with key "MESSAGE", not a list as in
                // CreateNumbers. Code that shares handling between the two number-creation methods
                // must tell the shapes apart.
                Dictionary<string, object> dicRET1 = new Dictionary<string, object>();
                dicRET1.Add("MESSAGE", "CreateNumberBySfc接口中，URL地址、登录标识、客户ID、号码库名称、SFC是必输项");
                return new JSON.RET.CreateNumberBySfc() { RESULT = "FAIL", MESSAGE = dicRET1 };
            }

            //3、设置发送内容
            JSON.ARG.CreateNumberBySfc set = new JSON.ARG.CreateNumberBySfc();
            // SFC is required in addition to the four CreateNumbers keys, but MODEL and the IDs
            // that follow are still forwarded unchecked.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.NUMBER_STORE = strNumberStore;
            set.SFC = strSFC;
            set.MODEL = strModel;
            set.SHOPORDER = strShoporder;
            set.PROJECT_ID = strProjectID;
            set.PRODUCT_ID = strProductID;
            set.SHOPORDER_ID = strShoporderID;
            set.STATION_ID = strStationID;
            set.MODULE_ID = strModuleID;
            set.CUSTOM_STATUS = strCustomStatus;
            // The VARLIST here belongs to JSON.ARG.CreateNumberBySfc, a separate nested type from
            // the CreateNumbers one, so lists built for one method cannot be passed to the other.
            set.VAR = listVar;
            set.REMARK = strRemark;

            //4、调用webservice方法
            try
            {
                // The remote operation is "CreateNumberBySfc". The call is otherwise identical in
                // form to CreateNumbers.
                return JSON.MesHttpInterface.Get<JSON.ARG.CreateNumberBySfc, JSON.RET.CreateNumberBySfc>
                    (set, strURL, "CreateNumberBySfc");
            }
            catch (Exception ex )
            {
                // Wraps the exception text in the same single-dictionary shape used by the
                // validation failure above.
                Dictionary<string, object> dicRET2 = new Dictionary<string, object>();
                dicRET2.Add("MESSAGE", ex.Message);
                return new JSON.RET.CreateNumberBySfc() { RESULT = "FAIL", MESSAGE = dicRET2 };
            }
        }
        #endregion

        #region 打印追加
        /// <summary>
        /// 打印追加
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strNumberStore">号码库</param>
        /// <param name="strSFC">SFC</param>
        /// <param name="strModel">型号</param>
        /// <param name="strOddOrEven">单双号</param>
        /// <param name="strCustomStatus">客户状态</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strProjectID">PLM机种ID</param>
        /// <param name="strProductID">生产机种ID</param>
        /// <param name="strNumber">号码</param>
        /// <param name="strRemark">备注</param>
        public static JSON.RET.GetNumberBySfc GetNumberBySfc
            (string strURL, string strLoginID, string strClientID, string strNumberStore
            , string strSFC, string strModel, string strOddOrEven
            , string strCustomStatus, string strShoporder, string strProjectID, string strProductID
            , string strNumber = null, string strRemark = null)
        {
            //2、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strNumberStore) 
                || string.IsNullOrWhiteSpace(strSFC))
            {
                // GetNumberBySfc also uses a one-dictionary MESSAGE on local failure. Like
                // CreateNumberBySfc, it requires number store and SFC beyond the common three
                // values.
                Dictionary<string, object> dicRET1 = new Dictionary<string, object>();
                dicRET1.Add("MESSAGE", "GetNumberBySfc接口中，URL地址、登录标识、客户ID、号码库名称、SFC是必输项");
                return new JSON.RET.GetNumberBySfc() { RESULT = "FAIL", MESSAGE = dicRET1 };
            }

            //3、设置发送内容
            JSON.ARG.GetNumberBySfc set = new JSON.ARG.GetNumberBySfc();
            // Model, odd/even flag, customer status, order and product IDs are sent without
            // validation, so a blank strOddOrEven is passed straight to the server.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.NUMBER_STORE = strNumberStore;
            set.MODEL = strModel;
            set.SFC = strSFC;
            set.ODDOREVEN = strOddOrEven;
            set.CUSTOM_STATUS = strCustomStatus;
            set.SHOPORDER = strShoporder;
            set.PROJECT_ID = strProjectID;
            set.PRODUCT_ID = strProductID;
            // strNumber and strRemark default to null. When omitted, the request carries null for
            // NUMBER and REMARK and the server decides what that means.
            set.NUMBER = strNumber;
            set.REMARK = strRemark;

            //4、调用webservice方法
            try
            {
                // Sends the request under the operation name "GetNumberBySfc".
                return JSON.MesHttpInterface.Get<JSON.ARG.GetNumberBySfc, JSON.RET.GetNumberBySfc>
                    (set, strURL, "GetNumberBySfc");
            }
            catch (Exception ex)
            {
                // Exceptions thrown by Get become a FAIL result whose dictionary holds the
                // exception message under "MESSAGE".
                Dictionary<string, object> dicRET2 = new Dictionary<string, object>();
                dicRET2.Add("MESSAGE", ex.Message);
                return new JSON.RET.GetNumberBySfc() { RESULT = "FAIL", MESSAGE = dicRET2 };
            }
        }
        #endregion

        #region 根据号码查询号码信息
        /// <summary>
        /// 根据号码查询号码信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strNumberStore">号码库</param>
        /// <param name="strNumber">号码</param>
        public static JSON.RET.GetNumberInfo GetNumberInfo
            (string strURL, string strLoginID, string strClientID, string strNumberStore, string strNumber)
        {
            //2、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strNumberStore)
                || string.IsNullOrWhiteSpace(strNumber))
            {
                // Number store and number are both required here. A call with only a number and no
                // store fails locally; GetNumberInfoByNumber is the variant that omits the store.
                return new JSON.RET.GetNumberInfo()
                { RESULT = "FAIL", MESSAGE = "GetNumberInfo接口中，URL地址、登录标识、客户ID、号码库名称、号码是必输项" };
            }

            //3、设置发送内容
            JSON.ARG.GetNumberInfo set = new JSON.ARG.GetNumberInfo();
            // Builds the four-field request. The values are copied unmodified, with no trimming,
            // so leading or trailing spaces in strNumber are sent as typed.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.NUMBER_STORE = strNumberStore;
            set.NUMBER = strNumber;

            //4、调用webservice方法
            try
            {
                // Uses the operation "GetNumberInfo", whose RET type carries a plain string
                // MESSAGE, as the failure results in this method show.
                return JSON.MesHttpInterface.Get<JSON.ARG.GetNumberInfo, JSON.RET.GetNumberInfo>
                    (set, strURL, "GetNumberInfo");
            }
            catch (Exception ex)
            {
                // Any exception from the Get call yields RESULT "FAIL" with ex.Message as a plain
                // string.
                return new JSON.RET.GetNumberInfo() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 根据号码查询号码信息
        /// <summary>
        /// 根据号码查询号码信息
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strNumber">号码</param>
        public static JSON.RET.GetNumberInfoByNumber GetNumberInfoByNumber
            (string strURL, string strLoginID, string strClientID, string strNumber)
        {
            //1、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strNumber))
            {
                // Four inputs are required: URL, login, client and number. No number store is
                // taken or sent by this lookup.
                return new JSON.RET.GetNumberInfoByNumber()
                { RESULT = "FAIL", MESSAGE = "GetNumberInfoByNumber接口中，URL地址、登录标识、客户ID、号码是必输项" };
            }

            //2、设置发送内容
            JSON.ARG.GetNumberInfoByNumber set = new JSON.ARG.GetNumberInfoByNumber();
            // The request body holds only the login, client and number values.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.NUMBER = strNumber;

            //3、调用webservice方法
            try
            {
                // Sends the request under the operation name "GetNumberInfoByNumber".
                return JSON.MesHttpInterface.Get<JSON.ARG.GetNumberInfoByNumber, JSON.RET.GetNumberInfoByNumber>
                    (set, strURL, "GetNumberInfoByNumber");
            }
            catch (Exception ex)
            {
                // Converts a failure inside Get into a FAIL result carrying the exception text.
                return new JSON.RET.GetNumberInfoByNumber() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 包装打印首次打印
        /// <summary>
        /// 包装打印首次打印
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strTitle">号码标题</param>
        /// <param name="strNoNumber">号码</param>
        public static JSON.RET.NoFirstPrint NoFirstPrint
            (string strURL, string strLoginID, string strClientID, string strTitle, string strNoNumber)
        {
            //2、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strTitle) 
                || string.IsNullOrWhiteSpace(strNoNumber))
            {
                // Both the title and the number are mandatory. A blank title, for example "",
                // stops the call here with this message.
                return new JSON.RET.NoFirstPrint() 
                { RESULT = "FAIL", MESSAGE = "NoFirstPrint接口中，URL地址、登录标识、客户ID、号码标题、号码是必输项" };
            }

            //3、设置发送内容
            JSON.ARG.NoFirstPrint set = new JSON.ARG.NoFirstPrint();
            // The title and number go into TITLE and NO_NUMBER. The remote side pairs them, so
            // swapping the two arguments would still pass validation but send the wrong values.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.TITLE = strTitle;
            set.NO_NUMBER = strNoNumber;

            //4、调用webservice方法
            try
            {
                // The operation name "NoFirstPrint" selects the first-print handling.
                // NoRepeatPrint takes the same inputs but a different name.
                return JSON.MesHttpInterface.Get<JSON.ARG.NoFirstPrint, JSON.RET.NoFirstPrint>
                    (set, strURL, "NoFirstPrint");
            }
            catch (Exception ex)
            {
                // Exceptions from the remote call are reported as a FAIL result with the exception
                // message.
                return new JSON.RET.NoFirstPrint() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 包装打印重复打印
        /// <summary>
        /// 包装打印重复打印
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strTitle">号码标题</param>
        /// <param name="strNoNumber">号码</param>
        public static JSON.RET.NoRepeatPrint NoRepeatPrint
            (string strURL, string strLoginID, string strClientID, string strTitle, string strNoNumber)
        {
            //2、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strTitle) 
                || string.IsNullOrWhiteSpace(strNoNumber))
            {
                // Validation matches NoFirstPrint exactly: URL, login, client, title and number
                // must all be non-blank.
                return new JSON.RET.NoRepeatPrint() 
                { RESULT = "FAIL", MESSAGE = "NoRepeatPrint接口中，URL地址、登录标识、客户ID、号码标题、号码是必输项" };
            }

            //3、设置发送内容
            JSON.ARG.NoRepeatPrint set = new JSON.ARG.NoRepeatPrint();
            // The request fields mirror NoFirstPrint. Only the ARG type and operation name
            // distinguish the reprint call.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.TITLE = strTitle;
            set.NO_NUMBER = strNoNumber;

            //4、调用webservice方法
            try
            {
                // Sends the request under the operation name "NoRepeatPrint".
                return JSON.MesHttpInterface.Get<JSON.ARG.NoRepeatPrint, JSON.RET.NoRepeatPrint>
                    (set, strURL, "NoRepeatPrint");
            }
            catch (Exception ex)
            {
                // Returns FAIL with the exception text instead of letting the exception reach the
                // caller.
                return new JSON.RET.NoRepeatPrint() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 导入号码
        /// <summary>
        /// 导入号码
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strNumberStore">号码库名</param>
        /// <param name="strModel">Model</param>
        /// <param name="strCustom_Status">客户状态</param>
        /// <param name="dictNumbers">号码-路径集合</param>
        public static JSON.RET.AddNumbers AddNumbers
            (string strURL, string strLoginID, string strClientID, string strNumberStore, string strModel
            , string strCustom_Status, List<JSON.ARG.AddNumbers.DATALIST> dictNumbers)
        {
            //2、判断空输入
            if (string.IsNullOrWhiteSpace(strURL) 
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strNumberStore) 
                || string.IsNullOrWhiteSpace(strModel))
            {
                // Model is required here, unlike in the number-creation methods, while customer
                // status and the number list are not checked at all.
                return new JSON.RET.AddNumbers() 
                { RESULT = "FAIL", MESSAGE = "AddNumbers接口中，URL地址、登录标识、客户ID、号码库名、Model称是必输项" };
            }

            //3、设置发送内容
            JSON.ARG.AddNumbers set = new JSON.ARG.AddNumbers();
            // The customer status may be null or blank and is copied to CUSTOM_STATUS unchanged.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.NUMBER_STORE = strNumberStore;
            set.MODEL = strModel;
            set.CUSTOM_STATUS = strCustom_Status;
            // The DATALIST list is handed over by reference without a null or empty check, so an
            // empty list still produces a remote call.
            set.DATA_LIST = dictNumbers;

            //4、调用webservice方法
            try
            {
                // Sends the request under the operation name "AddNumbers".
                return JSON.MesHttpInterface.Get<JSON.ARG.AddNumbers, JSON.RET.AddNumbers>
                    (set, strURL, "AddNumbers");
            }
            catch (Exception ex)
            {
                // Any exception during the Get call becomes a FAIL result carrying the exception
                // message.
                return new JSON.RET.AddNumbers() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 正常进站
        /// <summary>
        /// 正常进站
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">SFC</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strStationName">工站名称</param>
        /// <param name="strLine">线别</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strSchedulingID">排产ID</param>
        /// <param name="strLogOperation">操作记录方式</param>
        /// <param name="strLogResource">资源</param>
        /// <param name="strWorkStation">外站位工位</param>
       
        public static JSON.RET.Start Start
            (string strURL, string strLoginID, string strClientID, string strSFC
            , string strStationID, string strStationName, string strLine, string strShoporder, string strSchedulingID
            , string strBoardCount, string strLogOperator, string strLogOperation, string strLogResource
            , string strWorkStation, string strRemark)
        {
            //1、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strSFC) 
                || string.IsNullOrWhiteSpace(strLine) 
                || string.IsNullOrWhiteSpace(strShoporder) 
                || string.IsNullOrWhiteSpace(strSchedulingID))
            {
                // Start requires line, work order and scheduling ID in addition to the common
                // values and SFC. Board count, operator, operation, resource, work station and
                // remark are optional and unchecked.
                return new JSON.RET.Start() 
                {
                    RESULT = "FAIL",
                    MESSAGE = "Start接口中，URL地址、登录标识、客户ID、SFC、线别、工单、排产ID是必输项"
                };
            }

            // Station ID and station name are each optional, but at least one must be non-blank.
            // For example, ID "" with name "AOI" passes, while both blank fails. This check runs
            // after the required-field check, so a call missing SFC and both station values
            // reports only the first message.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new JSON.RET.Start()
                {
                    RESULT = "FAIL",
                    MESSAGE = "Start接口中，工站ID和工站名称至少需要一个"
                };
            }

            //2、设置发送内容
            JSON.ARG.Start set = new JSON.ARG.Start();
            // Both station fields are copied even when one is blank, so the server receives
            // whichever the caller supplied and an empty value for the other.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.SFC = strSFC;
            set.STATION_ID = strStationID;
            set.STATION_NAME = strStationName;
            set.LINE = strLine;
            set.SHOPORDER = strShoporder;
            set.SCHEDULING_ID = strSchedulingID;
            // strBoardCount is a string and is forwarded without parsing. A value like "4" or ""
            // reaches BOARD_COUNT exactly as passed.
            set.BOARD_COUNT = strBoardCount;
            set.LOG_OPERATOR = strLogOperator;
            set.LOG_OPERATION = strLogOperation;
            set.LOG_RESOURCE = strLogResource;
            set.WORK_STATION = strWorkStation;
            set.REMARK = strRemark;

            //3、调用webservice方法
            try
            {
                // Sends the request under the operation name "Start".
                return JSON.MesHttpInterface.Get<JSON.ARG.Start, JSON.RET.Start>
                    (set, strURL, "Start");
            }
            catch (Exception ex)
            {
                // Exceptions from Get are turned into a FAIL result whose MESSAGE is the exception
                // text.
                return new JSON.RET.Start() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 正常过站
        /// <summary>
        /// 正常过站
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">SFC</param>
        /// <param name="strSchedulingID">排产ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strStationName">工站名称</param>
        /// <param name="strTestTime">测试时间</param>
        /// <param name="strWorkStation">外站位工位</param>
        public static JSON.RET.Complete Complete
            (string strURL, string strLoginID, string strClientID, string strSFC
            , string strSchedulingID, string strStationID, string strStationName, string strTestTime
            , string strWorkStation, string strQualityBatchNum, string strBoardCount, string strRemark, string strLogOperator = null)
        {
            //1、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strSFC) 
                || string.IsNullOrWhiteSpace(strSchedulingID))
            {
                // Complete needs only the common values, SFC and scheduling ID. Line and work
                // order, required by Start, are not parameters of this method.
                return new JSON.RET.Complete() 
                {
                    RESULT = "FAIL",
                    MESSAGE = "Complete接口中，URL地址、登录标识、客户ID、SFC、排产ID是必输项"
                };
            }

            // Uses the same either-or station rule as Start: one of ID or name must carry
            // non-whitespace text, or this FAIL is returned.
            if(string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new JSON.RET.Complete()
                {
                    RESULT = "FAIL",
                    MESSAGE = "Complete接口中，工站ID和工站名称至少需要一个"
                };
            }

            //2、设置发送内容
            JSON.ARG.Complete set = new JSON.ARG.Complete();
            // Test time, work station, quality batch number, board count and remark are copied
            // without validation or format checks. A test time string is sent in whatever format
            // the caller used.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.SFC = strSFC;
            set.SCHEDULING_ID = strSchedulingID;
            set.STATION_ID = strStationID;
            set.STATION_NAME = strStationName;
            set.TEST_TIME = strTestTime;
            set.WORK_STATION = strWorkStation;
            set.QUALITY_BATCH_NUM = strQualityBatchNum;
            set.BOARD_COUNT = strBoardCount;
            set.REMARK = strRemark;
            // strLogOperator is the last, optional parameter and defaults to null. Callers that
            // omit it send a null LOG_OPERATOR.
            set.LOG_OPERATOR = strLogOperator;
            
            //3、调用webservice方法
            try
            {
                // Sends the request under the operation name "Complete".
                return JSON.MesHttpInterface.Get<JSON.ARG.Complete, JSON.RET.Complete>
                    (set, strURL, "Complete");
            }
            catch (Exception ex)
            {
                // A failure inside the Get call becomes a FAIL result with the exception message.
                return new JSON.RET.Complete() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 不良过站
        /// <summary>
        /// 不良过站
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">SFC</param>
        /// <param name="strSchedulingID">排产ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strStationName">工站名称</param>
        /// <param name="strNcCode">不良代码</param>
        /// <param name="strNcContext">不良描述</param>
        /// <param name="strNcType">不良类型</param>
        /// <param name="strTestTime">测试时间</param>
        /// <param name="strFailItem">测试项目</param>
        /// <param name="strFailValue">测试值</param>
        /// <param name="strWorkStation">外站位工位</param>
        /// <param name="strBoardCount">拼版数</param>
        /// <param name="strLogOperation">操作记录方式</param>
        /// <param name="strLogResource">资源</param>
        /// <param name="strNcPlace">不良地点</param>
        /// <param name="strCreateUser">不良操作人</param>
        /// <param name="strMaxNcTime">时间相隔</param>
        public static JSON.RET.NcComplete NcComplete
            (string strURL, string strLoginID, string strClientID, string strSFC
            , string strSchedulingID, string strStationID, string strStationName, string strNcCode
            , string strNcContext, string strNcType, string strTestTime, string strFailItem
            , string strFailValue, string strWorkStation, string strBoardCount, string strLogOperation
            , string strLogResource, string strNcPlace, string strCreateUser
            , string strOldStationName, string strRemark, string strLogOperator = null, string strMaxNcTime = null)
        {
            //1、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strSFC) 
                || string.IsNullOrWhiteSpace(strSchedulingID) 
                || string.IsNullOrWhiteSpace(strNcCode) 
                || string.IsNullOrWhiteSpace(strNcContext) 
                || string.IsNullOrWhiteSpace(strNcType))
            {
                // The defect code, description and type are all required on top of the Complete
                // requirements, so a defect report with any of the three blank never leaves the
                // client.
                return new JSON.RET.NcComplete()
                {
                    RESULT = "FAIL",
                    MESSAGE = "NcComplete接口中，URL地址、登录标识、客户ID、SFC、排产ID、不良代码、不良描述、不良类型是必输项"
                };
            }

            // The same at-least-one-station rule applies, checked only after the defect fields
            // have passed.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new JSON.RET.NcComplete()
                {
                    RESULT = "FAIL",
                    MESSAGE = "NcComplete接口中，工站ID和工站名称至少需要一个"
                };
            }

            //2、设置发送内容
            JSON.ARG.NcComplete set = new JSON.ARG.NcComplete();
            // The long positional parameter list maps one-to-one onto request fields in this
            // order. Inserting a parameter in the signature without updating these assignments
            // shifts values into the wrong fields silently, since all are strings.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.SFC = strSFC;
            set.SCHEDULING_ID = strSchedulingID;
            set.STATION_ID = strStationID;
            set.STATION_NAME = strStationName;
            set.NC_CODE = strNcCode;
            set.NC_CONTEXT = strNcContext;
            set.NC_TYPE = strNcType;
            set.TEST_TIME = strTestTime;
            set.FAIL_ITEM = strFailItem;
            set.FAIL_VALUE = strFailValue;
            set.WORK_STATION = strWorkStation;
            set.BOARD_COUNT = strBoardCount;
            set.LOG_OPERATION = strLogOperation;
            set.LOG_RESOURCE = strLogResource;
            set.NC_PLACE = strNcPlace;
            set.CREATE_USER = strCreateUser;
            // strOldStationName and strRemark are positional and have no defaults, but they are
            // not validated and may be null.
            set.OLD_STATION_NAME = strOldStationName;
            set.REMARK = strRemark;
            set.LOG_OPERATOR = strLogOperator;
            // strMaxNcTime defaults to null and is forwarded as a string, so no time interval is
            // computed here.
            set.MAX_NC_TIME = strMaxNcTime;

            //3、调用webservice方法
            try
            {
                // Sends the request under the operation name "NcComplete".
                return JSON.MesHttpInterface.Get<JSON.ARG.NcComplete, JSON.RET.NcComplete>
                    (set, strURL, "NcComplete");
            }
            catch (Exception ex)
            {
                // Exceptions from the remote call produce a FAIL result with the exception
                // message.
                return new JSON.RET.NcComplete() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 开板(SPLIT)
        /// <summary>
        /// 开板(SPLIT)
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">大板SFC</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strStationName">工站名称</param>
        /// <param name="strLine">线别</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strSchedulingID">排产ID</param>
        /// <param name="strBoardCount">数量</param>
        /// <param name="strLogOperation">操作记录方式</param>
        /// <param name="strLogResource">资源</param>
        /// <param name="strWorkStation">外站位工位</param>

        public static JSON.RET.SplitStart SplitStart
            (string strURL, string strLoginID, string strClientID, string strSFC
            , string strStationID, string strStationName, string strLine, string strShoporder, string strSchedulingID
            , string strBoardCount, string strLogOperator, string strLogOperation, string strLogResource
            , string strWorkStation, string strRemark)
        {
            //1、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strSFC) 
                || string.IsNullOrWhiteSpace(strLine) 
                || string.IsNullOrWhiteSpace(strShoporder) 
                || string.IsNullOrWhiteSpace(strSchedulingID))
            {
                // SplitStart has the same signature and required fields as Start. Only the ARG and
                // RET types, the operation name and the message text differ.
                return new JSON.RET.SplitStart() 
                {
                    RESULT = "FAIL",
                    MESSAGE = "SplitStart接口中，URL地址、登录标识、客户ID、大板SFC、线别、工单、排产ID是必输项"
                };
            }

            // Applies the station ID-or-name rule before the request object is created.
            if(string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new JSON.RET.SplitStart()
                {
                    RESULT = "FAIL",
                    MESSAGE = "SplitStart接口中，工站ID和工站名称至少需要一个"
                };
            }

            //2、设置发送内容
            JSON.ARG.SplitStart set = new JSON.ARG.SplitStart();
            // Copies the fields in the same order as Start. Board count is again a raw string.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.SFC = strSFC;
            set.STATION_ID = strStationID;
            set.STATION_NAME = strStationName;
            set.LINE = strLine;
            set.SHOPORDER = strShoporder;
            set.SCHEDULING_ID = strSchedulingID;
            set.BOARD_COUNT = strBoardCount;
            set.LOG_OPERATOR = strLogOperator;
            set.LOG_OPERATION = strLogOperation;
            set.LOG_RESOURCE = strLogResource;
            set.WORK_STATION = strWorkStation;
            set.REMARK = strRemark;

            //3、调用webservice方法
            try
            {
                // Sends the request under the operation name "SplitStart".
                return JSON.MesHttpInterface.Get<JSON.ARG.SplitStart, JSON.RET.SplitStart>
                    (set, strURL, "SplitStart");
            }
            catch (Exception ex)
            {
                // Wraps any exception from the Get call into a FAIL result.
                return new JSON.RET.SplitStart() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 合板(SPLIT) 
        /// <summary>
        /// 合板(SPLIT) 
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">大板SFC</param>
        /// <param name="strSchedulingID">排产ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strStationName">工站名称</param>
        /// <param name="strBoardCount">数量</param>
        /// <param name="strLogOperation">操作记录方式</param>
        /// <param name="strLogResource">资源</param>
        /// <param name="strTestTime">测试时间</param>
        /// <param name="strWorkStation">外站位工位</param>
        public static JSON.RET.SplitComplete SplitComplete
            (string strURL, string strLoginID, string strClientID, string strSFC
            , string strSchedulingID, string strStationID, string strStationName
            , string strBoardCount, string strLogOperation, string strLogResource, string strTestTime
            , string strWorkStation, string strLogOperator, string strRemark)
        {
            //1、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strSFC) 
                || string.IsNullOrWhiteSpace(strSchedulingID))
            {
                // Mirrors Complete's requirements: the common values, SFC and scheduling ID must
                // be non-blank.
                return new JSON.RET.SplitComplete()
                {
                    RESULT = "FAIL",
                    MESSAGE = "SplitComplete接口中，URL地址、登录标识、客户ID、大板SFC、排产ID是必输项"
                };
            }

            // At least one of station ID and station name is required. Both blank returns this
            // FAIL.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new JSON.RET.SplitComplete()
                {
                    RESULT = "FAIL",
                    MESSAGE = "SplitComplete接口中，工站ID和工站名称至少需要一个"
                };
            }

            //2、设置发送内容
            JSON.ARG.SplitComplete set = new JSON.ARG.SplitComplete();
            // Board count, log fields, test time, work station, operator and remark are optional
            // and copied as given, including null.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.SFC = strSFC;
            set.SCHEDULING_ID = strSchedulingID;
            set.STATION_ID = strStationID;
            set.STATION_NAME = strStationName;
            set.BOARD_COUNT = strBoardCount;
            set.LOG_OPERATION = strLogOperation;
            set.LOG_RESOURCE = strLogResource;
            set.TEST_TIME = strTestTime;
            set.WORK_STATION = strWorkStation;
            set.LOG_OPERATOR = strLogOperator;
            set.REMARK = strRemark;

            //3、调用webservice方法
            try
            {
                // Sends the request under the operation name "SplitComplete".
                return JSON.MesHttpInterface.Get<JSON.ARG.SplitComplete, JSON.RET.SplitComplete>
                    (set, strURL, "SplitComplete");
            }
            catch (Exception ex)
            {
                // Turns an exception from Get into a FAIL result carrying its message.
                return new JSON.RET.SplitComplete() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 开板不良(SPLIT)
        /// <summary>
        /// 开板不良(SPLIT)
        /// </summary>
        /// <param name="strURL">接口地址</param>
        /// <param name="strLoginID">登录ID</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">SFC/boardSFC</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strStationName">工站名称</param>
        /// <param name="strSchedulingID">排产ID</param>
        /// <param name="strNcCode">不良代码</param>
        /// <param name="strNcContext">不良描述</param>
        /// <param name="strNcType">不良类型</param>
        /// <param name="strBoardCount">数量</param>
        /// <param name="strLogOperation">操作记录方式</param>
        /// <param name="strLogResource">资源</param>
        /// <param name="strTestTime">测试时间</param>
        /// <param name="strFailItem">测试项目</param>
        /// <param name="strFailValue">测试值</param>
        /// <param name="strWorkStation">外站位工位</param>
        public static JSON.RET.SplitNcComplete SplitNcComplete
            (string strURL, string strLoginID, string strClientID, string strSFC
            , string strStationID, string strStationName, string strSchedulingID
            , string strNcType, string strNcCode, string strNcContext, string strBoardCount, string strLogOperation
            , string strLogResource, string strTestTime, string strFailItem, string strFailValue
            , string strWorkStation, string strLogOperator, string strRemark)
        {
            //1、判断空输入
            if (string.IsNullOrWhiteSpace(strURL)
                || string.IsNullOrWhiteSpace(strLoginID) 
                || string.IsNullOrWhiteSpace(strClientID) 
                || string.IsNullOrWhiteSpace(strSFC) 
                || string.IsNullOrWhiteSpace(strSchedulingID) 
                || string.IsNullOrWhiteSpace(strNcCode) 
                || string.IsNullOrWhiteSpace(strNcContext) 
                || string.IsNullOrWhiteSpace(strNcType))
            {
                // Requires the same eight values as NcComplete. Note that this method's parameters
                // take the defect type before the code and description, the reverse of
                // NcComplete's order.
                return new JSON.RET.SplitNcComplete()
                {
                    RESULT = "FAIL",
                    MESSAGE = "SplitNcComplete接口中，URL地址、登录标识、客户ID、SFC、排产ID、不良代码、不良描述、不良类型是必输项"
                };
            }

            // Rejects the call when both station ID and name are blank, after the required-field
            // check has passed.
            if(string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new JSON.RET.SplitNcComplete()
                {
                    RESULT = "FAIL",
                    MESSAGE = "SplitNcComplete接口中，工站ID和工站名称至少需要一个"
                };
            }

            //2、设置发送内容
            JSON.ARG.SplitNcComplete set = new JSON.ARG.SplitNcComplete();
            // Every remaining parameter is copied unvalidated into the request. Board count, test
            // time and fail values stay as strings.
            set.LOGIN_ID = strLoginID;
            set.CLIENT_ID = strClientID;
            set.SFC = strSFC;
            set.STATION_ID = strStationID;
            set.STATION_NAME = strStationName;
            set.SCHEDULING_ID = strSchedulingID;
            // Because the type, code and description are all strings, passing them in NcComplete's
            // order would compile and pass validation but fill NC_TYPE and NC_CODE with swapped
            // values.
            set.NC_TYPE = strNcType;
            set.NC_CODE = strNcCode;
            set.NC_CONTEXT = strNcContext;
            set.BOARD_COUNT = strBoardCount;
            set.LOG_OPERATION = strLogOperation;
            set.LOG_RESOURCE = strLogResource;
            set.TEST_TIME = strTestTime;
            set.FAIL_ITEM = strFailItem;
            set.FAIL_VALUE = strFailValue;
            set.WORK_STATION = strWorkStation;
            set.LOG_OPERATOR = strLogOperator;
            set.REMARK = strRemark;

            //3、调用webservice方法
            try
            {
                // Sends the request under the operation name "SplitNcComplete".
                return JSON.MesHttpInterface.Get<JSON.ARG.SplitNcComplete, JSON.RET.SplitNcComplete>
                    (set, strURL, "SplitNcComplete");
            }
            catch (Exception ex)
            {
                // Returns FAIL with the exception message for any exception raised inside the Get
                // call.
                return new JSON.RET.SplitNcComplete() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion
    }
}
