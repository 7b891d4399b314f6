/*
 * Wraps a set of MES server operations as static calls, and adds three helpers that combine those
 * calls with local file work. Each wrapper follows the same path. It rejects blank required
 * strings, copies its parameters into a matching JSON.ARG object, and passes that object with an
 * operation name to JSON.MesHttpInterface.Get. It returns the matching JSON.RET object, and any
 * exception is turned into a result whose RESULT is "FAIL". getPortLabelbyStationID downloads
 * station labels, writes them beside the executable and pairs each one with a printer port from a
 * local INI file. testDataCollect_txt and testDataCollect_xml read a test record from an INI-style
 * text file or an XML record and forward it through TestDataCollect, returning true or false with
 * a message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;

using ReadWriteLogIni_NameSpace;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class_New
    {
        /// <summary>
        /// 查询某工单某站位的产出与报废总数
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strShoporder">工单，必输项</param>
        /// <param name="strLine">线别，可以没有</param>
        /// <param name="strSchedulingID">排程ID，可以没有</param>
        /// <param name="strStationName">工站，可以没有</param>
        /// <param name="strTimeCode1">开始事务点，可以没有</param>
        /// <param name="strTimeCode2">结束事务点，可以没有</param>
        /// <returns></returns>
        public static JSON.RET.GetSfcSsCountTotal GetSfcSsCountTotal(string strURL, string strLoginID, string strClientID, string strShoporder,
                                                                    string strLine, string strSchedulingID, string strStationName, string strTimeCode1, string strTimeCode2)
        {
            // Only the URL, login and client ID are checked here. The shop order, line, scheduling
            // ID, station and both time codes go to the server exactly as passed, including null
            // or blank.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID))
            {
                // A failed check returns a result object instead of throwing. Callers can
                // therefore test RESULT for "FAIL" and read MESSAGE the same way for local checks,
                // server replies and caught exceptions.
                return new JSON.RET.GetSfcSsCountTotal() { RESULT = "FAIL", MESSAGE = "GetSfcSsCountTotal接口中，URL地址、登录标识、客户ID为必输项" };
            }
            // Each parameter is copied one-to-one into the argument object. The optional filters
            // are copied even when null, so the server decides how an absent filter is treated.
            JSON.ARG.GetSfcSsCountTotal o = new JSON.ARG.GetSfcSsCountTotal()
            {
                LOGIN_ID     = strLoginID,
                CLIENT_ID    = strClientID,
                SHOPORDER    = strShoporder,
                LINE         = strLine,
                SCHEDULING_ID= strSchedulingID,
                STATION_NAME = strStationName,
                TIME_CODE1   = strTimeCode1,
                TIME_CODE2   = strTimeCode2
            };
            try
            {
                // Get is typed by the argument class and the result class and is told the
                // operation name. Its return value is handed back unchanged, so a FAIL reported by
                // the server keeps its own MESSAGE.
                return JSON.MesHttpInterface.Get<JSON.ARG.GetSfcSsCountTotal, JSON.RET.GetSfcSsCountTotal>(o, strURL, "GetSfcSsCountTotal");
            }
            catch (Exception ex)
            {
                // Any exception from the request or from reading the reply ends here as RESULT
                // "FAIL" with the exception text, so this method never lets that call's exception
                // escape.
                return new JSON.RET.GetSfcSsCountTotal() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// GetProjectEquipment
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strProjectID">项目ID，必输项</param>
        /// <param name="strProductID">定制料号ID，必输项</param>
        /// <param name="strStationID">工站，必输项</param>
        /// <param name="strIsContinue">是否继续返回虚拟设备，可以为空</param>
        /// <returns></returns>
        public static JSON.RET.GetProjectEquipment GetProjectEquipment(string strURL, string strLoginID, string strClientID, string strProjectID, string strProductID, string  strStationID, string strIsContinue)
        {
            // Six of the seven inputs must be non-blank. Only the continue flag may be null or
            // empty, and that omission is the one difference from the required list in the message
            // below.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID)|| string.IsNullOrWhiteSpace(strProjectID)|| string.IsNullOrWhiteSpace(strProductID)|| string.IsNullOrWhiteSpace(strStationID) )
            {
                return new JSON.RET.GetProjectEquipment() { RESULT = "FAIL", MESSAGE = "GetProjectEquipment接口中，URL地址、登录标识、客户ID、项目ID、定制料号ID、工站ID为必输项" };
            }
            // The continue flag goes into CONTINU unchanged. No default is filled in when it is
            // blank.
            JSON.ARG.GetProjectEquipment o = new JSON.ARG.GetProjectEquipment()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                PROJECT_ID = strProjectID,
                PRODUCT_ID = strProductID,
                STATION_ID = strStationID,
                CONTINU  = strIsContinue
            };
            try
            {
                // The operation name passed to Get matches the method name, as it does for most
                // wrappers here.
                return JSON.MesHttpInterface.Get<JSON.ARG.GetProjectEquipment, JSON.RET.GetProjectEquipment>(o, strURL, "GetProjectEquipment");
            }
            catch (Exception ex)
            {
                // Exceptions become a FAIL result carrying only ex.Message. The stack trace and
                // inner exceptions are not kept.
                return new JSON.RET.GetProjectEquipment() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 验证工单所有站位设备是否正常
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strLine">线别,必输项</param>
        /// <param name="strShoporder">工单,必输项</param>
        /// <returns></returns>
        public static JSON.RET.CheckAllStationEquipment CheckAllStationEquipment(string strURL, string strLoginID, string strClientID, string strLine, string strShoporder, string strProductID=null)
        {
            // The line and the shop order are required. strProductID has a default of null and is
            // not checked, so callers that omit it send a null PRODUCT_ID.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strLine)  || string.IsNullOrWhiteSpace(strShoporder) )
            {
                return new JSON.RET.CheckAllStationEquipment() { RESULT = "FAIL", MESSAGE = "CheckAllStationEquipment接口中，URL地址、登录标识、客户ID、线别、工单为必输项" };
            }
            // PRODUCT_ID is set even when the optional argument was left at its default, so the
            // argument object always carries all five fields.
            JSON.ARG.CheckAllStationEquipment o = new JSON.ARG.CheckAllStationEquipment()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                LINE = strLine,
                SHOPORDER = strShoporder,
                PRODUCT_ID = strProductID
            };
            try
            {
                // The request is sent under the name "CheckAllStationEquipment". The reply's
                // RESULT tells the caller whether the check passed.
                return JSON.MesHttpInterface.Get<JSON.ARG.CheckAllStationEquipment, JSON.RET.CheckAllStationEquipment>(o, strURL, "CheckAllStationEquipment");
            }
            catch (Exception ex)
            {
                // The same error shape as the other wrappers is used, so one caller routine can
                // handle every result type.
                return new JSON.RET.CheckAllStationEquipment() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 实时根据无体事务点的异常反馈更换设备数据，只传工单号以及任意一个站位的事务点异常数据，和工站ID是必输项
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strSFC">产品序号,必输项</param>
        /// <returns></returns>
        public static JSON.RET.AutoChangeEquipment AutoChangeEquipment(string strURL, string strLoginID, string strClientID, string strSFC)
        {
            // Only the product serial (SFC) is needed beyond the three common inputs. No station
            // or shop order is sent by this wrapper, whatever the summary lists.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC)  )
            {
                return new JSON.RET.AutoChangeEquipment() { RESULT = "FAIL", MESSAGE = "AutoChangeEquipment接口中，URL地址、登录标识、客户ID、SFC是必输项" };
            }
            // The argument object holds just the login, the client and the SFC.
            JSON.ARG.AutoChangeEquipment o = new JSON.ARG.AutoChangeEquipment()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC
            };
            try
            {
                // The operation name is "AutoChangeEquipment". Any equipment change happens on the
                // server, and nothing is changed locally.
                return JSON.MesHttpInterface.Get<JSON.ARG.AutoChangeEquipment, JSON.RET.AutoChangeEquipment>(o, strURL, "AutoChangeEquipment");
            }
            catch (Exception ex)
            {
                // A caught exception is reported with RESULT "FAIL" so the caller never sees a
                // throw from this wrapper.
                return new JSON.RET.AutoChangeEquipment() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 流量站验证
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strProjectName">项目名称,必输项</param>
        /// <param name="strLine">线体,必输项</param>
        /// <returns></returns>
        public static JSON.RET.FluxCheckStatus GetFluxCheckStatus(string strURL, string strLoginID, string strClientID, string strProjectName, string strLine)
        {
            // Both the project name and the line are required and are tested for whitespace-only
            // values as well as null.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strProjectName) || string.IsNullOrWhiteSpace(strLine))
            {
                return new JSON.RET.FluxCheckStatus() { RESULT = "FAIL", MESSAGE = "GetFluxCheckStatus接口中，URL地址、登录标识、客户ID、项目名称、线体是必输项" };
            }
            // The argument type is FluxCheckStatus while the operation name sent below is
            // "GetFluxCheckStatus". The two names differ for this call only.
            JSON.ARG.FluxCheckStatus o = new JSON.ARG.FluxCheckStatus()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                PROJECT_NAME = strProjectName,
                LINE = strLine
            };
            try
            {
                // The server operation is addressed as "GetFluxCheckStatus". Renaming the method
                // would not change what the server receives.
                return JSON.MesHttpInterface.Get<JSON.ARG.FluxCheckStatus, JSON.RET.FluxCheckStatus>(o, strURL, "GetFluxCheckStatus");
            }
            catch (Exception ex)
            {
                // Errors are folded into a FluxCheckStatus result with RESULT "FAIL".
                return new JSON.RET.FluxCheckStatus() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 查询某设备当天已使用未转站次数，如果该次数超过了系统配置的该设备的使用次数，则弹出提示消息，暂停使用
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strSFC">产品序号，必输项</param>
        /// <param name="strEquipmentNo">资产编号(设备编号),必输项</param>
        /// <returns></returns>
        public static JSON.RET.CheckEquipmentUseQty CheckEquipmentUseQty(string strURL, string strLoginID, string strClientID, string strSFC, string strEquipmentNo)
        {
            // The SFC and the equipment (asset) number are both mandatory. Any usage-count limit
            // is applied by the server, not in this method.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC) || string.IsNullOrWhiteSpace(strEquipmentNo))
            {
                return new JSON.RET.CheckEquipmentUseQty() { RESULT = "FAIL", MESSAGE = "CheckEquipmentUseQty接口中，URL地址、登录标识、客户ID、SFC、资产编号(设备编号)是必输项" };
            }
            // Only four fields are sent. The comparison against the configured usage count is left
            // to the server reply.
            JSON.ARG.CheckEquipmentUseQty o = new JSON.ARG.CheckEquipmentUseQty()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC,
                EQUIPMENT_NO = strEquipmentNo
            };
            try
            {
                // The caller must read the reply's RESULT and MESSAGE to decide whether to pause
                // the equipment. This method only returns them.
                return JSON.MesHttpInterface.Get<JSON.ARG.CheckEquipmentUseQty, JSON.RET.CheckEquipmentUseQty>(o, strURL, "CheckEquipmentUseQty");
            }
            catch (Exception ex)
            {
                // Exceptions become a FAIL result, so a network error looks like any other refusal
                // to the caller.
                return new JSON.RET.CheckEquipmentUseQty() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 查询线损AVG状态
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strFixture">夹具编号,必输项</param>
        /// <returns></returns>
        public static JSON.RET.GetLineLossState GetLineLossState(string strURL, string strLoginID, string strClientID, string strFixture)
        {
            // The fixture number is the only key beyond login and client.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strFixture))
            {
                return new JSON.RET.GetLineLossState() { RESULT = "FAIL", MESSAGE = "GetLineLossState接口中，URL地址、登录标识、客户ID、夹具编号是必输项" };
            }
            // The argument object carries LOGIN_ID, CLIENT_ID and FIXTURE only.
            JSON.ARG.GetLineLossState o = new JSON.ARG.GetLineLossState()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                FIXTURE = strFixture
            };
            try
            {
                // The line-loss state comes back in the GetLineLossState result exactly as the
                // server returns it.
                return JSON.MesHttpInterface.Get<JSON.ARG.GetLineLossState, JSON.RET.GetLineLossState>(o, strURL, "GetLineLossState");
            }
            catch (Exception ex)
            {
                // A caught exception is reported as FAIL with its message.
                return new JSON.RET.GetLineLossState() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 写入LINELOSS TEST数据明细,XML文件路径传全路径string filePath = System.Windows.Forms.Application.StartupPath + @"\EXP110109062601.xml";
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strFixture">夹具编号,必输项</param>
        /// <param name="strPcID">Pc指定设备编号</param>
        /// <param name="strRfLine">射频线号</param>
        /// <param name="strInstrument">仪表</param>
        /// <param name="strFilePath">xml文件路径</param>
        /// <returns></returns>
        public static JSON.RET.AddLineLossCheck AddLineLossCheck(string strURL, string strLoginID, string strClientID, string strFixture,
                                                                string strPcID, string strRfLine, string strInstrument, string strFilePath)
        {
            // Only the fixture is required. PC ID, RF line, instrument and file path are passed
            // through even when null or blank.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strFixture) )
            {
                return new JSON.RET.AddLineLossCheck() { RESULT = "FAIL", MESSAGE = "AddLineLossCheck接口中，URL地址、登录标识、客户ID、夹具编号是必输项" };
            }
            // FILE_PATH receives the path text only. This method neither opens nor checks the
            // file, so whatever the server does with that path is outside this code.
            JSON.ARG.AddLineLossCheck o = new JSON.ARG.AddLineLossCheck()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                FIXTURE = strFixture,
                PC_ID = strPcID,
                RF_LINE = strRfLine,
                INSTRUMENT = strInstrument,
                FILE_PATH = strFilePath
            };
            try
            {
                // The operation name is "AddLineLossCheck". The result is returned without
                // inspection.
                return JSON.MesHttpInterface.Get<JSON.ARG.AddLineLossCheck, JSON.RET.AddLineLossCheck>(o, strURL, "AddLineLossCheck");
            }
            catch (Exception ex)
            {
                // Exceptions are converted to a FAIL result like every other wrapper.
                return new JSON.RET.AddLineLossCheck() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 夹具线损验证,求平均值保存
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strFixture">夹具编号,必输项</param>
        /// <param name="strPcID">Pc指定设备编号</param>
        /// <param name="strRfLine">射频线号</param>
        /// <param name="strInstrument">仪表</param>
        /// <returns></returns>
        public static JSON.RET.LineLossFixtureCheck LineLossFixtureCheck(string strURL, string strLoginID, string strClientID, string strFixture,
                                                                         string strPcID, string strRfLine, string strInstrument)
        {
            // Same required set as AddLineLossCheck, minus the file path. PC ID, RF line and
            // instrument are optional here.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strFixture) )
            {
                return new JSON.RET.LineLossFixtureCheck() { RESULT = "FAIL", MESSAGE = "LineLossFixtureCheck接口中，URL地址、登录标识、客户ID、夹具编号是必输项" };
            }
            // The argument object mirrors AddLineLossCheck's fields without FILE_PATH. Any
            // averaging is done by the server.
            JSON.ARG.LineLossFixtureCheck o = new JSON.ARG.LineLossFixtureCheck()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                FIXTURE = strFixture,
                PC_ID = strPcID,
                RF_LINE = strRfLine,
                INSTRUMENT = strInstrument
            };
            try
            {
                // Sent as "LineLossFixtureCheck". The reply is returned unchanged.
                return JSON.MesHttpInterface.Get<JSON.ARG.LineLossFixtureCheck, JSON.RET.LineLossFixtureCheck>(o, strURL, "LineLossFixtureCheck");
            }
            catch (Exception ex)
            {
                // Exceptions become a FAIL result carrying ex.Message.
                return new JSON.RET.LineLossFixtureCheck() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 查询人员对应的仓库
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号,必输项</param>
        /// <param name="strWarehouseType">仓库类型,必输项(L-线边仓 S-区域仓)</param>
        /// <returns></returns>
        public static JSON.RET.GetUserWarehouse GetUserWarehouse(string strURL, string strLoginID, string strWarehouseType)
        {
            // This wrapper has no client ID parameter. The warehouse type is only checked for
            // being non-blank, so a value other than the L or S named in the summary still reaches
            // the server.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strWarehouseType))
            {
                return new JSON.RET.GetUserWarehouse() { RESULT = "FAIL", MESSAGE = "GetUserWarehouse接口中，URL地址、登录标识、仓库类型为必输项" };
            }
            // Only LOGIN_ID and WAREHOUSE_TYPE are set. CLIENT_ID is never assigned by this
            // method.
            JSON.ARG.GetUserWarehouse o = new JSON.ARG.GetUserWarehouse()
            {
                LOGIN_ID = strLoginID,
                WAREHOUSE_TYPE = strWarehouseType
            };
            try
            {
                // The operation name is "GetUserWarehouse".
                return JSON.MesHttpInterface.Get<JSON.ARG.GetUserWarehouse, JSON.RET.GetUserWarehouse>(o, strURL, "GetUserWarehouse");
            }
            catch (Exception ex)
            {
                // A caught exception yields RESULT "FAIL" with the exception message.
                return new JSON.RET.GetUserWarehouse() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 查询某打印DID的配置
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strDID">DID,必输项</param>
        /// <param name="strShoporder">工单,非必输</param>
        /// <param name="strLine">线别,非必输</param>
        /// <returns></returns>
        public static JSON.RET.GetPrintData GetPrintData(string strURL, string strLoginID, string strClientID, string strDID, string strShoporder, string strLine)
        {
            // The DID is required. The shop order and line are optional and are sent even when
            // null.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strDID))
            {
                return new JSON.RET.GetPrintData() { RESULT = "FAIL", MESSAGE = "GetPrintData接口中，URL地址、登录标识、客户ID、DID为必输项" };
            }
            // Five fields are copied. SHOPORDER and LINE may be null.
            JSON.ARG.GetPrintData o = new JSON.ARG.GetPrintData()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                DID = strDID,
                SHOPORDER =strShoporder,
                LINE = strLine
            };
            try
            {
                // The print configuration comes back inside the GetPrintData result for the caller
                // to read.
                return JSON.MesHttpInterface.Get<JSON.ARG.GetPrintData, JSON.RET.GetPrintData>(o, strURL, "GetPrintData");
            }
            catch (Exception ex)
            {
                // Errors are reported through the same FAIL shape.
                return new JSON.RET.GetPrintData() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 查询HW PCBA中走站状态
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strSFC">SFC,必输项</param>
        /// <returns></returns>
        public static JSON.RET.CheckHwPcbaEndState CheckHwPcbaEndState(string strURL, string strLoginID, string strClientID, string strSFC)
        {
            // Only the SFC is required beyond the three common inputs.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new JSON.RET.CheckHwPcbaEndState() { RESULT = "FAIL", MESSAGE = "CheckHwPcbaEndState接口中，URL地址、登录标识、客户ID、SFC为必输项" };
            }
            // The argument object carries login, client and SFC.
            JSON.ARG.CheckHwPcbaEndState o = new JSON.ARG.CheckHwPcbaEndState()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                SFC = strSFC
            };
            try
            {
                // The operation name is "CheckHwPcbaEndState".
                return JSON.MesHttpInterface.Get<JSON.ARG.CheckHwPcbaEndState, JSON.RET.CheckHwPcbaEndState>(o, strURL, "CheckHwPcbaEndState");
            }
            catch (Exception ex)
            {
                // Exceptions become a FAIL result.
                return new JSON.RET.CheckHwPcbaEndState() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// 查询盘古工单与PPID的数量关系
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="PPID">PPID,必输项</param>
        /// <returns></returns>
        public static JSON.RET.GetPanguTbOrderPpid GetPanguTbOrderPpid(string strURL, string strLoginID, string PPID )
        {
            // There is no client ID here. The login and the PPID are the only required values
            // besides the URL.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(PPID))
            {
                return new JSON.RET.GetPanguTbOrderPpid() { RESULT = "FAIL", MESSAGE = "GetPanguTbOrderPpid接口中，URL地址、登录标识、PPID为必输项" };
            }
            // The PPID parameter keeps the same name as the argument field it fills.
            JSON.ARG.GetPanguTbOrderPpid o = new JSON.ARG.GetPanguTbOrderPpid()
            {
                LOGIN_ID = strLoginID,
                PPID = PPID
            };
            try
            {
                // The operation name is "GetPanguTbOrderPpid".
                return JSON.MesHttpInterface.Get<JSON.ARG.GetPanguTbOrderPpid, JSON.RET.GetPanguTbOrderPpid>(o, strURL, "GetPanguTbOrderPpid");
            }
            catch (Exception ex)
            {
                // A caught exception is returned as FAIL with its message.
                return new JSON.RET.GetPanguTbOrderPpid() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }

        /// <summary>
        /// FLASH序列号
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="clientid">CLIENTID</param>
        /// <param name="flashtoken">FLASH_TOKEN 同一Flash文件，线上线下配置同一值</param>
        /// <param name="pcid">PCID</param>
        /// <returns></returns>
        public static JSON.RET.Flash Flash(string strURL, string strLoginID, string strClientID, string clientid, string flashtoken, string pcid)
        {
            // Both strClientID and clientid must be non-blank. They fill two separate fields,
            // CLIENT_ID and CLIENTID, so a caller has to supply a value for each.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(clientid) || string.IsNullOrWhiteSpace(flashtoken) || string.IsNullOrWhiteSpace(pcid))
            {
                return new JSON.RET.Flash() { RESULT = "FAIL", MESSAGE = "Flash接口中，URL地址、登录标识、CLIENTID、FLASH_TOKEN、PCID为必输项" };
            }
            // FLASH_TOKEN and PCID are copied unchanged. Per the parameter notes, the same flash
            // file should use the same token everywhere.
            JSON.ARG.Flash o = new JSON.ARG.Flash()
            {
                LOGIN_ID = strLoginID,
                CLIENT_ID = strClientID,
                CLIENTID = clientid,
                FLASH_TOKEN = flashtoken,
                PCID = pcid
            };
            try
            {
                // Unlike the other wrappers, the operation name is "migate.Flash" rather than the
                // bare method name. Keep that exact string if the call is moved.
                return JSON.MesHttpInterface.Get<JSON.ARG.Flash, JSON.RET.Flash>(o, strURL, "migate.Flash");
            }
            catch (Exception ex)
            {
                // Exceptions become a Flash result with RESULT "FAIL".
                return new JSON.RET.Flash() { RESULT = "FAIL", MESSAGE = ex.Message };
            }
        }
        
        /// <summary>
        /// 该函数的作用：根据工站号获取标签，写本地，并通过"标签名#打印机端口"确定 strRefPortLabelName的值, 存储在: System.Windows.Forms.Application.StartupPath ,如"打印机式样#PT20Y(并行口)"=="测试标签打印#LPT1"
        /// 返回值: 在调用本函数以后,strRefPortLabelName==null报错
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strStationID">工站ID</param>
        /// <param name="strProduct">需要打印的料号</param>
        /// <param name="strRefPortLabelName">返回打印的标签</param>
        /// <param name="strRefMessage">返回的错误信息</param>
        /// <returns>返回true和false</returns>
        public static bool getPortLabelbyStationID(string strURL, string strLoginID, string strClientID, string strStationID, string strProduct, ref string strRefPortLabelName, ref string strRefMessage)
        {
            // Both out values are cleared first. Every false return therefore leaves
            // strRefPortLabelName null, which is the condition the summary tells callers to test.
            strRefPortLabelName = null;
            strRefMessage = null;
            try
            {
                // The station's label list is requested through GetStationLabelData, with null for
                // its last two arguments.
                JSON.RET.GetStationLabelData GetStationLabelDataJson = GetStationLabelData(strURL, strLoginID, strClientID, strStationID, null, null);
                // If RESULT itself is null, Equals throws. The catch below then returns false with
                // the exception text.
                if (GetStationLabelDataJson.RESULT.Equals("FAIL"))
                {
                    strRefMessage = GetStationLabelDataJson.MESSAGE;
                    // A server FAIL is passed back through strRefMessage and nothing is written to
                    // disk.
                    return false;
                }
                // A null LABELS list throws here and is handled by the catch.
                int nCount = GetStationLabelDataJson.LABELS.Count;
                // An empty label list is treated as an error, so true is only returned when at
                // least one label file was written.
                if (nCount == 0)
                {
                    strRefMessage = "未获取到工站标签";
                    return false;
                }
                // One printer port is stored per label, at the same index, so the i-th label pairs
                // with the i-th port.
                string[] szPrintPort = new string[nCount];

                // The ports come from the SYSTEM section of \cfg\localConfig.ini, opened once and
                // read for every label.
                ReadWriteLogIni aReadWriteLogIni = new ReadWriteLogIni();//读写工具


                //读出本地化文件下的 标签和打印机端口: 
                aReadWriteLogIni.IniFile("\\cfg\\localConfig.ini");
                // Label positions map to keys as 0→PrintPort1, 1→PrintPort2, 2→PrintPort3, and
                // every position from 3 upward reuses PrintPort3. With five labels, the last three
                // therefore print on the same port.
                for (int i = 0; i < nCount; i++)
                {
                  
                    // This starting value is always replaced by one of the two branches below.
                    string sz = "PrintPort1";
                    if (i < 3)
                    {
                        sz = "PrintPort" + (i + 1);
                    }
                    else
                    {
                        sz = "PrintPort3";
                    }
                    // The read fills szPrintPort[i] through the ref argument. Its return value is
                    // treated as the length of what was read.
                    int nRetLength = aReadWriteLogIni.IniReadValue("SYSTEM", sz, ref szPrintPort[i]);
                    // A zero-length read stops the method before any label file is written, so a
                    // missing port setting leaves the disk unchanged.
                    if (nRetLength == 0)
                    {
                        strRefMessage = "没有配置打印机端口，请点击右下角的扳手按钮配置打印机端口";
                        return false;
                    }
                    
                }

                // Label file names are collected in server order so they can be paired with ports
                // after all files are saved.
                string[] szLabelName = new string[nCount];
                //把获取到的标签写到本地:
                int f1cn = 0;
                // f1cn advances once per label and keeps szLabelName aligned with szPrintPort.
                foreach (JSON.RET.GetStationLabelData.LABELSLIST ll in GetStationLabelDataJson.LABELS)
                {
                    szLabelName[f1cn] = ll.FILE_NAME;
                    List<string> lc = ll.DATA;
                    // Each string in DATA becomes one byte of the label file, in list order.
                    byte[] byt = new byte[lc.Count];
                    for (int i = 0; i < lc.Count; i++)
                    {
                        // Negative values are masked to their low eight bits, so "-1" becomes 255
                        // and "-128" becomes 128. A non-number throws FormatException, and a value
                        // above 255 throws OverflowException in byte.Parse. Both end in the catch
                        // and return false.
                        if (int.Parse(lc[i].ToString()) < 0)
                        {
                            byt[i] = (byte)(0xFF & int.Parse(lc[i].ToString()));
                        }
                        else
                        {
                            byt[i] = byte.Parse(lc[i].ToString());
                        }

                    }
                    // The directory keeps a trailing separator so the prefix test below matches
                    // only this folder. A sibling folder whose name merely begins with the same
                    // text does not match.
                    string strLabelDir = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    // The file is named product + "-" + server file name inside the startup
                    // folder. For product "P1" and file "a.btw", that gives
                    // <StartupPath>\P1-a.btw.
                    string strLabelPath = Path.GetFullPath(Path.Combine(strLabelDir, strProduct + "-" + szLabelName[f1cn]));
                    // A name that resolves outside the startup folder, such as one containing
                    // "..\", is refused. Any labels written before it stay on disk.
                    if (!strLabelPath.StartsWith(strLabelDir, StringComparison.OrdinalIgnoreCase))
                    {
                        strRefMessage = "标签文件名无效: " + szLabelName[f1cn];
                        return false;
                    }
                    // FileMode.Create replaces an existing file of the same name, so each call
                    // overwrites the previous download for that product and label.
                    FileStream fs = new FileStream(strLabelPath, FileMode.Create);
                    fs.Write(byt, 0, byt.Length);
                    fs.Close();
                    // The index is only advanced after the file is written, so the name array and
                    // the port array stay in step.
                    f1cn++;
                }


                // strRefPortLabelName 里面的值如"打印机式样#PT20Y(并行口)"=="测试标签打印#LPT1" 的组合,"xx.12#PT20Y(并行口);yy.23#LPT2" ";"是分隔符
                for (int i = 0; i < nCount; i++)
                {
                    // The first pair starts the string and later pairs are appended after ";".
                    // With ports "LPT1","LPT2", product "P1" and labels "a.btw","b.btw", the
                    // result is "LPT1#P1-a.btw;LPT2#P1-b.btw".
                    if (i == 0)
                    {
                        strRefPortLabelName = szPrintPort[i] + "#" + strProduct + "-" + (szLabelName[i]);
                    }
                    else
                    {
                        // The label part matches the file name written above, so a caller can
                        // split on ";" and then "#" to get a port and a local file name.
                        strRefPortLabelName += ";" + szPrintPort[i] + "#" + strProduct + "-" + szLabelName[i];
                    }
                }           
            }
            catch (Exception e)
            {
                // The " catch" suffix marks messages that came from an exception rather than from
                // the server.
                strRefMessage = e.Message + " catch";
                return false;
            }
            // True is reached only after every label is written and the combined port-label string
            // is built.
            return true;
        }

        /// <summary>
        /// 测试数据保存 TXT格式
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strTestFile">测试数据文件,strTestDataFilePath = testStationConfig.ini中的：TestData文件</param>
        /// <param name="strProductName">产品料号,必输项</param>
        /// <param name="strShoporder">工单,必输项</param>
        /// <param name="strTestCount">测试次数与PLM配置对比,--：表示不关心此次测试， 0:正常测试次数, 大于0: 累计测试次数, 其他:异常测试次数,必输项</param>
        /// <param name="strRefMessage">返回错误信息</param>
        /// <returns>返回true和false</returns>
        public static bool testDataCollect_txt(string strURL, string strLoginID, string strClientID, string strTestFile, string strProductName, string strShoporder, string strTestCount, ref string strRefMessage)
        {
            // The message is cleared so a true return always leaves it null.
            strRefMessage = null;
            try
            {
                // A name containing a backslash is used as given. A bare name is looked up in the
                // startup folder, so "data.txt" is checked as <StartupPath>\data.txt. A null
                // strTestFile throws here and ends in the catch.
                if (!File.Exists((strTestFile.IndexOf("\\") >= 0 ? strTestFile : Path.Combine(Application.StartupPath, strTestFile))))
                {
                    strRefMessage = "FAIL " + strTestFile + "文件不存在";
                    return false;
                }

                ReadWriteLogIni aReadWriteLogIni = new ReadWriteLogIni();
                // For a bare name, the INI reader is given the name with a leading backslash
                // rather than the full path used in the existence check above.
                aReadWriteLogIni.IniFile((strTestFile.IndexOf("\\") >= 0 ? strTestFile : "\\" + strTestFile));
                // szValue is one buffer reused by every read. Each field below is only assigned
                // when its own read returns 1, so a failed read cannot copy the previous key's
                // value.
                string szValue = null;
                string szOP_ID = null;  //操作その ID
                string szProject_Name = null;//料号
                string szTest_Station = null;//工站
                string szLine_No = null;     //产线
                string szStation_ID = null;  //工位
                string szFixture_No = null;  //夹具编号
                string szVersion = null;     //测试架软体版本
                string szStartTime = null;   //测试开始时间
                string szSW_Version = null;  //主机软件版本
                string szHW_Version = null;  //主机硬体版本
                string szSN = null;          //SN用来取PPID
                string szTest_Result = null; //测试结果
                string szFail_Item = null;   //测试失败Item
                string szFail_Value = null;  //测试失败Value
                string szError_Code = null;  //错误代码
                string szElapse_Time = null; //测试时间

                // Every HEAD field that is not read this way stays null and is sent to the server
                // as null.
                if (aReadWriteLogIni.IniReadValue("HEAD", "OP_ID", ref szValue) == 1)
                {
                    szOP_ID = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "Project_Name", ref szValue) == 1)
                {
                    szProject_Name = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "Test_Station", ref szValue) == 1)
                {
                    szTest_Station = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "Line_No", ref szValue) == 1)
                {
                    szLine_No = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "Station_ID", ref szValue) == 1)
                {
                    szStation_ID = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "Fixture_No", ref szValue) == 1)
                {
                    szFixture_No = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "Version", ref szValue) == 1)
                {
                    szVersion = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "StartTime", ref szValue) == 1)
                {
                    szStartTime = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "SW_Version", ref szValue) == 1)//SW_Version
                {
                    szSW_Version = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "HW_Version", ref szValue) == 1)
                {
                    szHW_Version = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("HEAD", "SN", ref szValue) == 1)
                {
                    szSN = szValue;
                }
                // The outcome fields come from the TEST_RESULT section under the same rule of
                // assigning only when the read returns 1.
                if (aReadWriteLogIni.IniReadValue("TEST_RESULT", "Test_Result", ref szValue) == 1)
                {
                    szTest_Result = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("TEST_RESULT", "Fail_Item", ref szValue) == 1)
                {
                    szFail_Item = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("TEST_RESULT", "Fail_Value", ref szValue) == 1)
                {
                    szFail_Value = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("TEST_RESULT", "Error_Code", ref szValue) == 1)
                {
                    szError_Code = szValue;
                }
                if (aReadWriteLogIni.IniReadValue("TEST_RESULT", "Elapse_Time", ref szValue) == 1)
                {
                    szElapse_Time = szValue;
                }
                // Both arrays are filled by GetAllKeyValues through ref. If it leaves pKeys null,
                // the loop below throws and the method returns false.
                string[] pKeys = null;
                string[] pValues = null;
                // Keys and values are paired by index from the TEST_DATA section into the
                // dictionary handed to TestDataCollect.
                Dictionary<string, string> dc1 = new Dictionary<string, string>();
                aReadWriteLogIni.GetAllKeyValues("TEST_DATA", ref pKeys, ref pValues);
                for (int i = 0; i < pKeys.Length; i++)
                {
                    // A repeated key makes Add throw ArgumentException, and a values array shorter
                    // than the keys throws IndexOutOfRangeException. Either one makes the method
                    // return false through the catch.
                    dc1.Add(pKeys[i], pValues[i]);
                }

                //调用MES接口，数据保存到MES中
                JSON.RET.TestDataCollect TestDataCollectJson = TestDataCollect(strURL, strLoginID, strClientID, szTest_Station, szProject_Name, null, szOP_ID, //szLogID
                                                                                szStation_ID, szSN, strShoporder, strProductName, szLine_No, szFixture_No, szVersion, 
                                                                                string.IsNullOrWhiteSpace(szStartTime) ? DateTime.Now.ToString() : szStartTime,
                                                                                szSW_Version, szHW_Version, szTest_Result, szFail_Item, szFail_Value, szError_Code, 
                                                                                szElapse_Time, strTestCount, dc1);

                // The record is forwarded with null for the log ID, and with the product name,
                // shop order and test count supplied by the caller. A blank StartTime is replaced
                // by DateTime.Now in the current culture's format.
                if (TestDataCollectJson.RESULT.Equals("FAIL"))
                {
                    strRefMessage = TestDataCollectJson.MESSAGE;
                    return false;

                }
                // True means the server did not report FAIL. Any other RESULT value is accepted.
                return true;
            }
            catch (Exception e)
            {
                // Exceptions from file access, INI reading or the MES call all end here with the "
                // catch" suffix.
                strRefMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// 测试数据保存 XML格式
        /// </summary>
        /// <param name="strURL">获取url接口的地址</param>
        /// <param name="strLoginID">登录账号</param>
        /// <param name="strClientID">客户端ID</param>
        /// <param name="strTestFile">xml文件路径,为空,则采用 strTestContent 字符串数据,非空,则直接读取该文件,并转换为strTestContent </param>
        /// <param name="strTestContent">xml字符串,必输项, 实际上保存的数据应为：Encoding.Default.GetBytes(aStringBuilder.ToString()); 以便传给客户端</param>
        /// <param name="strProjectName">项目名称,必输项</param>
        /// <param name="strProductName">产品料号,必输项</param>
        /// <param name="strShoporder">工单,必输项</param>
        /// <param name="strTestCount">测试次数与PLM配置对比,--：表示不关心此次测试， 0:正常测试次数, 大于0: 累计测试次数, 其他:异常测试次数,必输项</param>
        /// <param name="strRefMessage">返回错误信息</param>
        /// <returns>返回true和false</returns>
        public static bool testDataCollect_xml(string strURL, string strLoginID, string strClientID, string strTestFile, string strTestContent, string strProjectName, string strProductName, string strShoporder, string strTestCount, ref string strRefMessage)
        {
            // The message is cleared so a true return leaves it null.
            strRefMessage = null;
            try
            {
                string strXmled_Filename = null;

                // A non-blank strTestFile is always joined to the startup folder with a backslash,
                // so it must be a relative name. In this case strTestContent is ignored.
                if (!string.IsNullOrWhiteSpace(strTestFile))
                {
                    // For "rec.xml", the file checked and later loaded is <StartupPath>\rec.xml.
                    if (!File.Exists(Application.StartupPath + "\\" + strTestFile))
                    {
                        strRefMessage = "FAIL " + strTestFile + "文件不存在";
                        return false;
                    }
                    else
                    {
                        // The existing file is loaded directly and nothing is written.
                        strXmled_Filename = Application.StartupPath + "\\" + strTestFile;
                    }



                }
                else
                {  //当为空时，写一个xml来，再读取;当不为空时候，则直接读取该文件
                    // With no file name, the content string is written to temp.xml in the startup
                    // folder and then loaded. Each call reuses and overwrites that one file.
                    FileStream fs = null;
                    try
                    {
                        fs = new FileStream(Path.Combine(Application.StartupPath, "temp.xml"), FileMode.Create, FileAccess.Write);
                        // The text is written with Encoding.Default, the encoding the parameter
                        // notes name for the content.
                        StreamWriter r = new StreamWriter(fs, System.Text.Encoding.Default);
                        r.Write(strTestContent);
                        r.Flush();
                        r.Close();
                    }
                    catch { }
                    finally
                    {
                        fs.Close();
                        // The file name is set in finally, so loading proceeds with whatever
                        // temp.xml then contains, even if writing it failed.
                        strXmled_Filename = Path.Combine(Application.StartupPath, "temp.xml");
                    }
                }
                XmlDocument xDocument = new XmlDocument();
                // Clearing XmlResolver stops Load from fetching external DTDs or entities
                // referenced by the record.
                xDocument.XmlResolver = null;
                xDocument.Load(strXmled_Filename);
                // The root element must be named testRecord. If it is not, Root is null, the first
                // GetAttribute throws, and the catch returns false.
                XmlNode Root = xDocument.SelectSingleNode("testRecord");
                //操作员ID
                string strOperatorId = ((XmlElement)Root).GetAttribute("operatorId");
                //工站ID
                string strStationNo = ((XmlElement)Root).GetAttribute("testStep");
                //线体ID
                string strLineNo = ((XmlElement)Root).GetAttribute("lineNo");
                //工位ID
                string strStationId = ((XmlElement)Root).GetAttribute("stationNo");
                //测试位置
                string strFixtureId = ((XmlElement)Root).GetAttribute("fixtureId");
                //测试软件版本
                string strSwRev = ((XmlElement)Root).GetAttribute("swRev");
                //产品测试结果
                string strTestStatus = ((XmlElement)Root).GetAttribute("testStatus");
                //测试失败代码
                string strSymptomCode = ((XmlElement)Root).GetAttribute("symptomCode");
                //测试持续时间
                string strDuration = ((XmlElement)Root).GetAttribute("duration");
                //产品序列号
                string strSFC = null;
                // The dictionary collects only the testElements entries, keyed V0001, V0002 and
                // onward.
                Dictionary<string, string> dc1 = new Dictionary<string, string>();
                //测试详细数据
                XmlNodeList listS = Root.ChildNodes;
                // Only direct children of the root are scanned. If there are several uutInfo
                // elements, the last one sets the SFC, and with none the SFC stays null.
                foreach (XmlNode x in listS)
                {
                    if (x.Name == "uutInfo")
                    {
                        strSFC = ((XmlElement)x).GetAttribute("serialNoFactory");
                    }
                    if (x.Name == "testElements")
                    {
                        // The counter restarts at 1 for each testElements block. A second block
                        // would repeat V0001, and Add would throw.
                        int inx = 1;
                        XmlNodeList l1 = x.ChildNodes;
                        // Every child is cast to XmlElement. A comment or other non-element child
                        // makes the cast throw, which ends in the catch and returns false.
                        foreach (XmlNode xf in l1)
                        {
                            string strItemName = ((XmlElement)xf).GetAttribute("name");
                            string strValue = null;
                            // booleanTest entries store their status and every other element type
                            // stores its value, each prefixed with the item name and a colon.
                            if (xf.Name == "booleanTest")
                            {
                                strValue = strItemName + ":" + ((XmlElement)xf).GetAttribute("status");
                            }
                            else
                            {
                                strValue = strItemName + ":" + ((XmlElement)xf).GetAttribute("value");
                            }
                            // The key is zero-padded to four digits. A booleanTest named "Power"
                            // with status "Passed" as the first item gives "V0001" →
                            // "Power:Passed". Keys past 9999 simply grow to five digits.
                            dc1.Add("V" + inx.ToString().PadLeft(4, '0'), strValue);
                            inx++;
                        }
                    }
                }
                //调用MES接口，数据保存到MES中
                JSON.RET.TestDataCollect TestDataCollectJson = TestDataCollect( strURL, strLoginID, strClientID, strStationNo, strProjectName, null, strOperatorId, //szLogID
                                                                                strStationId, strSFC, strShoporder, strProductName, strLineNo, strFixtureId, strSwRev, 
                                                                                 System.DateTime.Now.ToString(), null, null, 
                                                                                strTestStatus, null, null, strSymptomCode, strDuration, strTestCount, dc1);

                // The record is sent with the current time as start time and null for SW/HW
                // version, fail item and fail value. The project name, product, shop order and
                // test count come from the caller.
                if (TestDataCollectJson.RESULT.Equals("FAIL"))
                {
                    strRefMessage = TestDataCollectJson.MESSAGE;
                    return false;
                }
                // True means the server reply was not "FAIL".
                return true;
            }
            catch (Exception e)
            {
                // Any exception, including XML load errors, is reported with the " catch" suffix
                // and the method returns false.
                strRefMessage = e.Message + " catch";
                return false;
            }
        }


    }//eof class  
}//eof namespace
