/*
 * Wraps each platform interface of a remote service in a static method that takes plain strings
 * and returns a typed response object. Every method follows the same path: it rejects null, empty
 * or whitespace-only required inputs by returning a locally built response with RESULT "FAIL" and
 * a MESSAGE listing the required inputs. Otherwise it fills a JSON.ARG request object and hands
 * it, with the URL and an interface name, to MesHttpInterface.Get. Any exception from that call is
 * also turned into a FAIL response, so callers check RESULT instead of catching exceptions. The
 * methods hold no state between calls, and all but four need a login identifier.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.IO.Compression;

using JSON_RW_DLL.JSON;
using JSON_RW_DLL.JSON.RET;


namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class_New
    {
        #region 一、平台接口
        /// <summary>
        /// 1、GetServerTime 获取服务器当前日期和时间
        /// </summary>
        /// <param name="strURL"></param>
        /// <returns></returns>
        public static GetServerTime GetServerTime(string strURL)
        {
            // The URL is the only input here. IsNullOrWhiteSpace treats null, "" and "   " alike,
            // so a blank URL returns before any request object is built or Get is called.
            if (string.IsNullOrWhiteSpace(strURL))
            {
                // The local failure has the same shape as a failure caught from Get: RESULT "FAIL"
                // plus a MESSAGE. A caller therefore needs one RESULT check to cover bad input,
                // network trouble and server replies alike.
                return new GetServerTime()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetServerTime接口中，URL地址为必输项"
                };
            }
            else
            {
                // No fields are set on this request. It is still built because Get takes an
                // argument object, and its class name supplies the interface name below.
                JSON.ARG.GetServerTime GetServerTime_arg = new JSON.ARG.GetServerTime();

                // Only the Get call sits inside the try. Validation and request construction run
                // before it and are not covered by the catch.
                try
                {
                    // The third argument is the request's runtime class name, here
                    // "GetServerTime", so renaming JSON.ARG.GetServerTime would change the
                    // interface name passed to Get. From LineComputerBinding onward, a string
                    // literal is passed instead.
                    return MesHttpInterface.Get<JSON.ARG.GetServerTime, GetServerTime>(GetServerTime_arg, strURL, GetServerTime_arg.GetType().Name);
                }
                catch (Exception e)
                {
                    // Any exception raised inside Get is reduced to its Message text. The
                    // exception type and stack trace are not kept in the returned object.
                    return new GetServerTime()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 2、下载中心文件
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static GetDownCenterFile GetDownCenterFile(string strURL, string strLoginID, string strFileName)
        {
            // All three inputs are required. A file name of " " is rejected here, but " a.txt "
            // passes and is sent untrimmed, because the check neither trims nor rewrites the
            // value.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strFileName))
            {
                return new GetDownCenterFile()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetDownCenterFile接口中，URL地址、登录标识、文件名称为必输项"
                };
            }
            else
            {
                // LOGIN_ID and FILENAME are copied from the arguments unchanged. The URL is not
                // part of the request object; it goes to Get as its own argument.
                JSON.ARG.GetDownCenterFile GetDownCenterFile_arg = new JSON.ARG.GetDownCenterFile()
                {
                    LOGIN_ID = strLoginID,
                    FILENAME = strFileName
                };

                try
                {
                    // The interface name resolves to "GetDownCenterFile". The second type
                    // parameter is the type Get returns, and that object goes back to the caller
                    // unchanged.
                    return MesHttpInterface.Get<JSON.ARG.GetDownCenterFile, GetDownCenterFile>(GetDownCenterFile_arg, strURL, GetDownCenterFile_arg.GetType().Name);
                }
                catch (Exception e)
                {
                    // A caught exception yields a GetDownCenterFile whose only filled fields are
                    // RESULT and MESSAGE.
                    return new GetDownCenterFile()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 3、Login 登录
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strUser"></param>
        /// <param name="strPwd"></param>
        /// <param name="IPAddress"></param>
        /// <returns></returns>
        public static Login Login(string strURL, string strUser, string strPwd, string strIPAddress = null)
        {
            // Only URL, user and password are validated. strIPAddress is optional, defaults to
            // null when omitted, and is never checked.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strUser) || string.IsNullOrWhiteSpace(strPwd))
            {
                return new Login()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"Login接口中，URL地址、账号、密码为必输项"
                };
            }
            else
            {
                // When the caller leaves out the IP address, IP_ADDRESS stays null rather than
                // becoming an empty string. How a null field travels depends on Get.
                JSON.ARG.Login Login_arg = new JSON.ARG.Login()
                {
                    USER = strUser,
                    PWD = strPwd,
                    IP_ADDRESS = strIPAddress
                };

                try
                {
                    // Whatever Get returns for the "Login" interface reaches the caller as is,
                    // including the server's own RESULT and MESSAGE.
                    return MesHttpInterface.Get<JSON.ARG.Login, Login>(Login_arg, strURL, Login_arg.GetType().Name);
                }
                catch (Exception e)
                {
                    // Exceptions from the login call surface only through MESSAGE; the caller sees
                    // a FAIL result, not a thrown exception.
                    return new Login()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 4、CheckAccount 验证账号（跟登录一样是GET方式）
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strUser"></param>
        /// <param name="strPwd"></param>
        /// <param name="IPAddress"></param>
        /// <param name="Privilege"></param>
        /// <returns></returns>
        public static CheckAccount CheckAccount(string strURL, string strUser, string strPwd, string strIPAddress, string strPrivilege)
        {
            // Validation matches Login: URL, user and password. strIPAddress and strPrivilege have
            // no default here, so callers must pass them, but they may still be null or blank and
            // are forwarded as given.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strUser) || string.IsNullOrWhiteSpace(strPwd))
            {
                return new CheckAccount()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"CheckAccount接口中，URL地址、账号、密码为必输项"
                };
            }
            else
            {
                // Carries the same three fields as the Login request plus PRIVILEGE, each copied
                // from its argument without change.
                JSON.ARG.CheckAccount CheckAccount_arg = new JSON.ARG.CheckAccount()
                {
                    USER = strUser,
                    PWD = strPwd,
                    IP_ADDRESS = strIPAddress,
                    PRIVILEGE = strPrivilege
                };

                try
                {
                    // The interface name comes from GetType().Name and resolves to "CheckAccount".
                    return MesHttpInterface.Get<JSON.ARG.CheckAccount, CheckAccount>(CheckAccount_arg, strURL, CheckAccount_arg.GetType().Name);
                }
                catch (Exception e)
                {
                    return new CheckAccount()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 5、CheckPower 验证权限
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="Privilege"></param>
        /// <returns></returns>
        public static CheckPower CheckPower(string strURL, string strLoginID, string strPrivilege)
        {
            // Here the privilege name is required, unlike in CheckAccount, where a blank privilege
            // still gets sent.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strPrivilege))
            {
                return new CheckPower()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"CheckPower接口中，URL地址、登录标识、权限名称为必输项"
                };
            }
            else
            {
                // The caller is identified only by LOGIN_ID; no user name or password is part of
                // this request.
                JSON.ARG.CheckPower CheckPower_arg = new JSON.ARG.CheckPower()
                {
                    LOGIN_ID = strLoginID,
                    PRIVILEGE = strPrivilege
                };

                try
                {
                    return MesHttpInterface.Get<JSON.ARG.CheckPower, CheckPower>(CheckPower_arg, strURL, CheckPower_arg.GetType().Name);
                }
                catch (Exception e)
                {
                    return new CheckPower()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 6、GetSystemConfigByName 参数读取
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strParaName"></param>
        /// <returns></returns>
        public static GetSystemConfigByName GetSystemConfigByName(string strURL, string strLoginID, string strClientID, string strParaName)
        {
            // All four inputs are required, including client ID and parameter name; any one being
            // blank returns the local failure.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strParaName))
            {
                return new GetSystemConfigByName()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetSystemConfigByName接口中，URL地址、登录标识、客户ID、系统参数名称为必输项"
                };
            }
            else
            {
                // The parameter name is sent in the request's NAME field, next to the login and
                // client identifiers.
                JSON.ARG.GetSystemConfigByName GetSystemConfigByName_arg = new JSON.ARG.GetSystemConfigByName()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    NAME = strParaName
                };

                try
                {
                    // The interface name derived from the request class is
                    // "GetSystemConfigByName".
                    return MesHttpInterface.Get<JSON.ARG.GetSystemConfigByName, GetSystemConfigByName>(GetSystemConfigByName_arg, strURL, GetSystemConfigByName_arg.GetType().Name);
                }
                catch (Exception e)
                {
                    // A caught exception gives a GetSystemConfigByName with only RESULT and
                    // MESSAGE set.
                    return new GetSystemConfigByName()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 7、AddClientMessage 上传客户端日志
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strMessage"></param>
        /// <param name="strClientIP"></param>
        /// <param name="strMethod"></param>
        /// <returns></returns>
        public static AddClientMessage AddClientMessage(string strURL, string strLoginID, string strMessage, string strClientIP, string strMethod, string strSendUrlAndJson, string strLine, string strShoporder, string strStation)
        {
            // Only URL, login ID and message are checked. The six other strings (client IP,
            // method, URL-and-JSON, line, shop order and station) may be null or blank and are
            // forwarded exactly as received.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strMessage))
            {
                return new AddClientMessage()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"AddClientMessage接口中，URL地址、登录标识、消息为必输项"
                };
            }
            else
            {
                // strSendUrlAndJson fills the request's URL field, while strURL is the address the
                // request is sent to. Swapping the two would send the request to the value meant
                // as log content.
                JSON.ARG.AddClientMessage AddClientMessage_arg = new JSON.ARG.AddClientMessage()
                {
                    LOGIN_ID = strLoginID,
                    MESSAGE = strMessage,
                    CLIENT_IP = strClientIP,
                    METHOD = strMethod,
                    URL = strSendUrlAndJson,
                    LINE = strLine,
                    SHOPORDER = strShoporder,
                    STATION = strStation
                };

                try
                {
                    // This is the last method whose interface name comes from GetType().Name,
                    // resolving to "AddClientMessage".
                    return MesHttpInterface.Get<JSON.ARG.AddClientMessage, AddClientMessage>(AddClientMessage_arg, strURL, AddClientMessage_arg.GetType().Name);
                }
                catch (Exception e)
                {
                    // A failed upload is reported only through the returned object. Nothing here
                    // records or retries it.
                    return new AddClientMessage()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 8、LineComputerBinding 线体、电脑绑定
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <param name="MAC"></param>
        /// <param name="Line"></param>
        /// <returns></returns>
        public static MacAndLineBinding LineComputerBinding(string strURL, string strLoginID, string strClientID, string strMac, string strLine)
        {
            // URL, login ID, MAC and line are checked. Client ID is not, so it can reach the
            // request as null or blank.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strMac) || string.IsNullOrWhiteSpace(strLine))
            {
                return new MacAndLineBinding()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"LineComputerBinding接口中，URL地址、登录标识、客户ID、MAC地址、线体为必输项"
                };
            }
            else
            {
                // The request uses the shared MacAndLineBinding class, which GetComputerLIne and
                // StationStartup also fill, each with a different subset of its fields.
                JSON.ARG.MacAndLineBinding LineComputerBinding_arg = new JSON.ARG.MacAndLineBinding()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    MAC = strMac,
                    LINE = strLine
                };

                try
                {
                    // A literal interface name is needed here because GetType().Name would yield
                    // "MacAndLineBinding", not "LineComputerBinding".
                    return MesHttpInterface.Get<JSON.ARG.MacAndLineBinding, MacAndLineBinding>(LineComputerBinding_arg, strURL, @"LineComputerBinding");
                }
                catch (Exception e)
                {
                    // The failure result uses MacAndLineBinding, the same response class
                    // StationStartup returns.
                    return new MacAndLineBinding()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 9、GetComputerLine 获取电脑绑定线体
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <param name="MAC"></param>
        /// <returns></returns>
        public static GetComputerLine GetComputerLIne(string strURL, string strLoginID, string strClientID, string strMac)
        {
            // Three inputs are checked: URL, login ID and MAC. Client ID is passed on unchecked.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strMac))
            {
                return new GetComputerLine()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetComputerLine接口中，URL地址、登录标识、客户ID、MAC地址为必输项"
                };
            }
            else
            {
                // The shared request class is filled with login, client and MAC only; LINE and the
                // startup fields stay unset.
                JSON.ARG.MacAndLineBinding GetComputerLIne_arg = new JSON.ARG.MacAndLineBinding()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    MAC = strMac
                };

                try
                {
                    // Request and response types differ here: a MacAndLineBinding request is
                    // paired with a GetComputerLine result, and the literal "GetComputerLine"
                    // names the interface.
                    return MesHttpInterface.Get<JSON.ARG.MacAndLineBinding, GetComputerLine>(GetComputerLIne_arg, strURL, @"GetComputerLine");
                }
                catch (Exception e)
                {
                    // On an exception, the caller gets a GetComputerLine with only RESULT and
                    // MESSAGE filled.
                    return new GetComputerLine()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 10、StationStartup 工站开机（线体电脑绑定也放这里）
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <param name="Shoporder"></param>
        /// <param name="StationName"></param>
        /// <param name="Line"></param>
        /// <param name="ActualLine"></param>
        /// <returns></returns>
        public static MacAndLineBinding StationStartup(string strURL, string strLoginID, string strClientID, string strShoporder, string strStationName, string strLine, string strActualLine)
        {
            // Five inputs are checked: URL, login ID, shop order, station name and line. Client ID
            // and strActualLine are not, so a blank actual line is still forwarded.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strShoporder)
                || string.IsNullOrWhiteSpace(strStationName) || string.IsNullOrWhiteSpace(strLine))
            {
                // The result type is MacAndLineBinding, shared with LineComputerBinding, so
                // callers read both replies through one class.
                return new MacAndLineBinding()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"StationStartup接口中，URL地址、登录标识、客户ID、工单号、工站名称、线体、物理线体为必输项"
                };
            }
            else
            {
                // Fills SHOPORDER, STATION_NAME and ACTUAL_LINE, which the other two uses of this
                // request class leave unset. MAC is not set in this call.
                JSON.ARG.MacAndLineBinding StationStartup_arg = new JSON.ARG.MacAndLineBinding()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SHOPORDER = strShoporder,
                    STATION_NAME = strStationName,
                    LINE = strLine,
                    ACTUAL_LINE = strActualLine
                };

                try
                {
                    // The literal "StationStartup" picks the interface; the request class name
                    // alone would not distinguish it from LineComputerBinding.
                    return MesHttpInterface.Get<JSON.ARG.MacAndLineBinding, MacAndLineBinding>(StationStartup_arg, strURL, @"StationStartup");
                }
                catch (Exception e)
                {
                    // A caught exception produces the same MacAndLineBinding failure shape as the
                    // validation branch above.
                    return new MacAndLineBinding()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 11、GetLineList 获取线体列表
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public static GetLineList GetLineList(string strURL, string strLoginID)
        {
            // Needs only the URL and login ID; both are checked with IsNullOrWhiteSpace.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID))
            {
                return new GetLineList()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetLineList接口中，URL地址、登录标识为必输项"
                };
            }
            else
            {
                // LOGIN_ID is the only field set on this request.
                JSON.ARG.GetLineList GetLineList_arg = new JSON.ARG.GetLineList()
                {
                    LOGIN_ID = strLoginID
                };

                try
                {
                    // The interface name is a literal from here to the end. It still matches the
                    // request class name in this case.
                    return MesHttpInterface.Get<JSON.ARG.GetLineList, GetLineList>(GetLineList_arg, strURL, @"GetLineList");
                }
                catch (Exception e)
                {
                    // A caught exception yields a GetLineList with only RESULT and MESSAGE set.
                    return new GetLineList()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 12、GetLinesByAddressId 根据登录账户地区获取线体
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public static GetLinesByAddressId GetLinesByAddressId(string strURL, string strLoginID)
        {
            // Same two checks as GetLineList: URL and login ID.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID))
            {
                return new GetLinesByAddressId()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetLinesByAddressId接口中，URL地址、登录标识为必输项"
                };
            }
            else
            {
                // Sets only LOGIN_ID, like GetLineList. The two calls differ in request class,
                // result type and interface name, not in the data they send.
                JSON.ARG.GetLinesByAddressId GetLinesByAddressId_arg = new JSON.ARG.GetLinesByAddressId()
                {
                    LOGIN_ID = strLoginID
                };

                try
                {
                    // The literal "GetLinesByAddressId" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetLinesByAddressId, GetLinesByAddressId>(GetLinesByAddressId_arg, strURL, @"GetLinesByAddressId");
                }
                catch (Exception e)
                {
                    return new GetLinesByAddressId()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 13、GetProductionByLine 获取线体对应产品基础数据
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="Line"></param>
        /// <returns></returns>
        public static GetProductionByLine GetProductionByLine(string strURL, string strLine)
        {
            // This is one of the four interfaces that take no login identifier; only URL and line
            // are required.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLine))
            {
                return new GetProductionByLine()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetProductionByLine接口中，URL地址、线体为必输项"
                };
            }
            else
            {
                // LINE is the only field set, so the request carries no caller identity at all.
                JSON.ARG.GetProductionByLine GetProductionByLine_arg = new JSON.ARG.GetProductionByLine()
                {
                    LINE = strLine
                };

                try
                {
                    // The literal "GetProductionByLine" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetProductionByLine, GetProductionByLine>(GetProductionByLine_arg, strURL, @"GetProductionByLine");
                }
                catch (Exception e)
                {
                    return new GetProductionByLine()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 14、GetSfcInfo 获取SN信息
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <param name="SFC"></param>
        /// <returns></returns>
        public static GetSfcInfo GetSfcInfo(string strURL, string strLoginID, string strClientID, string strSFC)
        {
            // All four inputs are required, including client ID and the SFC value.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSFC))
            {
                return new GetSfcInfo()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetSfcInfo接口中，URL地址、登录标识、客户ID、SFC为必输项"
                };
            }
            else
            {
                // The SFC string is copied into the request without trimming or case change.
                JSON.ARG.GetSfcInfo GetSfcInfo_arg = new JSON.ARG.GetSfcInfo()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SFC = strSFC
                };

                try
                {
                    // The literal "GetSfcInfo" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetSfcInfo, GetSfcInfo>(GetSfcInfo_arg, strURL, @"GetSfcInfo");
                }
                catch (Exception e)
                {
                    // Unlike the other methods, this failure message is prefixed with the
                    // interface name. For example, an exception message "timeout" becomes
                    // "服务器接口(GetSfcInfo)调用失败,Message:timeout".
                    return new GetSfcInfo()
                    {
                        RESULT = "FAIL",
                        MESSAGE = string.Format("服务器接口(GetSfcInfo)调用失败,Message:{0}", e.Message)
                    };
                }
            }
        }

        /// <summary>
        /// 15、GetAllProjects 获取全部项目号
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <returns></returns>
        public static GetAllProjects GetAllProjects(string strURL, string strLoginID, string strClientID)
        {
            // URL, login ID and client ID are required; there is no filter argument.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID))
            {
                return new GetAllProjects()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetAllProjects接口中，URL地址、登录标识、客户ID为必输项"
                };
            }
            else
            {
                // Only the two identity fields are set, so the request asks for every project
                // visible to that login and client.
                JSON.ARG.GetAllProjects GetAllProjects_arg = new JSON.ARG.GetAllProjects()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID
                };

                try
                {
                    // The literal "GetAllProjects" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetAllProjects, GetAllProjects>(GetAllProjects_arg, strURL, @"GetAllProjects");
                }
                catch (Exception e)
                {
                    return new GetAllProjects()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 16、GetProductByProjectId 根据项目号获取定制料号
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <param name="ProjectID"></param>
        /// <returns></returns>
        public static GetProductByProjectId GetProductByProjectId(string strURL, string strLoginID, string strClientID, string strProjectID)
        {
            // The project ID is required along with the three common inputs.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strProjectID))
            {
                return new GetProductByProjectId()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetProductByProjectId接口中，URL地址、登录标识、客户ID、项目ID为必输项"
                };
            }
            else
            {
                // The project ID goes into PROJECT_ID, next to the login and client identifiers.
                JSON.ARG.GetProductByProjectId GetProductByProjectId_arg = new JSON.ARG.GetProductByProjectId()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    PROJECT_ID = strProjectID
                };

                try
                {
                    // The literal "GetProductByProjectId" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetProductByProjectId, GetProductByProjectId>(GetProductByProjectId_arg, strURL, @"GetProductByProjectId");
                }
                catch (Exception e)
                {
                    return new GetProductByProjectId()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 17、GetProductByProductId 根据定制料号获取项目号详细信息
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <param name="ProductID"></param>
        /// <returns></returns>
        public static GetProductByProductId GetProductByProductId(string strURL, string strLoginID, string strClientID, string strProductID)
        {
            // Takes the same four inputs as GetShoporderByProductId, and all four are checked.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strProductID))
            {
                return new GetProductByProductId()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetProductByProductId接口中，URL地址、登录标识、客户ID、定制料号ID为必输项"
                };
            }
            else
            {
                // Sets the same three fields as the GetShoporderByProductId request. Only the
                // class and the interface name tell the two calls apart.
                JSON.ARG.GetProductByProductId GetProductByProductId_arg = new JSON.ARG.GetProductByProductId()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    PRODUCT_ID = strProductID
                };

                try
                {
                    // The literal "GetProductByProductId" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetProductByProductId, GetProductByProductId>(GetProductByProductId_arg, strURL, @"GetProductByProductId");
                }
                catch (Exception e)
                {
                    return new GetProductByProductId()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 18、GetShoporderByProductId 根据定制料号获取工单
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <param name="ProductID"></param>
        /// <returns></returns>
        public static GetShoporderByProductId GetShoporderByProductId(string strURL, string strLoginID, string strClientID, string strProductID)
        {
            // Four required inputs; the product ID is validated like the identifiers.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strProductID))
            {
                return new GetShoporderByProductId()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetShoporderByProductId接口中，URL地址、登录标识、客户ID、定制料号ID为必输项"
                };
            }
            else
            {
                // PRODUCT_ID carries the product identifier in the same form as for
                // GetProductByProductId.
                JSON.ARG.GetShoporderByProductId GetShoporderByProductId_arg = new JSON.ARG.GetShoporderByProductId()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    PRODUCT_ID = strProductID
                };

                try
                {
                    // The literal "GetShoporderByProductId" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetShoporderByProductId, GetShoporderByProductId>(GetShoporderByProductId_arg, strURL, @"GetShoporderByProductId");
                }
                catch (Exception e)
                {
                    return new GetShoporderByProductId()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 19、GetShoporderByLine 根据线体查询工单列表
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <param name="Line"></param>
        /// <param name="State"></param>
        /// <returns></returns>
        public static GetShoporderByLine GetShoporderByLine(string strURL, string strLoginID, string strClientID, string strLine, string strState)
        {
            // strState is not validated, so a null or blank state is forwarded in STATE while the
            // other four inputs must be present.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strLine))
            {
                return new GetShoporderByLine()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetShoporderByLine接口中，URL地址、登录标识、客户ID、线体为必输项"
                };
            }
            else
            {
                // STATE is copied as given, so a blank filter reaches the request as is.
                JSON.ARG.GetShoporderByLine GetShoporderByLine_arg = new JSON.ARG.GetShoporderByLine()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    LINE = strLine,
                    STATE = strState
                };

                try
                {
                    // The literal "GetShoporderByLine" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetShoporderByLine, GetShoporderByLine>(GetShoporderByLine_arg, strURL, @"GetShoporderByLine");
                }
                catch (Exception e)
                {
                    return new GetShoporderByLine()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 20、GetShoporderInfo 获取工单基本信息
        /// </summary>
        /// <param name="URL"></param>
        /// <param name="LoginID"></param>
        /// <param name="ClientID"></param>
        /// <param name="Shoporder"></param>
        /// <returns></returns>
        public static GetShoporderInfo GetShoporderInfo(string strURL, string strLoginID, string strClientID, string strShoporder, string strLine)
        {
            // strLine is optional in practice: only URL, login ID, client ID and shop order are
            // checked.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strShoporder))
            {
                return new GetShoporderInfo()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetShoporderInfo接口中，URL地址、登录标识、客户ID、工单号为必输项"
                };
            }
            else
            {
                // LINE is set even when the caller passed null, so the request always has the
                // field assigned, possibly to null.
                JSON.ARG.GetShoporderInfo GetShoporderInfo_arg = new JSON.ARG.GetShoporderInfo()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SHOPORDER = strShoporder,
                    LINE = strLine
                };

                try
                {
                    // The literal "GetShoporderInfo" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetShoporderInfo, GetShoporderInfo>(GetShoporderInfo_arg, strURL, @"GetShoporderInfo");
                }
                catch (Exception e)
                {
                    return new GetShoporderInfo()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 21、GetMaterialLevelByShoporder 根据工单查询物料BOM
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strShoporder"></param>
        /// <returns></returns>
        public static GetMaterialLevelByShoporder GetMaterialLevelByShoporder(string strURL, string strLoginID, string strClientID, string strShoporder)
        {
            // The four inputs here match GetSchedulingByShoporder, and all four are checked.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strShoporder))
            {
                return new GetMaterialLevelByShoporder()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetMaterialLevelByShoporder接口中，URL地址、登录标识、客户ID、工单号为必输项"
                };
            }
            else
            {
                // The shop order is the only query value; login and client identify the caller.
                JSON.ARG.GetMaterialLevelByShoporder GetMaterialLevelByShoporder_arg = new JSON.ARG.GetMaterialLevelByShoporder()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SHOPORDER = strShoporder
                };

                try
                {
                    // The literal "GetMaterialLevelByShoporder" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetMaterialLevelByShoporder, GetMaterialLevelByShoporder>(GetMaterialLevelByShoporder_arg, strURL, @"GetMaterialLevelByShoporder");
                }
                catch (Exception e)
                {
                    return new GetMaterialLevelByShoporder()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 22、GetSchedulingLines 获取工段线体信息
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strSection"></param>
        /// <returns></returns>
        public static GetSchedulingLines GetSchedulingLines(string strURL, string strLoginID, string strClientID, string strSection)
        {
            // The section argument is required along with the three common inputs.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strSection))
            {
                return new GetSchedulingLines()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetSchedulingLines接口中，URL地址、登录标识、客户ID、工段为必输项"
                };
            }
            else
            {
                // The section value is sent in SECTION.
                JSON.ARG.GetSchedulingLines GetSchedulingLines_arg = new JSON.ARG.GetSchedulingLines()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SECTION = strSection
                };

                try
                {
                    // The literal "GetSchedulingLines" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetSchedulingLines, GetSchedulingLines>(GetSchedulingLines_arg, strURL, @"GetSchedulingLines");
                }
                catch (Exception e)
                {
                    return new GetSchedulingLines()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 23、GetScheduling 获取线体排程信息
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strLine"></param>
        /// <returns></returns>
        public static GetScheduling GetScheduling(string strURL, string strLoginID, string strClientID, string strLine)
        {
            // The line is required here, unlike in GetShoporderInfo, where it may be blank.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strLine))
            {
                return new GetScheduling()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetScheduling接口中，URL地址、登录标识、客户ID、线体为必输项"
                };
            }
            else
            {
                // LINE is the query value; the two identity fields come first.
                JSON.ARG.GetScheduling GetScheduling_arg = new JSON.ARG.GetScheduling()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    LINE = strLine
                };

                try
                {
                    // The literal "GetScheduling" selects the interface.
                    return MesHttpInterface.Get<JSON.ARG.GetScheduling, GetScheduling>(GetScheduling_arg, strURL, @"GetScheduling");
                }
                catch (Exception e)
                {
                    return new GetScheduling()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }

        /// <summary>
        /// 24、GetSchedulingByShoporder 获取工单排程信息
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strLoginID"></param>
        /// <param name="strClientID"></param>
        /// <param name="strShoporder"></param>
        /// <returns></returns>
        public static GetSchedulingByShoporder GetSchedulingByShoporder(string strURL, string strLoginID, string strClientID, string strShoporder)
        {
            // All four inputs are checked, matching GetMaterialLevelByShoporder.
            if (string.IsNullOrWhiteSpace(strURL) || string.IsNullOrWhiteSpace(strLoginID) || string.IsNullOrWhiteSpace(strClientID) || string.IsNullOrWhiteSpace(strShoporder))
            {
                return new GetSchedulingByShoporder()
                {
                    RESULT = "FAIL",
                    MESSAGE = @"GetSchedulingByShoporder接口中，URL地址、登录标识、客户ID、工单为必输项"
                };
            }
            else
            {
                // Sets the same fields as the GetMaterialLevelByShoporder request, but with its
                // own request class.
                JSON.ARG.GetSchedulingByShoporder GetSchedulingByShoporder_arg = new JSON.ARG.GetSchedulingByShoporder()
                {
                    LOGIN_ID = strLoginID,
                    CLIENT_ID = strClientID,
                    SHOPORDER = strShoporder
                };

                try
                {
                    // The literal "GetSchedulingByShoporder" selects the interface; the reply is
                    // returned without inspection.
                    return MesHttpInterface.Get<JSON.ARG.GetSchedulingByShoporder, GetSchedulingByShoporder>(GetSchedulingByShoporder_arg, strURL, @"GetSchedulingByShoporder");
                }
                catch (Exception e)
                {
                    // As elsewhere, a caught exception gives a FAIL result carrying only
                    // e.Message.
                    return new GetSchedulingByShoporder()
                    {
                        RESULT = "FAIL",
                        MESSAGE = e.Message
                    };
                }
            }
        }
        #endregion
    }
}
