/*
 * Sends manufacturing-service requests as JSON and reduces each reply to a pass flag plus a
 * message. Each public call builds a string-keyed dictionary, turns it into text with the shared
 * helper, posts it with a URL and a method name, parses the reply, converts it back to a
 * dictionary, then reads RESULT and MESSAGE. Only a RESULT equal to "PASS" counts as success.
 * AddTestLogInfo, AddClientMessage and GetSfcLogActionCount run that sequence inline, while
 * ReplaceSfcSubKey and GetStationCheckConfig go through PostJSON. The rest declares property-only
 * classes, grouped under RET and ARG namespaces, whose names mirror reply and request fields.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using JSONPostSendReceive_NameSpace;
using ReadWriteLogIni_NameSpace;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
       
        /// <summary>
        /// The one helper every call in this class uses to serialize, post, parse and convert. It
        /// belongs to the instance, so one JSON_RW_Class object shares it across all its calls.
        /// </summary>
        private JSONPostSendReceiveClass jsonpostsendreceive = new JSONPostSendReceiveClass();
        private ReadWriteLogIni iniRead = new ReadWriteLogIni();

        /// <summary>
        /// Selective
        /// Insert_Log_Info
        /// </summary>
        public bool AddTestLogInfo(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, string parstrPath,
                                    string parstrResult, string parstrStation, string parstrTime, string parstrLine, string parstrEQNo,
                                    string parstrFixtureNo, string parstrProduct, string parstrShoporder, string parstrSWVersion, ref string refstrMessage)
        {
            // Stays null unless the reply contains a RESULT key, so a reply without one fails the
            // PASS check below.
            string strRefResult = null;

            // Any exception thrown inside ends in a false return with refstrMessage set, whether
            // it comes from posting, parsing or the JObject cast. Nothing propagates to the
            // caller.
            try
            {
                // Outer request body. Its DATA entry holds dicSFCLog, so the log fields travel one
                // level down, for example {LOGIN_ID, CLIENT_ID, DATA:{SFC, LOG_PATH, RESULT,
                // STATION, ...}}.
                Dictionary<string, object> dicSendJSON = new Dictionary<string, object>();
                Dictionary<string, object> dicSFCLog = new Dictionary<string, object>();

                //외부 Paremeter 설정
                dicSFCLog.Add("SFC", parstrSFC);
                // SFC, LOG_PATH, RESULT and STATION are added even when null or empty. The fields
                // below are left out of DATA entirely when empty.
                dicSFCLog.Add("LOG_PATH", parstrPath);
                dicSFCLog.Add("RESULT", parstrResult);
                dicSFCLog.Add("STATION", parstrStation);
                // Null and zero-length strings are both skipped. A string of spaces has a length
                // above zero and is sent.
                if (parstrTime != null && parstrTime.Length > 0) dicSFCLog.Add("TIME", parstrTime);
                if (parstrLine != null && parstrLine.Length > 0) dicSFCLog.Add("LINE", parstrLine);
                if (parstrEQNo != null && parstrEQNo.Length > 0) dicSFCLog.Add("EQ_NO", parstrEQNo);
                if (parstrFixtureNo != null && parstrFixtureNo.Length > 0) dicSFCLog.Add("FIXTURE_NO", parstrFixtureNo);
                if (parstrProduct != null && parstrProduct.Length > 0) dicSFCLog.Add("PRODUCT_NAME", parstrProduct);
                if (parstrShoporder != null && parstrShoporder.Length > 0) dicSFCLog.Add("SHOPORDER", parstrShoporder);
                if (parstrSWVersion != null && parstrSWVersion.Length > 0) dicSFCLog.Add("SWVERSION", parstrSWVersion);

                dicSendJSON.Add("LOGIN_ID", parstrLoginID);
                dicSendJSON.Add("CLIENT_ID", parstrClientID);
                dicSendJSON.Add("DATA", dicSFCLog);

                //JSON객체를 JSON Text로 변경
                string strSendJson = jsonpostsendreceive.JSON_ObjectString(dicSendJSON);
                // The second argument names the remote operation. Each public method passes its
                // own name, and PostJSON passes whatever strPara holds.
                string strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "AddTestLogInfo", strSendJson);

                //JSON 문자열을 JSON객체로 변경
                object parseJson_obj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);
                // When the helper yields null, the raw reply text is returned as the message
                // instead of a parsed MESSAGE.
                if (parseJson_obj == null)
                {
                    refstrMessage = strReceiveJson;
                    return false;
                }
                // The request dictionary variable is reused for the reply's top-level pairs; the
                // request is already serialized, so nothing is lost. A reply that parses to
                // something other than an object makes this cast throw and lands in the catch.
                dicSendJSON = jsonpostsendreceive.JSON_toDictionary((JObject)parseJson_obj);

                //결과정보 변경
                foreach (KeyValuePair<string, object> pair in dicSendJSON)
                {
                    // Key matching is exact and case-sensitive. If MESSAGE is absent,
                    // refstrMessage keeps whatever the caller passed in, since this method never
                    // clears it first.
                    if (pair.Key.ToString() == "RESULT")
                    {
                        strRefResult = pair.Value.ToString();
                    }
                    else if (pair.Key.ToString() == "MESSAGE")
                    {
                        refstrMessage = pair.Value.ToString();
                    }

                }

                // The comparison is exact. {RESULT:"pass"} returns false, and {RESULT:"FAIL",
                // MESSAGE:"x"} returns false with refstrMessage "x". {RESULT:"PASS", MESSAGE:"ok"}
                // returns true with "ok".
                if (strRefResult != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Only the exception text is kept; the exception type and stack are dropped.
                refstrMessage = e.Message;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Table Logging serviceLog
        /// </summary>
        public bool AddClientMessage(string parstrURL, string parstrLoginID, string parstrClientIP,
                                    string parstrSendJson, string parstrMetHod, string parstrErrorMessage,
                                    string parstrShoporder, string parstrStation, string parstrLine,
                                    ref string refstrMessage)
        {
            string strRefResult = null;

            try
            {
                // Flat body: every field sits at the top level with no nested DATA entry, and each
                // is added even when null or empty.
                Dictionary<string, object> dicSendJSON = new Dictionary<string, object>();

                //외부 Paremeter 설정
                dicSendJSON.Add("LOGIN_ID", parstrLoginID);
                dicSendJSON.Add("CLIENT_IP", parstrClientIP);
                // parstrSendJson is sent under the URL key and parstrErrorMessage under MESSAGE.
                // The outgoing MESSAGE and the reply's MESSAGE are therefore separate values.
                dicSendJSON.Add("URL", parstrSendJson);
                dicSendJSON.Add("METHOD", parstrMetHod);
                dicSendJSON.Add("MESSAGE", parstrErrorMessage);
                dicSendJSON.Add("LINE", parstrLine);
                dicSendJSON.Add("SHOPORDER", parstrShoporder);
                dicSendJSON.Add("STATION", parstrStation);
                
                //JSON객체를 JSON Text로 변경
                string strSendJson = jsonpostsendreceive.JSON_ObjectString(dicSendJSON);
                string strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "AddClientMessage", strSendJson);

                //JSON 문자열을 JSON객체로 변경
                object parseJson_obj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                // Same rule as in AddTestLogInfo: a reply the helper cannot parse comes back
                // verbatim in refstrMessage.
                if (parseJson_obj == null)
                {
                    refstrMessage = strReceiveJson;
                    return false;
                }
                dicSendJSON = jsonpostsendreceive.JSON_toDictionary((JObject)parseJson_obj);

                //결과정보 변경
                foreach (KeyValuePair<string, object> pair in dicSendJSON)
                {
                    if (pair.Key.ToString() == "RESULT")
                    {
                        strRefResult = pair.Value.ToString();
                    }
                    else if (pair.Key.ToString() == "MESSAGE")
                    {
                        refstrMessage = pair.Value.ToString();
                    }

                }

                // Returns false for any RESULT other than exactly PASS, including a reply that
                // lacks RESULT.
                if (strRefResult != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                refstrMessage = e.Message;

                return false;
            }

            return true;
        }

        /// <summary>
        /// SFCLOG_Count
        /// </summary>
        public bool GetSfcLogActionCount(string strURL, string strLoginID, string parstrClientID, string parstrSFC, string parstrStation,
                                    string parstrAction, ref string Value, ref string strMessage)
        {
            string strRefResult = null;

            try
            {
                // Sends the same five keys that ARG.GetSfcLogActionCount declares, built by hand
                // as a dictionary.
                Dictionary<string, object> dicSendJSON = new Dictionary<string, object>();

                //외부 Paremeter 설정
                dicSendJSON.Add("LOGIN_ID", strLoginID);
                dicSendJSON.Add("CLIENT_ID", parstrClientID);
                dicSendJSON.Add("SFC", parstrSFC);
                dicSendJSON.Add("STATION_NAME", parstrStation);
                dicSendJSON.Add("ACTION", parstrAction);
                
                //JSON객체를 JSON Text로 변경
                string strSendJson = jsonpostsendreceive.JSON_ObjectString(dicSendJSON);
                string strReceiveJson = jsonpostsendreceive.JSON_PostData(strURL, "GetSfcLogActionCount", strSendJson);

                //JSON 문자열을 JSON객체로 변경
                object parseJson_obj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (parseJson_obj == null)
                {
                    strMessage = strReceiveJson;
                    return false;
                }

                dicSendJSON = jsonpostsendreceive.JSON_toDictionary((JObject)parseJson_obj);

                //결과정보 변경
                foreach (KeyValuePair<string, object> pair in dicSendJSON)
                {
                    if (pair.Key.ToString() == "RESULT")
                    {
                        strRefResult = pair.Value.ToString();
                    }
                    else if (pair.Key.ToString() == "MESSAGE")
                    {
                        strMessage = pair.Value.ToString();
                    }
                    else if (pair.Key.ToString() == "DATA")
                    {
                        // DATA is returned in its string form whatever its JSON type, so a count
                        // of 3 yields "3". Value is written even when RESULT is not PASS, and left
                        // untouched when DATA is absent.
                        Value = pair.Value.ToString();
                    }

                }

                // Callers should read Value only after a true return, because a failed reply can
                // still have filled it.
                if (strRefResult != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Value keeps whatever it held before the exception.
                strMessage = e.Message;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Selective
        /// 단일건 함수
        /// /X-WIP-API/api/WipProvider.asmx/JSON_Received
        /// </summary>
        private bool PostJSON(Dictionary<string, Object> dicSendJSON, string strURL, string strPara, ref Dictionary<string, Object> dicReceiveJSON, ref string strRefResult, ref string strRefMessage)
        {
            // All three outputs are cleared first, so a caller sees null for any key the reply
            // lacked. The inline methods above differ: they leave the message as the caller passed
            // it.
            dicReceiveJSON = null;
            strRefResult = null;
            strRefMessage = null;

            try
            {
                //JSON객체를 JSON Text로 변경
                string strSendJson = jsonpostsendreceive.JSON_ObjectString(dicSendJSON);
                // strPara names the remote operation, the way the literal method names do in the
                // inline calls.
                string strReceiveJson = jsonpostsendreceive.JSON_PostData(strURL, strPara, strSendJson);

                //JSON 문자열을 JSON객체로 변경
                object parseJson_obj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);
                if (parseJson_obj == null)
                {
                    strRefMessage = strReceiveJson;
                    return false;
                }

                // The full reply dictionary is handed back so callers such as
                // GetStationCheckConfig can read keys beyond RESULT and MESSAGE.
                dicReceiveJSON = (Dictionary<string, Object>)jsonpostsendreceive.JSON_toDictionary((JObject)parseJson_obj);

                //결과정보 변경
                foreach (KeyValuePair<string, object> pair in dicReceiveJSON)
                {
                    if (pair.Key.ToString() == "RESULT")
                    {
                        strRefResult = pair.Value.ToString();
                    }
                    else if (pair.Key.ToString() == "MESSAGE")
                    {
                        strRefMessage = pair.Value.ToString();
                    }

                }

                // When a parsed reply fails here, dicReceiveJSON is still filled, but the callers
                // in this class return without reading it.
                if (strRefResult != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The " catch" suffix lets a caller tell an exception apart from a MESSAGE
                // supplied by the server.
                strRefMessage = e.Message + " catch";

                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces the OLD_VALUE key with NEW_VALUE on the SFC and sends NewPriralorPn as
        /// NEW_BYDPN. Only pass or fail and the message are returned; the reply body is not read.
        /// </summary>
        public bool ReplaceSfcSubKey(string strURL, string strLoginID, string strClientID, string strSFC, string strOldValue, string strNewValue, string NewPriralorPn, ref string strRefMessage)
        {
            strRefMessage = null;

            try
            {
                //필요 Data 설정
                Dictionary<string, Object> dicSendJSON = new Dictionary<string, Object>();

                // These keys match the properties declared by ARG.ReplaceSfcSubKey, built here as
                // a dictionary instead of through that class.
                dicSendJSON.Add("LOGIN_ID", strLoginID);
                dicSendJSON.Add("CLIENT_ID", strClientID);
                dicSendJSON.Add("SFC", strSFC);
                dicSendJSON.Add("OLD_VALUE", strOldValue);
                dicSendJSON.Add("NEW_VALUE", strNewValue);
                dicSendJSON.Add("NEW_BYDPN", NewPriralorPn);

                // This instance is discarded, because PostJSON sets its ref argument to null
                // before filling it.
                Dictionary<string, Object> dicReceiveJSON = new Dictionary<string, Object>();
                string strRefResult = null;
                // strRefMessage passes straight through. It ends up as the server's MESSAGE, the
                // raw unparsed reply, or an exception text with the " catch" suffix.
                bool bRet = PostJSON(dicSendJSON, strURL, "ReplaceSfcSubKey", ref dicReceiveJSON, ref strRefResult, ref strRefMessage);
                if (!bRet)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Reached only if building the dictionary throws, since PostJSON catches its own
                // exceptions.
                strRefMessage = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fetches station check rules for an SFC and flattens them into strRefData as one string.
        /// Rows are separated by "|", and each row's fields are NAME:value pairs joined by commas.
        /// Returns false on any non-PASS reply or exception.
        /// </summary>
        public bool GetStationCheckConfig(string strURL, string strLoginID, string strClientID, string strSFC, string strStationId,
                                            ref string strRefData, ref string strRefMessage)
        {
            // Both outputs start null, so a PASS reply without a DATA key returns true with
            // strRefData null.
            strRefMessage = null;
            strRefData = null;

            try
            {
                //필요 Data 설정
                Dictionary<string, Object> dicSendJSON = new Dictionary<string, Object>();

                dicSendJSON.Add("LOGIN_ID", strLoginID);
                dicSendJSON.Add("CLIENT_ID", strClientID);
                dicSendJSON.Add("SFC", strSFC);
                dicSendJSON.Add("STATION_ID", strStationId);

                Dictionary<string, Object> dicReceiveJSON = new Dictionary<string, Object>();
                string strRefResult = null;

                bool bRet = PostJSON(dicSendJSON, strURL, "GetStationCheckConfig", ref dicReceiveJSON, ref strRefResult, ref strRefMessage);
                if (!bRet)
                {
                    return false;
                }

                // Only the DATA key matters here; RESULT and MESSAGE were already handled by
                // PostJSON.
                foreach (KeyValuePair<string, object> pair in dicReceiveJSON)
                {
                    if (pair.Key.ToString() == "DATA")
                    {
                        // A scalar DATA is returned in its string form without the row format. The
                        // test compares the full type name as text.
                        if (pair.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            strRefData = pair.Value.ToString();
                            break;
                        }

                        // Otherwise DATA must be a list whose items are string-keyed dictionaries.
                        // Any other shape makes these casts throw, which the catch turns into
                        // false.
                        List<Object> DataList = (List<Object>)pair.Value;
                        foreach (object obj in DataList)
                        {
                            Dictionary<string, object> UserQtyList = (Dictionary<string, object>)obj;
                            // An empty row stops the loop, so rows after it are dropped while rows
                            // before it are kept.
                            if (UserQtyList.Count == 0) break;

                            // All seven keys must exist in each row; a missing one throws
                            // KeyNotFoundException and the whole call fails. Two rows produce
                            // "RULE:R1,CHECK_TYPE:T1,...,SCAN_MESSAGE:M1|RULE:R2,...,SCAN_MESSAGE:M2|"
                            // before the trailing bar is trimmed.
                            strRefData += "RULE:" + UserQtyList["RULE"].ToString() +
                                            ",CHECK_TYPE:" + UserQtyList["CHECK_TYPE"].ToString() +
                                            ",PARAM1:" + UserQtyList["PARAM1"].ToString() +
                                            ",PARAM2:" + UserQtyList["PARAM2"].ToString() +
                                            ",PARAM3:" + UserQtyList["PARAM3"].ToString() +
                                            ",SCAN_COUNT:" + UserQtyList["SCAN_COUNT"].ToString() +
                                            ",SCAN_MESSAGE:" + UserQtyList["SCAN_MESSAGE"].ToString() + "|";
                        }

                        // Drops the trailing "|" after the last row. If DATA is an empty list or
                        // starts with an empty row, strRefData stays null and the call succeeds.
                        if (strRefData != null) strRefData = strRefData.Substring(0, strRefData.Length - 1);
                        // Stops scanning once DATA is handled, since dictionary keys are unique.
                        break;
                    }
                }

            }
            catch (Exception e)
            {
                // Rows appended before the exception stay in strRefData alongside the false
                // return.
                strRefMessage = e.Message + " catch";
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Plain pair of name and value strings with explicit backing fields. Both start null and carry
    /// no validation.
    /// </summary>
    public class VARINFO
    {
        private string _NAME;
        public string NAME
        {
            get { return _NAME; }
            set { _NAME = value; }
        }

        private string _VALUE;
        public string VALUE
        {
            get { return _VALUE; }
            set { _VALUE = value; }
        }
    }
}

namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Reply shape with the common RESULT, MESSAGE and CODE trio, plus per-SFC batch numbers and a
    /// count block. Every value, quantities included, is a string, so consumers must parse numbers
    /// themselves.
    /// </summary>
    public class CompleteAndTestDataCollectBatch
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<BATCHNOLIST> QUALITY_BATCH_NO { get; set; }
        public SSCOUNTINFO SFC_SS_COUNT { get; set; }
        /// <summary>
        /// One entry per SFC, pairing it with its quality batch number.
        /// </summary>
        public class BATCHNOLIST
        {
            public string SFC { get; set; }
            public string BATCH_NO { get; set; }
        }
        /// <summary>
        /// Quantity counters held as strings. This type is distinct from
        /// SplitNcComplete.SSCOUNTINFO even though the fields match, so an instance of one cannot
        /// be assigned to the other.
        /// </summary>
        public class SSCOUNTINFO
        {
            public string IN_QTY { get; set; }
            public string OUT_QTY { get; set; }
            public string FAIL_QTY { get; set; }
            public string WASTE_QTY { get; set; }
            public string BINDING_QTY { get; set; }
        }
    }
    /// <summary>
    /// Reply shape with only the RESULT, MESSAGE and CODE trio, the same fields as ContainerOut,
    /// CheckSfcPn and several other reply classes.
    /// </summary>
    public class Serializable
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
    /// <summary>
    /// Adds LOG_ID to the trio; ARG.ChangeSfcShoporder also carries a LOG_ID field.
    /// </summary>
    public class AutoChangeShoporder
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public string LOG_ID { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request shape. If serialized with Json.NET defaults, the property names become the JSON
    /// field names, so renaming one changes the field sent.
    /// </summary>
    public class ChangeSfcShoporder
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string NEW_SCHEDULING_ID { get; set; }
        public string LOG_ID { get; set; }
        public string BOTH { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// PROJECTS entries use lower camel-case names, unlike the upper-case top-level fields, so the
    /// two levels follow different naming.
    /// </summary>
    public class GetAllProjects
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<PROJECTLIST> PROJECTS { get; set; }

        public class PROJECTLIST
        {
            public string createName { get; set; }
            public string createTime { get; set; }
            public string id { get; set; }
            public string name { get; set; }
            public string orderNum { get; set; }
            public string remark { get; set; }
            public string state { get; set; }
            public string updateName { get; set; }
            public string updateTime { get; set; }
        }
    }
}
namespace JSON_RW_DLL.JSON.ARG
{
    public class Freeze
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string EMAIL_GROUP { get; set; }
        public string REMARK { get; set; }
    }
    /// <summary>
    /// Request holding only LOGIN_ID.
    /// </summary>
    public class GetSchedulingStation
    {
        public string LOGIN_ID { get; set; }
    }
    /// <summary>
    /// Every field, including those marked as required, is a plain string with no check in this
    /// type.
    /// </summary>
    public class GetNumberBySfc
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string NUMBER_STORE { get; set; }          // NUMBER_STORE.NAME
        public string SFC { get; set; }
        public string MODEL { get; set; }                 // 제품모델명
        public string ODDOREVEN { get; set; }             // Even or Odd
        public string CUSTOM_STATUS { get; set; }         // PROVISION STATUS
        public string SHOPORDER { get; set; }             // Shoporder
        public string PROJECT_ID { get; set; }            // Project ID, 필수값
        public string PRODUCT_ID { get; set; }            // Product ID, 필수값
        public string NUMBER { get; set; }                // 제조번호
        public string REMARK { get; set; }                // 비고
    }
}
namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Reply listing schedules for a shop order. It shares its name with a request class in the ARG
    /// namespace, so code using both must qualify one of them.
    /// </summary>
    public class GetSchedulingByShoporder
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<Scheduling> SCHEDULING { get; set; }

        public class Scheduling
        {
            public string SCHEDULING_TIME { get; set; }     // 스케쥴 가능시간.
            public string STATE { get; set; }               // 스케쥴 상태.
            public string SECTION { get; set; }             // SECTION ID
            public string END_DATE { get; set; }            // 생산종료일자
            public string QTY { get; set; }                 // 수량
            public string BEGIN_DATE { get; set; }          // 생산시작일자
            public string ID { get; set; }                  // Scheduling ID
            public string UPH { get; set; }                 // 생산효율 
            public string LINE { get; set; }                // 생산 라인 
            public string SHOPORDER { get; set; }           // Shoporder
        }
    }
}
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetOnLineStationListByShoporder
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SHOPORDER { get; set; }
    }
    /// <summary>
    /// Same name as the reply class in RET; this one carries the three request fields.
    /// </summary>
    public class GetSchedulingByShoporder
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SHOPORDER { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Carries only the RESULT, MESSAGE and CODE trio.
    /// </summary>
    public class ProvoisionKey
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetNumberInfo
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string NUMBER_STORE { get; set; }          // NUMBER_STORE.NAME
        public string NUMBER { get; set; }                // 입력받은 제조번호
    }
}
namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// SFCCOUNT arrives as a string separate from DATA, so nothing in this type ties it to the
    /// number of DATA entries.
    /// </summary>
    public class GetSfcCountByCtNo
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public string SFCCOUNT { get; set; }
        public List<DATALIST> DATA { get; set; }

        public class DATALIST
        {
            public string id { get; set; }
            public string ctNo { get; set; }
            public string child { get; set; }
            public string packLevel { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
        }
    }
    public class ContainerOut
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
    /// <summary>
    /// PACKS rows have the same fields as GetSfcCountByCtNo.DATALIST but are a separate nested
    /// type, and totalQty is a string.
    /// </summary>
    public class GetContainerSfcs
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public string totalQty { get; set; }
        public List<PACKSLIST> PACKS { get; set; }

        public class PACKSLIST
        {
            public string id { get; set; }
            public string ctNo { get; set; }
            public string child { get; set; }
            public string packLevel { get; set; }
            public string createName { get; set; }
            public string createTime { get; set; }
        }
    }
}
namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request counterpart of the RET class with the same name, keyed by CT_NO.
    /// </summary>
    public class GetSfcCountByCtNo
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string CT_NO { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Unlike most reply classes here it has no CODE, and both lock counts arrive as strings.
    /// </summary>
    public class SPIDataLog
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string DAY_LOCK_COUNT { get; set; }      // LOCK COUNT BY DAY (UNIT LOG TABLE : CURRENT CURRENT DATE)
        public string MONTH_LOCK_COUNT { get; set; }    // LOCK COUNT BY MONTH (UNIT LOG TABLE : CURRENT MONTH)
    }
}
namespace JSON_RW_DLL.JSON.ARG
{
    public class ReplaceSfcSubKey
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string OLD_VALUE { get; set; }
        public string NEW_VALUE { get; set; }
        public string NEW_BYDPN { get; set; }
    }
    /// <summary>
    /// Same identity fields as ReplaceSfcSubKey, plus STATION and DATA_NAME, without the old and
    /// new value fields.
    /// </summary>
    public class RemoveSfcKey
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string STATION { get; set; }
        public string DATA_NAME { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// Here MESSAGE is a list of string-keyed dictionaries rather than a string, so it cannot be
    /// read the way other replies read MESSAGE.
    /// </summary>
    public class CreateNumbers
    {
        public string RESULT { get; set; }
        public List<Dictionary<string, Object>> MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Every field, counts and times included, is a string.
    /// </summary>
    public class NcComplete
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string SCHEDULING_ID { get; set; }
        public string STATION_ID { get; set; }
        public string STATION_NAME { get; set; }          // SCAN HISTORY USE IT...   (MMI SET...)
        public string NC_CODE { get; set; }
        public string NC_CONTEXT { get; set; }
        public string NC_TYPE { get; set; }
        public string TEST_TIME { get; set; }
        public string FAIL_ITEM { get; set; }
        public string FAIL_VALUE { get; set; }
        public string BOARD_COUNT { get; set; }           // COUNT OF PCB  (FROM C++)
        public string WORK_STATION { get; set; }          // RESOURCE_ID RESOURCE.NAME  (FROM C++)
        public string LOG_OPERATOR { get; set; }          // OPERATOR_ID  SYS_USER.NAME
        public string LOG_OPERATION { get; set; }         // Operation RESOURCE.OPERATION
        public string LOG_RESOURCE { get; set; }          // Resource RESOURCE.RESOURCE_NAME
        public string NC_PLACE { get; set; }              // 센터 명
        public string CREATE_USER { get; set; }           // 사용자 명
        public string OLD_STATION_NAME { get; set; }      // character use into remark
        public string REMARK { get; set; }                // character
        public string MAX_NC_TIME { get; set; }

    }

}
namespace JSON_RW_DLL.JSON.RET
{
    public class AddLineLossCheck
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Request naming a scheduling entry by SCHEDULING_ID alongside the login and client
    /// identifiers.
    /// </summary>
    public class SetScheduling
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SCHEDULING_ID { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.RET
{
    /// <summary>
    /// DATA rows use lower camel-case names, unlike the upper-case top-level fields.
    /// </summary>
    public class JudgeMsd
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public List<MSDLIST> DATA { get; set; }

        public class MSDLIST
        {
            public string id { get; set; }
            public string bydpn { get; set; }
            public string clientPn { get; set; }
            public string supplierCode { get; set; }
            public string supplier { get; set; }
            public string thickness { get; set; }
            public string pack { get; set; }
            public string levelTitle { get; set; }
            public string packaging { get; set; }
        }
    }
    public class CheckSfcPn
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
    public class QrCode
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
    /// <summary>
    /// Adds MATERIAL_LEVEL, as a string, to the trio.
    /// </summary>
    public class GetMaterialLevelByShoporder
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public string MATERIAL_LEVEL { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.ARG
{
    /// <summary>
    /// Every field is a string; the value sets described on the properties below, such as SFC / PCB
    /// / BOX, are not enforced by the type.
    /// </summary>
    public class UpdateQualityLog
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        /// <summary>
        /// Sfc Only Update Box No
        /// </summary>
        public string SFC { get; set; }
        public string SJ_STATION { get; set; }
        public string CJ_STATION { get; set; }
        public string PROJECT { get; set; }
        public string PRODUCT { get; set; }
        public string SHOPORDER { get; set; }
        public string LINE { get; set; }
        public string SCHEDULING_ID { get; set; }
        /// <summary>
        /// SFC / PCB / BOX
        /// </summary>
        public string TYPE { get; set; }
        public string BOX_NO { get; set; }
        /// <summary>
        /// P : PASS
        /// F : FAIL  or unpacking==N(10165)
        /// </summary>
        public string TEST_RESULT { get; set; }
        /// <summary>
        /// NC_CODE_[NC_CODE]
        /// </summary>
        public string NC_CODE { get; set; }         // 101001 .... AI CODE
        /// <summary>
        /// NC CODE DESCRIPTION
        /// </summary>
        public string NC_DES { get; set; }          // SH-SMT-1, line, SHOPORDER, PEOJECT, PRODUCT, SFC, BOX_NO_1(1:1,2;2,...)
        /// <summary>
        /// SMALL, LARGE
        /// </summary>
        public string SEVERITY { get; set; }
        public string REMARK { get; set; }
        public string BATCH_NO { get; set; }
    }
    public class TestDataCollect
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string TEST_STATION { get; set; }            // STATION_NAME AVI / SPI / ICT /FCT / IN_CIRCUIT_TEST / VI / FQC
        public string PROJECT_NAME { get; set; }
        public string TDS_NAME { get; set; }
        public string ORDER_NO { get; set; }
        public string STATION_ID { get; set; }              // Resource
        public string SN { get; set; }                      // pcb_ID
        public string SHOPORDER_NO { get; set; }
        public string PRODUCT_NAME { get; set; }
        public string LINE_NO { get; set; }
        public string FIXTURE_NO { get; set; }
        public string VERSION { get; set; }
        public string STARTIME { get; set; }
        public string SW_VERSION { get; set; }
        public string HW_VERSION { get; set; }
        public string TEST_RESULT { get; set; }             // OK, NG
        public string FAIL_ITEM { get; set; }               // COLUMN, None
        public string FAIL_VALUE { get; set; }              // COLUMN, None
        public string ERROR_CODE { get; set; }              // COLUMN, None
        public string ELAPSE_TIME { get; set; }             // COLUMN, None
        public string TEST_COUNT { get; set; }              // COLUMN, None
        /// <summary>
        /// Carries any number of extra named results as string pairs beside the fixed fields above.
        /// </summary>
        public Dictionary<string, string> TEST_DATA_LIST { get; set; }
    }
    /// <summary>
    /// Typed form of the five keys that the GetSfcLogActionCount method builds by hand.
    /// </summary>
    public class GetSfcLogActionCount
    {
        public string LOGIN_ID { get; set; }
        public string CLIENT_ID { get; set; }
        public string SFC { get; set; }
        public string STATION_NAME { get; set; }          // SCAN HISTORY USE IT...   (MMI SET...)
        public string ACTION { get; set; }
    }
}
namespace JSON_RW_DLL.JSON.RET
{
    public class RepairStoreOut
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
    }
    /// <summary>
    /// Extends the counter fields of SSCOUNTINFO with change and rework quantities, all as strings.
    /// </summary>
    public class GetSfcSsCountTotal
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public string IN_QTY { get; set; }              // Pass Pass
        public string OUT_QTY { get; set; }             // Retired Not Use , alway 0
        public string FAIL_QTY { get; set; }            // Pass Fail
        public string BINDING_QTY { get; set; }         // Pass Fail IN Count
        public string WASTE_QTY { get; set; }           // ScheduleItem.CustomItem2 += 1, STATE = 6
        public string CHANGE_IN_QTY { get; set; }       // ChangeItem.InCountQty += 1
        public string CHANGE_OUT_QTY { get; set; }      // ChangeItem.OutCountQty += 1
        public string REWORK_QTY { get; set; }
    }
    /// <summary>
    /// Same count block shape as CompleteAndTestDataCollectBatch, but without batch numbers.
    /// </summary>
    public class SplitNcComplete
    {
        public string RESULT { get; set; }
        public string MESSAGE { get; set; }
        public string CODE { get; set; }
        public SSCOUNTINFO SFC_SS_COUNT { get; set; }

        public class SSCOUNTINFO
        {
            public string IN_QTY { get; set; }
            public string OUT_QTY { get; set; }
            public string FAIL_QTY { get; set; }
            public string WASTE_QTY { get; set; }
            public string BINDING_QTY { get; set; }
        }
    }
}
