/*
 * Wraps a set of MES service calls (material loading, Msd checks, SFC binding, defect codes,
 * repair warehouse moves and rework routing) as independent static methods that share no state and
 * need no call order. Every method follows one path. It rejects blank required strings by
 * returning a result object with RESULT "FAIL" and a message listing the required inputs.
 * Otherwise it copies its parameters into the matching ARG request type and passes it, with the
 * URL and a service name, to MesHttpInterface.Get typed by request and result. Get's result is
 * returned unchanged, and any exception from that call becomes a FAIL result holding only the
 * exception message, so callers must test RESULT instead of catching.
 */
using System;
using System.Collections.Generic;
using JSON_RW_DLL.JSON;
using JSON_RW_DLL.JSON.RET;
using ARG = JSON_RW_DLL.JSON.ARG;

namespace JSON_RW_DLL
{
    /// <summary>
    /// 接口调用
    /// </summary>
    public partial class JSON_RW_Class_New
    {
        #region MES接口
        #region 使用站位上料
        /// <summary>
        /// 使用站位上料
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strLoadID">站位表ID</param>
        /// <param name="strBYDPN">BYD料号</param>
        /// <param name="strLocation">站位号</param>
        /// <returns></returns>
        public static GetLoadSubsByLoadId GetLoadSubsByLoadId(string strURL, string strLoginID, string strClientID,
            string strLoadID, string strBYDPN, string strLocation)
        {
            // Only the URL, login, client and load ID are required; strBYDPN and strLocation are
            // not checked, so they reach the request even when null or blank. For example,
            // strLoadID = "  " makes IsNullOrWhiteSpace true, and the method returns FAIL without
            // calling the service.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strLoadID))
            {
                // The local failure result has the same shape as a service failure (RESULT "FAIL"
                // plus MESSAGE). A caller cannot tell a missing input from a server rejection
                // except by reading the message text.
                return new GetLoadSubsByLoadId()
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetLoadSubsByLoadId接口中，URL地址、登录标识、客户ID、站位表ID是必输项"
                };
            }
            // The barcode part number goes out under the PRIRALOR_PN key. PcbMaterialUp sends the
            // same kind of value as BYDPN, so the key name differs between services and must match
            // each ARG type.
            ARG.GetLoadSubsByLoadId obj = new ARG.GetLoadSubsByLoadId()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                LOAD_ID = strLoadID,
                PRIRALOR_PN = strBYDPN,
                LOCATION = strLocation
            };
            // Only the Get call sits inside the try; the validation and request building above run
            // outside it.
            try
            {
                // The first type argument is the request type built from obj and the second is the
                // result type the reply is produced as. The third argument is the service name,
                // which here, as in every wrapper in this class, equals the method name.
                GetLoadSubsByLoadId RE = MesHttpInterface.Get<ARG.GetLoadSubsByLoadId, GetLoadSubsByLoadId>(obj,
                    strURL, "GetLoadSubsByLoadId");
                // Whatever Get returns is handed back as is. RESULT is not inspected here, so a
                // service-side failure passes through untouched.
                return RE;
            }
            catch (Exception ex)
            {
                // An exception of any type from the call becomes a FAIL result carrying only
                // ex.Message. The exception type, stack trace and inner exceptions are dropped.
                return new GetLoadSubsByLoadId() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 物料上料检查
        /// <summary>
        /// 物料上料检查
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strLocation">站位号</param>
        /// <param name="strLine">线别</param>
        /// <returns></returns>
        public static GetLoadUpByParams GetLoadUpByParams(string strURL, string strLoginID, string strClientID,
            string strShoporder, string strLocation, string strLine, string strBYDPN)
        {
            // Five inputs are required: URL, login, client, shop order and location. strLine and
            // strBYDPN are optional. For example, strLine = null with the other five filled passes
            // the check, and LINE is set to null on the request.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strShoporder) ||
                string.IsNullOrWhiteSpace(strLocation))
            {
                return new GetLoadUpByParams()
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetLoadUpByParams接口中，URL地址、登录标识、客户ID、工单、站位号是必输项"
                };
            }
            // Each parameter goes into one field with no trimming or conversion. A value like "
            // A01 " keeps its spaces, because IsNullOrWhiteSpace rejects only values that are
            // entirely blank.
            ARG.GetLoadUpByParams obj = new ARG.GetLoadUpByParams()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SHOPORDER = strShoporder,
                LOCATION = strLocation,
                LINE = strLine,
                BYDPN = strBYDPN
            };
            try
            {
                // The service name "GetLoadUpByParams" selects this call; the request and result
                // types must stay paired with it.
                GetLoadUpByParams RE = MesHttpInterface.Get<ARG.GetLoadUpByParams, GetLoadUpByParams>(obj,
                    strURL, "GetLoadUpByParams");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call become a FAIL result with the exception text, so this
                // method does not throw from the request itself.
                return new GetLoadUpByParams() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 获取DID信息
        /// <summary>
        /// 获取DID信息
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strDID">DID</param>
        /// <param name="strShoporder">工单</param>
        /// <returns></returns>
        public static GetLoadDidInfo GetLoadDidInfo(string strURL, string strLoginID, string strClientID, string strDID,string strShoporder)
        {
            // The DID is required here, but strShoporder is not. A lookup with a DID and a blank
            // shop order passes validation.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strDID))
            {
                return new GetLoadDidInfo()
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetLoadDidInfo接口中，URL地址、登录标识、客户ID、DID是必输项"
                };
            }
            // SHOPORDER is filled from strShoporder even when it is null or blank, since nothing
            // above checks it.
            ARG.GetLoadDidInfo obj = new ARG.GetLoadDidInfo()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                DID = strDID,
                SHOPORDER = strShoporder
            };
            try
            {
                // The request goes out under the service name "GetLoadDidInfo", with
                // ARG.GetLoadDidInfo as the request shape and GetLoadDidInfo as the result.
                GetLoadDidInfo RE = MesHttpInterface.Get<ARG.GetLoadDidInfo, GetLoadDidInfo>(obj,
                    strURL, "GetLoadDidInfo");
                return RE;
            }
            catch (Exception ex)
            {
                // As in the other wrappers, a thrown exception is reduced to a FAIL result whose
                // MESSAGE is the exception message.
                return new GetLoadDidInfo() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 判断二级码
        /// <summary>
        /// 判断二级码
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strBYDPN">BYD料号</param>
        /// <returns></returns>
        public static JudgeMsd JudgeMsd(string strURL, string strLoginID, string strClientID, string strBYDPN)
        {
            // The barcode part number is required and is sent as PRIRALOR_PN, the same key
            // GetLoadSubsByLoadId uses.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strBYDPN))
            {
                // A blank part number returns FAIL here, unlike GetLoadSubsByLoadId, where the
                // same value is optional.
                return new JudgeMsd()
                {
                    RESULT = "FAIL",
                    MESSAGE = "JudgeMsd接口中，URL地址、登录标识、客户ID、BYD料号是必输项"
                };
            }
            // The request carries only login, client and part number; no line, location or shop
            // order is sent.
            ARG.JudgeMsd obj = new ARG.JudgeMsd()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                PRIRALOR_PN = strBYDPN
            };
            try
            {
                // The request goes out under the service name "JudgeMsd".
                JudgeMsd RE = MesHttpInterface.Get<ARG.JudgeMsd, JudgeMsd>(obj,
                    strURL, "JudgeMsd");
                return RE;
            }
            catch (Exception ex)
            {
                // Any exception from the call comes back as a FAIL result instead of propagating.
                return new JudgeMsd() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 二级码开封
        /// <summary>
        /// 二级码开封
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strDID">开封DID</param>
        /// <param name="strLine">产线</param>
        /// <returns></returns>
        public static MsdOpen MsdOpen(string strURL, string strLoginID, string strClientID, string strDID,
            string strLine)
        {
            // All five inputs are required, including strLine. By contrast, the Msd life checks
            // below leave the line optional.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strDID) ||
                string.IsNullOrWhiteSpace(strLine))
            {
                // The message lists the same five inputs the condition above tests, so both must
                // be kept in step if the required set changes.
                return new MsdOpen()
                {
                    RESULT = "FAIL",
                    MESSAGE = "MsdOpen接口中，URL地址、登录标识、客户ID、DID、线别是必输项"
                };
            }
            // The request carries DID and LINE only, beyond login and client.
            ARG.MsdOpen obj = new ARG.MsdOpen()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                DID = strDID,
                LINE = strLine
            };
            try
            {
                // The request goes out under the service name "MsdOpen", with ARG.MsdOpen and
                // MsdOpen as the paired types.
                MsdOpen RE = MesHttpInterface.Get<ARG.MsdOpen, MsdOpen>(obj,
                    strURL, "MsdOpen");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call are turned into a FAIL result with ex.Message.
                return new MsdOpen() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 获取Msd
        /// <summary>
        /// 获取Msd
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strDID">开封DID</param>
        /// <returns></returns>
        public static Msdget Msdget(string strURL, string strLoginID, string strClientID, string strDID)
        {
            // Same four required inputs as GetLoadDidInfo, but there is no shop order parameter at
            // all.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strDID))
            {
                return new Msdget()
                {
                    RESULT = "FAIL",
                    MESSAGE = "Msdget接口中，URL地址、登录标识、客户ID、DID是必输项"
                };
            }
            // The request carries only the DID besides login and client.
            ARG.Msdget obj = new ARG.Msdget()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                DID = strDID
            };
            try
            {
                // The request goes out under the service name "Msdget"; its casing matches the
                // method and type names as written.
                Msdget RE = MesHttpInterface.Get<ARG.Msdget, Msdget>(obj,
                    strURL, "Msdget");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call become a FAIL result rather than propagating.
                return new Msdget() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region PCB物料上料
        /// <summary>
        /// PCB物料上料
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strLoadID">站位表ID</param>
        /// <param name="strLocation">站位号</param>
        /// <param name="strBYDPN">BYD料号</param>
        /// <param name="strStation">装配工站</param>
        /// <param name="strLine">线别</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strDID">DID</param>
        /// <param name="strQty">数量</param>
        /// <returns></returns>
        public static PcbMaterialUp PcbMaterialUp(string strURL, string strLoginID, string strClientID, string strLoadID,
            string strLocation, string strBYDPN, string strStation, string strLine, string strShoporder, string strDID,
            string strQty, string strLoadupType, string strSupplierCode, string strLotCode, string strDateCode,
            string strOperatorCode, string strRemark, string strCode09, string strFeederNo, string strIPAddress)
        {
            // Eleven inputs are required: URL, login, client, load ID, location, part number,
            // station, line, shop order, DID and quantity. The nine trailing ones, from
            // strLoadupType to strIPAddress, are passed through unchecked. strQty stays a string
            // and is never parsed, so "0" or "abc" passes this check.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strLoadID) ||
                string.IsNullOrWhiteSpace(strLocation) || string.IsNullOrWhiteSpace(strBYDPN) ||
                string.IsNullOrWhiteSpace(strStation) || string.IsNullOrWhiteSpace(strLine) ||
                string.IsNullOrWhiteSpace(strShoporder) || string.IsNullOrWhiteSpace(strDID) ||
                string.IsNullOrWhiteSpace(strQty))
            {
                // The message names the same eleven required inputs as the condition above.
                return new PcbMaterialUp()
                {
                    RESULT = "FAIL",
                    MESSAGE = "PcbMaterialUp接口中，URL地址、登录标识、客户ID、站位表ID、站位号、BYD料号、装配工站、线别、工单、DID、数量是必输项"
                };
            }
            // Unlike the loading lookups, the part number goes out under the BYDPN key, not
            // PRIRALOR_PN.
            ARG.PcbMaterialUp obj = new ARG.PcbMaterialUp()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                LOAD_ID = strLoadID,
                LOCATION = strLocation,
                BYDPN = strBYDPN,
                STATION = strStation,
                LINE = strLine,
                SHOPORDER = strShoporder,
                DID = strDID,
                QTY = strQty,
                LOADUP_TYPE = strLoadupType,
                SUPPLIER_CODE = strSupplierCode,
                LOT_CODE = strLotCode,
                DATE_CODE = strDateCode,
                OPERATOR_CODE = strOperatorCode,
                REMARK = strRemark,
                CODE09 = strCode09,
                FEEDER_NO = strFeederNo,
                IP_ADDRESS = strIPAddress
            };
            // As elsewhere, only the Get call is guarded; building the nineteen-field request
            // happens before the try.
            try
            {
                // The request goes out under the service name "PcbMaterialUp", with
                // ARG.PcbMaterialUp and PcbMaterialUp as the paired types.
                PcbMaterialUp RE = MesHttpInterface.Get<ARG.PcbMaterialUp, PcbMaterialUp>(obj,
                    strURL, "PcbMaterialUp");
                return RE;
            }
            catch (Exception ex)
            {
                // Any exception from the call is reported as a FAIL result with only the exception
                // message.
                return new PcbMaterialUp() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region SFC绑定
        /// <summary>
        /// SFC绑定
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">板子号</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strStation">工站名称</param>
        /// <param name="strLoadID">站位表ID</param>
        /// <param name="strLine">线别</param>
        /// <param name="strMultiple">扣料倍数</param>
        /// <param name="strProjectName">项目名称</param>
        /// <param name="strProductName">产品名称</param>
        /// <param name="strSchedulingID">排产计划编码</param>
        /// <param name="strBoardCount">本轮生产水号板数</param>
        /// <returns></returns>
		public static Binding Binding(string strURL, string strLoginID, string strClientID, string strSFC,
            string strShoporder, string strStation, string strLoadID, string strLine, string strMultiple,
            string strProjectName, string strProductName, string strSchedulingID, string strBoardCount = null)
        {
            // Nine inputs are required: URL, login, client, SFC, shop order, station, load ID,
            // line and multiple. Project, product, scheduling ID and board count are optional.
            // strMultiple is a string and is not parsed, so any non-blank text such as "2" or "x"
            // passes.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strShoporder) || string.IsNullOrWhiteSpace(strStation) ||
                string.IsNullOrWhiteSpace(strLoadID) || string.IsNullOrWhiteSpace(strLine) ||
                string.IsNullOrWhiteSpace(strMultiple))
            {
                // The failure result lists the nine required inputs tested above.
                return new Binding()
                {
                    RESULT = "FAIL",
                    MESSAGE = "Binding接口中，URL地址、登录标识、客户ID、SFC、工单、工站名称、站位表ID、线别、扣料倍数是必输项"
                };
            }
            // This request names the shop order field SHOP_ORDER, with an underscore, while the
            // other requests in this class use SHOPORDER. BOARD_COUNT is null whenever the caller
            // omits the last argument, because strBoardCount defaults to null.
            ARG.Binding obj = new ARG.Binding()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                SHOP_ORDER = strShoporder,
                STATION = strStation,
                LOAD_ID = strLoadID,
                LINE = strLine,
                MULTIPLE = strMultiple,
                PROJECT_NAME = strProjectName,
                PRODUCT_NAME = strProductName,
                SCHEDULING_ID = strSchedulingID,
                BOARD_COUNT = strBoardCount,
            };
            try
            {
                // The request goes out under the service name "Binding", with ARG.Binding and
                // Binding as the paired types.
                Binding RE = MesHttpInterface.Get<ARG.Binding, Binding>(obj,
                    strURL, "Binding");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call become a FAIL result carrying ex.Message.
                return new Binding() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 检查Msd
        /// <summary>
        /// 检查Msd
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strLine">线别</param>
        /// <param name="strSFC">板子号</param>
        /// <returns></returns>
		public static CheckMsdLife CheckMsdLife(string strURL, string strLoginID, string strClientID, string strShoporder,
            string strLine, string strSFC)
        {
            // Only the URL, login and client are required. Shop order, line and SFC may all be
            // blank, so a request with none of them set still goes to the service.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID))
            {
                return new CheckMsdLife()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CheckMsdLife接口中，URL地址、登录标识、客户ID是必输项"
                };
            }
            // The three optional values are copied as given, including null.
            ARG.CheckMsdLife obj = new ARG.CheckMsdLife()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                LINE = strLine,
                SHOPORDER = strShoporder
            };
            try
            {
                // The request goes out under the service name "CheckMsdLife".
                CheckMsdLife RE = MesHttpInterface.Get<ARG.CheckMsdLife, CheckMsdLife>(obj,
                    strURL, "CheckMsdLife");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call are caught and returned as a FAIL result.
                return new CheckMsdLife() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 批量检查Msd
        /// <summary>
        /// 批量检查Msd
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strLine">线别</param>
        /// <param name="strStation">工站名称</param>
        /// <returns></returns>
		public static CheckMsdLifeForAUZ CheckMsdLifeForAUZ(string strURL, string strLoginID, string strClientID,
            string strShoporder, string strLine, string strStation)
        {
            // The same three required inputs as CheckMsdLife; shop order, line and station are
            // optional.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID))
            {
                return new CheckMsdLifeForAUZ()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CheckMsdLifeForAUZ接口中，URL地址、登录标识、客户ID是必输项"
                };
            }
            // This request carries STATION where CheckMsdLife carries SFC; otherwise the field set
            // is the same.
            ARG.CheckMsdLifeForAUZ obj = new ARG.CheckMsdLifeForAUZ()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                LINE = strLine,
                SHOPORDER = strShoporder,
                STATION = strStation
            };
            try
            {
                // The request goes out under the service name "CheckMsdLifeForAUZ", with
                // ARG.CheckMsdLifeForAUZ and CheckMsdLifeForAUZ as the paired types.
                CheckMsdLifeForAUZ RE = MesHttpInterface.Get<ARG.CheckMsdLifeForAUZ, CheckMsdLifeForAUZ>(obj,
                    strURL, "CheckMsdLifeForAUZ");
                return RE;
            }
            catch (Exception ex)
            {
                // Any exception from the call becomes a FAIL result with the exception text.
                return new CheckMsdLifeForAUZ() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 检查SFC料号
        /// <summary>
        /// 检查SFC料号
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strSFC">板子号</param>
        /// <returns></returns>
		public static CheckSfcPn CheckSfcPn(string strURL, string strLoginID, string strClientID, string strShoporder,
            string strSFC)
        {
            // Both the shop order and the SFC are required, in addition to the URL, login and
            // client.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strShoporder) ||
                string.IsNullOrWhiteSpace(strSFC))
            {
                return new CheckSfcPn()
                {
                    RESULT = "FAIL",
                    MESSAGE = "CheckSfcPn接口中，URL地址、登录标识、客户ID、工单、SFC是必输项"
                };
            }
            // The request carries only SHOPORDER and SFC besides the login and client fields.
            ARG.CheckSfcPn obj = new ARG.CheckSfcPn()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SHOPORDER = strShoporder,
                SFC = strSFC
            };
            try
            {
                // The request goes out under the service name "CheckSfcPn".
                CheckSfcPn RE = MesHttpInterface.Get<ARG.CheckSfcPn, CheckSfcPn>(obj,
                    strURL, "CheckSfcPn");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call come back as a FAIL result instead of being thrown.
                return new CheckSfcPn() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 获取不良代码
        /// <summary>
        /// 获取不良代码
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strProjectID">项目ID</param>
        /// <param name="strStation">使用工站</param>
        /// <returns></returns>
		public static GetNcCode GetNcCode(string strURL, string strLoginID, string strClientID, string strProjectID,
            string strStation)
        {
            // The first check covers the three always-required inputs. It runs before the
            // either-or check below, so when both checks would fail, the message from this one is
            // returned.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID))
            {
                return new GetNcCode()
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetNcCode接口中，URL地址、登录标识、客户ID为必输项"
                };
            }
            // At least one of project ID and station must be non-blank. For example, project "P1"
            // with station null passes. Both null, or both "  ", return this second FAIL.
            if (string.IsNullOrWhiteSpace(strProjectID) && string.IsNullOrWhiteSpace(strStation))
            {
                return new GetNcCode()
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetNcCode接口中，项目ID和使用工站至少输入一项"
                };
            }
            // Both fields are sent as given, so a request may carry one of them blank.
            ARG.GetNcCode obj = new ARG.GetNcCode()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                PROJECT_ID = strProjectID,
                STATION = strStation
            };
            try
            {
                // The request goes out under the service name "GetNcCode", with ARG.GetNcCode and
                // GetNcCode as the paired types.
                GetNcCode RE = MesHttpInterface.Get<ARG.GetNcCode, GetNcCode>(obj,
                    strURL, "GetNcCode");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call are turned into a FAIL result with ex.Message.
                return new GetNcCode() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 通过不良现象查询对应原因和处理方案
        /// <summary>
        /// 通过不良现象查询对应原因和处理方案
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strErrorCode">NG代码</param>
        /// <param name="strStation">使用工站</param>
        /// <param name="strProjectID">项目ID</param>
        /// <returns></returns>
		public static GetRepairByCode GetRepairByCode(string strURL, string strLoginID, string strClientID,
            string strErrorCode, string strStation, string strProjectID)
        {
            // The error code is required; station and project ID are optional and not checked.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strErrorCode))
            {
                return new GetRepairByCode()
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetRepairByCode接口中，URL地址、登录标识、客户ID、不良代码是必输项"
                };
            }
            // strErrorCode goes into the field named CODE, not ERROR_CODE.
            ARG.GetRepairByCode obj = new ARG.GetRepairByCode()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                CODE = strErrorCode,
                STATION = strStation,
                PROJECT_ID = strProjectID
            };
            try
            {
                // The request goes out under the service name "GetRepairByCode".
                GetRepairByCode RE = MesHttpInterface.Get<ARG.GetRepairByCode, GetRepairByCode>(obj,
                    strURL, "GetRepairByCode");
                return RE;
            }
            catch (Exception ex)
            {
                // Any exception from the call becomes a FAIL result rather than propagating.
                return new GetRepairByCode() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 查询SFC在维修仓中的维修状态
        /// <summary>
        /// 查询SFC在维修仓中的维修状态
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSfc">板子号</param>
        /// <param name="listState">状态</param>
        /// <returns></returns>
		public static GetRepairStoreBySfc GetRepairStoreBySfc(string strURL, string strLoginID, string strClientID,
            string strSfc, List<string> listState)
        {
            // listState is not checked: a null list, an empty list, or one holding blank entries
            // all pass validation.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSfc))
            {
                return new GetRepairStoreBySfc()
                {
                    RESULT = "FAIL",
                    MESSAGE = "GetRepairStoreBySfc接口中，URL地址、登录标识、客户ID、SFC是必输项"
                };
            }
            // STATE receives the caller's list object as given, so the list's contents when the
            // request is built are what the request holds.
            ARG.GetRepairStoreBySfc obj = new ARG.GetRepairStoreBySfc()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSfc,
                STATE = listState
            };
            try
            {
                // The request goes out under the service name "GetRepairStoreBySfc", with
                // ARG.GetRepairStoreBySfc and GetRepairStoreBySfc as the paired types.
                GetRepairStoreBySfc RE = MesHttpInterface.Get<ARG.GetRepairStoreBySfc, GetRepairStoreBySfc>(obj,
                    strURL, "GetRepairStoreBySfc");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call are caught and reported as a FAIL result.
                return new GetRepairStoreBySfc() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 进维修仓之前信息确认
        /// <summary>
        /// 进维修仓之前信息确认
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">板子号</param>
        /// <returns></returns>
		public static SfcRepairToR SfcRepairToR(string strURL, string strLoginID, string strClientID, string strSFC)
        {
            // SfcRepairToR and SfcRepairToA take identical inputs and build requests with the same
            // three fields.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new SfcRepairToR()
                {
                    RESULT = "FAIL",
                    MESSAGE = "SfcRepairToR接口中，URL地址、登录标识、客户ID、SFC是必输项"
                };
            }
            // Only login, client and SFC are sent.
            ARG.SfcRepairToR obj = new ARG.SfcRepairToR()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC
            };
            try
            {
                // The service name "SfcRepairToR" is what distinguishes this call from
                // SfcRepairToA. Changing this string alone would reach the other service while the
                // request and result types stay the same.
                SfcRepairToR RE = MesHttpInterface.Get<ARG.SfcRepairToR, SfcRepairToR>(obj,
                    strURL, "SfcRepairToR");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call are returned as a FAIL result with the message text.
                return new SfcRepairToR() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 维修即将返仓
        /// <summary>
        /// 维修即将返仓
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">板子号</param>
        /// <returns></returns>
		public static SfcRepairToA SfcRepairToA(string strURL, string strLoginID, string strClientID, string strSFC)
        {
            // The same four required inputs as SfcRepairToR.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new SfcRepairToA()
                {
                    RESULT = "FAIL",
                    MESSAGE = "SfcRepairToA接口中，URL地址、登录标识、客户ID、SFC是必输项"
                };
            }
            // The request has the same field set as SfcRepairToR's.
            ARG.SfcRepairToA obj = new ARG.SfcRepairToA()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC
            };
            try
            {
                // This call differs from SfcRepairToR only in the service name "SfcRepairToA" and
                // the paired request and result types.
                SfcRepairToA RE = MesHttpInterface.Get<ARG.SfcRepairToA, SfcRepairToA>(obj,
                    strURL, "SfcRepairToA");
                return RE;
            }
            catch (Exception ex)
            {
                // Any exception from the call becomes a FAIL result.
                return new SfcRepairToA() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region SFC进维修仓
        /// <summary>
        /// SFC进维修仓
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">板子号</param>
        /// <param name="strWarehouse">入库仓位，一般不输入，MES按照配置自动分配</param>
        /// <param name="strWarehouseLocation">入库仓位的位置，一般不输入，MES按照配置自动分配</param>
        /// <param name="strRemark">备注</param>
        /// <returns></returns>
		public static RepairStoreIn RepairStoreIn(string strURL, string strLoginID, string strClientID, string strSFC,
            string strWarehouse, string strWarehouseLocation, string strRemark)
        {
            // Only the URL, login, client and SFC are required. Warehouse, warehouse location and
            // remark may be blank, and the parameter docs describe the two warehouse values as
            // normally left empty.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new RepairStoreIn()
                {
                    RESULT = "FAIL",
                    MESSAGE = "RepairStoreIn接口中，URL地址、登录标识、客户ID、SFC是必输项"
                };
            }
            // The blank optional values are copied into the request as they are; nothing here
            // fills in a warehouse.
            ARG.RepairStoreIn obj = new ARG.RepairStoreIn()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                WAREHOUSE = strWarehouse,
                WAREHOUSE_LOCATION = strWarehouseLocation,
                REMARK = strRemark
            };
            try
            {
                // The request goes out under the service name "RepairStoreIn", with
                // ARG.RepairStoreIn and RepairStoreIn as the paired types.
                RepairStoreIn RE = MesHttpInterface.Get<ARG.RepairStoreIn, RepairStoreIn>(obj,
                    strURL, "RepairStoreIn");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call are reduced to a FAIL result with ex.Message.
                return new RepairStoreIn() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region SFC从维修仓出库
        /// <summary>
        /// SFC从维修仓出库
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">板子号</param>
        /// <param name="strIsRework">是否返工</param>
        /// <returns></returns>
		public static RepairStoreOut RepairStoreOut(string strURL, string strLoginID, string strClientID, string strSFC,
            string strIsRework)
        {
            // strIsRework is not validated, so null, blank or any text passes and is sent as
            // IS_REWORK.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new RepairStoreOut()
                {
                    RESULT = "FAIL",
                    MESSAGE = "RepairStoreOut接口中，URL地址、登录标识、客户ID、SFC是必输项"
                };
            }
            // The request carries the SFC and the rework flag only, beyond login and client.
            ARG.RepairStoreOut obj = new ARG.RepairStoreOut()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                IS_REWORK = strIsRework
            };
            try
            {
                // The request goes out under the service name "RepairStoreOut".
                RepairStoreOut RE = MesHttpInterface.Get<ARG.RepairStoreOut, RepairStoreOut>(obj,
                    strURL, "RepairStoreOut");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call come back as a FAIL result.
                return new RepairStoreOut() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 板子返回指定工站
        /// <summary>
        /// 板子返回指定工站
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">板子号</param>
        /// <param name="strStationID">工站ID，与工站名称二选一</param>
        /// <param name="strStationName">工站名称，与工站ID二选一</param>
        /// <param name="strAction">过站类型，维修返返回工站时此项</param>
        /// <param name="strSfcState">SFC状态，维修返返回工站时此项</param>
        /// <param name="strRepairRework">维修返修状态，维修返返回工站时此项，维修状态为返返回工站时必输项</param>
        /// <param name="strRemark">备注信息，释放SMT空置工站时此项</param>
        /// <param name="strPreStationID">上一工站ID，释放SMT空置工站时此项，可不输</param>
        /// <returns></returns>
		public static ReworkToStation ReworkToStation(string strURL, string strLoginID, string strClientID, string strSFC,
            string strStationID, string strStationName, string strAction, string strSfcState, string strRepairRework,
            string strRemark, string strPreStationID)
        {
            // The common required inputs are checked first, so a blank SFC is reported even when
            // both station fields are also blank.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new ReworkToStation()
                {
                    RESULT = "FAIL",
                    MESSAGE = "ReworkToStation接口中，URL地址、登录标识、客户ID、SFC是必输项"
                };
            }
            // At least one of station ID and station name must be non-blank. For example, ID ""
            // with name "AOI" passes, while ID null with name "  " fails here. When both are
            // given, both are sent.
            if (string.IsNullOrWhiteSpace(strStationID) && string.IsNullOrWhiteSpace(strStationName))
            {
                return new ReworkToStation()
                {
                    RESULT = "FAIL",
                    MESSAGE = "ReworkToStation接口中，工站ID和工站名称必须有一项"
                };
            }
            // ACTION, SFC_STATE, REPAIR_REWORK, REMARK and PRE_STATION_ID are passed through
            // unchecked. The parameter docs make some of them required only for particular return
            // cases, and this method does not enforce any of those conditions.
            ARG.ReworkToStation obj = new ARG.ReworkToStation()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                STATION_ID = strStationID,
                STATION_NAME = strStationName,
                ACTION = strAction,
                SFC_STATE = strSfcState,
                REPAIR_REWORK = strRepairRework,
                REMARK = strRemark,
                PRE_STATION_ID = strPreStationID
            };
            try
            {
                // The request goes out under the service name "ReworkToStation", with
                // ARG.ReworkToStation and ReworkToStation as the paired types.
                ReworkToStation RE = MesHttpInterface.Get<ARG.ReworkToStation, ReworkToStation>(obj,
                    strURL, "ReworkToStation");
                return RE;
            }
            catch (Exception ex)
            {
                // Exceptions from the call become a FAIL result carrying only the exception
                // message.
                return new ReworkToStation() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion

        #region 板上序列号绑定
        /// <summary>
        /// 板上序列号绑定
        /// </summary>
        /// <param name="strURL">接口URL</param>
        /// <param name="strLoginID">登录标识</param>
        /// <param name="strClientID">客户ID</param>
        /// <param name="strSFC">板子号</param>
        /// <param name="strStationName">工站名称</param>
        /// <param name="strShoporder">工单</param>
        /// <param name="strDataName">绑定参数</param>
        /// <param name="strDataValue">绑定参数的值</param>
        /// <param name="strCheckShoporder">需要检查工单，默认为"是"</param>
        /// <param name="strIsFinish">是否完成绑定，默认"否"</param>
        /// <param name="strKeyBydpn">绑定参数BYD料号</param>
        /// <param name="strStationID">本工站工站ID</param>
        /// <param name="strKeyConfigID">绑定参数配置ID</param>
        /// <param name="strProjectID">项目ID</param>
        /// <param name="strProductID">产品ID</param>
        /// <param name="strQty">用量</param>
        /// <param name="strRule">规则，绑定类型为规则绑定时此项，规则绑定字段和值之间用 / 隔开输入</param>
        /// <param name="strCustomData">用户自定义数据,json字符串</param>
        /// <returns></returns>
		public static AddSfcKey AddSfcKey(string strURL, string strLoginID, string strClientID, string strSFC,
            string strStationName, string strShoporder, string strDataName, string strDataValue, string strCheckShoporder,
            string strIsFinish, string strKeyBydpn, string strStationID, string strKeyConfigID, string strProjectID,
            string strProductID, string strQty, string strRule, string strCustomData)
        {
            // Eight inputs are required: URL, login, client, SFC, station name, shop order, data
            // name and data value. The remaining ten are optional. strCheckShoporder and
            // strIsFinish have defaults described in the parameter docs, but this method applies
            // no default, so a null argument leaves the field null.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) ||
                string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC) ||
                string.IsNullOrWhiteSpace(strStationName) || string.IsNullOrWhiteSpace(strShoporder) ||
                string.IsNullOrWhiteSpace(strDataName) || string.IsNullOrWhiteSpace(strDataValue))
            {
                // The message lists the same eight required inputs as the condition above.
                return new AddSfcKey()
                {
                    RESULT = "FAIL",
                    MESSAGE = "AddSfcKey接口中，URL地址、登录标识、客户ID、SFC、工站名称、工单、绑定参数、绑定值是必输项"
                };
            }
            // strCustomData is described as a JSON string, but it is placed in CUSTOM_DATA as a
            // plain string without any parsing or checking. strRule is likewise passed through
            // without splitting on '/'.
            ARG.AddSfcKey obj = new ARG.AddSfcKey()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                STATION_NAME = strStationName,
                SHOPORDER = strShoporder,
                DATA_NAME = strDataName,
                DATA_VALUE = strDataValue,
                CHECK_SHOPORDER = strCheckShoporder,
                IS_FINISH = strIsFinish,
                KEY_BYDPN = strKeyBydpn,
                STATION_ID = strStationID,
                KEY_CONFIG_ID = strKeyConfigID,
                PROJECT_ID = strProjectID,
                PRODUCT_ID = strProductID,
                QTY = strQty,
                RULE = strRule,
                CUSTOM_DATA = strCustomData
            };
            try
            {
                // The request goes out under the service name "AddSfcKey", with ARG.AddSfcKey and
                // AddSfcKey as the paired types.
                AddSfcKey RE = MesHttpInterface.Get<ARG.AddSfcKey, AddSfcKey>(obj,
                    strURL, "AddSfcKey");
                return RE;
            }
            catch (Exception ex)
            {
                // Any exception from the call is turned into a FAIL result with ex.Message, the
                // same pattern every method in this class uses.
                return new AddSfcKey() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        #endregion
        #endregion
    }
}
