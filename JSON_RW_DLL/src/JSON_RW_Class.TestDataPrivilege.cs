/*
 * Sends shop-floor requests to a remote JSON service and reports whether each one passed. Every
 * public method follows the same path: it fills a Dictionary with request fields, turns it into
 * JSON text with jsonpostsendreceive.JSON_ObjectString, posts it to parstrURL under a named action
 * with JSON_PostData, then parses the reply back into a dictionary and scans its RESULT and
 * MESSAGE keys along with any method-specific keys. A call succeeds only when RESULT is exactly
 * "PASS". Extra details return through ref strings, and any exception becomes a false result with
 * the text " catch" added to the message. Test results can be uploaded from plain parameters, from
 * an ini file read through the shared iniRead field, from a '#'-separated string, or from an XML
 * test record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows;
using JSONPostSendReceive_NameSpace;
using ReadWriteLogIni_NameSpace;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        //*****************************************************************************************************************到站****************************************
        #region 到站
        /// <summary>
        /// 根据客户的规则到SFC，通过校验时返回true，不通过时返回false
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrLoginID"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="parstrSFC"></param>
        /// <param name="parrefstrGetSFCInfoData"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public Boolean GetSFCInfo(String parstrURL, String parstrLoginID, String parstrClientID, String parstrSFC, ref String parrefstrGetSFCInfoData, ref String parrefstrMessage)
        {
            // Sends LOGIN_ID, CLIENT_ID and SFC to the "GetSfcInfo" action. Returns true only when
            // the reply's RESULT is "PASS". MESSAGE and the flattened SFC data are written to the
            // ref strings while the reply is scanned, so they can already be filled when the
            // method returns false.
            try
            {
                // Stays null if the reply has no RESULT key, and a null then fails the "PASS"
                // comparison at the end.
                String strRESULT = null;
                
                // One dictionary serves twice: first as the request body, then it is replaced by
                // the reply converted at the else branch below.
                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();

                dicRootParameters.Add("LOGIN_ID", parstrLoginID);
                dicRootParameters.Add("CLIENT_ID", parstrClientID);
                dicRootParameters.Add("SFC", parstrSFC);

                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                // The second argument names the server action. All methods in this class post to
                // the caller's URL and differ only in this action name and the body they send.
                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcInfo", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                // When JSON_StringObject gives back null, the raw reply text is returned as the
                // message, so the caller sees exactly what came back instead of a parsed MESSAGE.
                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return false;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                // Keys are matched exactly and case-sensitively. Keys other than RESULT, MESSAGE
                // and SFC are ignored, and the order in which they arrive does not matter.
                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "SFC")
                    {
                        // The code expects SFC to be either a scalar, left as a JValue, or a
                        // nested object converted to Dictionary<string, Object>. Any other shape
                        // makes the cast below throw, which the catch turns into a false return.
                        if (entryRootParameters.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrGetSFCInfoData = entryRootParameters.Value.ToString();
                        }
                        else
                        {
                            // Flattens the object into "key:value" pairs joined by ';'. For
                            // example, {"A":"1","B":"2"} becomes "A:1;B:2". An empty object leaves
                            // parrefstrGetSFCInfoData unchanged.
                            Dictionary<string, Object> dicObj = (Dictionary<string, Object>)entryRootParameters.Value;
                            Int32 j = 0;
                            foreach (KeyValuePair<string, Object> entrydicObj in dicObj)
                            {
                                // j marks the first pair, so the result starts with no leading
                                // ';'.
                                if (j == 0)
                                {
                                    parrefstrGetSFCInfoData = entrydicObj.Key.ToString() + ":" + entrydicObj.Value.ToString();
                                }
                                else
                                {
                                    parrefstrGetSFCInfoData = parrefstrGetSFCInfoData + ";" + entrydicObj.Key.ToString() + ":" + entrydicObj.Value.ToString();
                                }
                                j++;
                            }
                        }
                    }
                }

                // An exact comparison, so "pass", "FAIL" or a missing RESULT all give false. The
                // message and SFC data gathered above are kept for the caller.
                if (strRESULT != "PASS")
                {
                    

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Every exception, including a failed cast or a null value, ends here. The "
                // catch" suffix lets a caller tell a local exception apart from a MESSAGE sent by
                // the server.
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            // Reached only when RESULT was "PASS".
            return true;
        }
        #endregion
        //*****************************************************************************************************************上传测试结果****************************************
        #region 上传测试数据

        /// <summary>
        /// 上传测试结果 测试结果中只有TEST_RESULT、FAIL_ITEM、FAIL_VALUR、ERROR_CODE 返回true，否则返回false
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="parstrProjectName"></param>
        /// <param name="parstrProductName"></param>
        /// <param name="parstrShoporder"></param>
        /// <param name="parstrUserName"></param>
        /// <param name="parstrStationName"></param>
        /// <param name="parstrLine"></param>
        /// <param name="parstrSFC"></param>
        /// <param name="parstrPF"></param>
        /// <param name="parFailItem"></param>
        /// <param name="parFailCode"></param>
        /// <param name="parFailValue"></param>
        /// <returns></returns>
        public Boolean TestDataCollect(String parstrURL, String parstrLoginID, String parstrClientID, String parstrProjectName, String parstrProductName, String parstrShoporder, String parstrUserName, String parstrStationName, String parstrLine, String parstrSFC, String parstrPF, String parFailItem, String parFailCode, String parFailValue, ref String parrefstrMessage)
        {
            // Uploads one test result built entirely from the parameters to the "TestDataCollect"
            // action. On success the message is set to "PASS", replacing any MESSAGE the server
            // sent. On failure it holds the server MESSAGE, the raw reply, or the exception text.
            try
            {
                String strRESULT = null;
                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();
                

                dicRootParameters.Add("LOGIN_ID", parstrLoginID);
                dicRootParameters.Add("CLIENT_ID", parstrClientID);
                // ORDER_NO takes its value from parstrUserName; the project, shop order, product,
                // station and line values follow under their own JSON names.
                dicRootParameters.Add("ORDER_NO", parstrUserName);
                dicRootParameters.Add("PROJECT_NAME", parstrProjectName);
                dicRootParameters.Add("SHOPORDER_NO", parstrShoporder);
                dicRootParameters.Add("PRODUCT_NAME", parstrProductName);
                dicRootParameters.Add("TEST_STATION", parstrStationName);
                dicRootParameters.Add("LINE_NO", parstrLine);
                dicRootParameters.Add("SN", parstrSFC);
                dicRootParameters.Add("TEST_RESULT", parstrPF);

                // The three failure fields are sent only when parFailItem is non-empty, and then
                // always together. For example, parFailItem "" omits FAIL_ITEM, FAIL_VALUE and
                // ERROR_CODE even if parFailCode has text. parFailItem must not be null: .Length
                // would throw, and the catch would turn that into false.
                if (parFailItem.Length > 0)
                {
                    dicRootParameters.Add("FAIL_ITEM", parFailItem);
                    dicRootParameters.Add("FAIL_VALUE", parFailValue);
                    dicRootParameters.Add("ERROR_CODE", parFailCode);
                }

                // TEST_DATA_LIST is always sent. Here it is a one-entry object with key V0001 and
                // an empty value, so the field is present even though no measurements are passed
                // in.
                Dictionary<String, Object> dicRootParameters1 = new Dictionary<string, object>();
                    dicRootParameters1.Add("V0001", "");

                dicRootParameters.Add("TEST_DATA_LIST", dicRootParameters1);

                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "TestDataCollect", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                // Same handling as in GetSFCInfo: a null parse result hands back the raw reply
                // text as the message.
                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return false;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                // Only RESULT and MESSAGE are read from this reply; other keys are ignored.
                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                }

                // Any RESULT other than exactly "PASS", including a missing one, returns false and
                // keeps whatever MESSAGE the server sent.
                if (strRESULT != "PASS")
                {
                    return false;
                }
                else
                {
                    // A successful upload always reports "PASS" to the caller, whatever MESSAGE
                    // text the server sent.
                    parrefstrMessage = "PASS";

                }
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the same request body as TestDataCollect but posts it to the
        /// "SplitTestDataCollect" action. On success it does not overwrite the message, so the
        /// caller gets the server's MESSAGE. If the server sent none, the caller's incoming value
        /// is left in place.
        /// </summary>
        public Boolean SplitTestDataCollect(String parstrURL, String parstrLoginID, String parstrClientID, String parstrProjectName, String parstrProductName, String parstrShoporder, String parstrUserName, String parstrStationName, String parstrLine, String parstrSFC, String parstrPF, String parFailItem, String parFailCode, String parFailValue, ref String parrefstrMessage) {

            try {
                String strRESULT = null;
                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();


                dicRootParameters.Add("LOGIN_ID", parstrLoginID);
                dicRootParameters.Add("CLIENT_ID", parstrClientID);
                // The operator field ORDER_NO is filled from parstrUserName, as in TestDataCollect.
                dicRootParameters.Add("ORDER_NO", parstrUserName);
                dicRootParameters.Add("PROJECT_NAME", parstrProjectName);
                dicRootParameters.Add("SHOPORDER_NO", parstrShoporder);
                dicRootParameters.Add("PRODUCT_NAME", parstrProductName);
                dicRootParameters.Add("TEST_STATION", parstrStationName);
                dicRootParameters.Add("LINE_NO", parstrLine);
                dicRootParameters.Add("SN", parstrSFC);
                dicRootParameters.Add("TEST_RESULT", parstrPF);

                // Same rule as TestDataCollect: FAIL_ITEM, FAIL_VALUE and ERROR_CODE go out
                // together only when parFailItem is non-empty, and a null parFailItem ends in the
                // catch.
                if (parFailItem.Length > 0) {
                    dicRootParameters.Add("FAIL_ITEM", parFailItem);
                    dicRootParameters.Add("FAIL_VALUE", parFailValue);
                    dicRootParameters.Add("ERROR_CODE", parFailCode);
                }

                Dictionary<String, Object> dicRootParameters1 = new Dictionary<string, object>();

                // Placeholder test data list with the single key V0001, so TEST_DATA_LIST is
                // always present in the body.
                dicRootParameters1.Add("V0001", "");


                dicRootParameters.Add("TEST_DATA_LIST", dicRootParameters1);

                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                // Only the action name differs from TestDataCollect; the URL, body shape and reply
                // handling are the same.
                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "SplitTestDataCollect", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return false;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                }

                // No else branch here, unlike TestDataCollect: a passing call leaves the message
                // as the server or caller set it.
                if (strRESULT != "PASS")
                {
                    return false;
                }
                
            }
            catch (Exception ex) {
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 上传测试结果 测试结果中只有TEST_RESULT、FAIL_ITEM、FAIL_VALUR、ERROR_CODE 返回true，否则返回false
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="parstrProjectName"></param>
        /// <param name="parstrProductName"></param>
        /// <param name="parstrShoporder"></param>
        /// <param name="parstrUserName"></param>
        /// <param name="parstrStationName"></param>
        /// <param name="parstrLine"></param>
        /// <param name="parstrSFC"></param>
        /// <param name="parstrPF"></param>
        /// <param name="parFailItem"></param>
        /// <param name="parFailCode"></param>
        /// <param name="parFailValue"></param>
        /// <returns></returns>
        public Boolean TestDataCollect_txt(String parstrURL, String parstrLoginID, String parstrClientID, String parstrProjectName, String parstrProductName, String parstrShoporder, String parstrTEST_FILE, ref String parrefstrMessage)
        {
            // Uploads a test result whose fields come mostly from an ini-style file: sections
            // HEAD, TEST_RESULT and TEST_DATA. LOGIN_ID, CLIENT_ID, SHOPORDER_NO and PRODUCT_NAME
            // come from the parameters. The request is posted to the same "TestDataCollect" action
            // as the parameter-based upload.
            String strRESULT = null;
            // Reused for every ini read. A value is added only when the read returns 1, so the
            // text left over from an earlier read is never sent for a later key.
            String strTempValue = null;
            try
            {
                // A name containing a backslash is used as it is; otherwise the name is looked for
                // in StartupPath, the same file the ini reader below is given as "\a.ini".
                if(System.IO.File.Exists((parstrTEST_FILE.IndexOf("\\")>=0?parstrTEST_FILE:System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath,parstrTEST_FILE))) == false)
                {
                    // A missing file stops the method before any request is made. The message
                    // starts with "FAIL " and names the file as the caller gave it.
                    parrefstrMessage = "FAIL "+ parstrTEST_FILE +"文件不存在";
                    return false;
                }
        
                // Must run before any IniReadValue or GetAllKeyValues call, because those read
                // from the file set here. The shared iniRead field stays pointed at this file
                // after the method returns.
                iniRead.IniFile((parstrTEST_FILE.IndexOf("\\")>=0?parstrTEST_FILE:"\\"+parstrTEST_FILE));

                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();

                dicRootParameters.Add("LOGIN_ID", parstrLoginID);
                dicRootParameters.Add("CLIENT_ID", parstrClientID);

                //**********************************
                //Head 部分
                //**********************************

                if (iniRead.IniReadValue("HEAD", "OP_ID", ref strTempValue) == 1)
                {
                    // Each HEAD key is optional. When IniReadValue does not return 1, the JSON key
                    // is left out entirely rather than sent empty. OP_ID from the file becomes
                    // ORDER_NO.
                    dicRootParameters.Add("ORDER_NO", strTempValue);
                }

                if (iniRead.IniReadValue("HEAD", "Project_Name", ref strTempValue) == 1)
                {
                    // PROJECT_NAME is taken from the file's Project_Name, not from a parameter.
                    dicRootParameters.Add("PROJECT_NAME", strTempValue);
                }

                // These two fields always come from the caller, even if the file holds similar
                // values.
                dicRootParameters.Add("SHOPORDER_NO", parstrShoporder);
                dicRootParameters.Add("PRODUCT_NAME", parstrProductName);

                if (iniRead.IniReadValue("HEAD", "Test_Station", ref strTempValue) == 1)
                {
                    dicRootParameters.Add("TEST_STATION", strTempValue);
                }
                
                if (iniRead.IniReadValue("HEAD", "Line_No", ref strTempValue) == 1)
                {
                    dicRootParameters.Add("LINE_NO", strTempValue);
                }

                if (iniRead.IniReadValue("HEAD", "Station_ID", ref strTempValue) == 1)
                {
                    // STATION_ID, FIXTURE_NO, VERSION, SW_VERSION and HW_VERSION are only sent by
                    // the file-based uploads; the parameter-based methods never include them.
                    dicRootParameters.Add("STATION_ID", strTempValue);
                }

                if (iniRead.IniReadValue("HEAD", "Fixture_No", ref strTempValue) == 1)
                {
                    dicRootParameters.Add("FIXTURE_NO", strTempValue);
                }

                if (iniRead.IniReadValue("HEAD", "Version", ref strTempValue) == 1)
                {
                    dicRootParameters.Add("VERSION", strTempValue);
                }
                
                if (iniRead.IniReadValue("HEAD", "SW_Version", ref strTempValue) == 1)
                {
                    dicRootParameters.Add("SW_VERSION", strTempValue);
                }

                if (iniRead.IniReadValue("HEAD", "HW_Version", ref strTempValue) == 1)
                {
                    dicRootParameters.Add("HW_VERSION", strTempValue);
                }

                if (iniRead.IniReadValue("HEAD", "SN", ref strTempValue) == 1)
                {
                    // SN comes only from the file. If the HEAD section has no SN key, the request
                    // carries no serial number at all.
                    dicRootParameters.Add("SN", strTempValue);
                }

                
                //**********************************
                //TEXT_RESULT 部分
                //**********************************
                

                if (iniRead.IniReadValue("TEST_RESULT", "Test_Result", ref strTempValue) == 1)
                {
                    // Each TEST_RESULT key is added on its own when present. Unlike
                    // TestDataCollect, FAIL_VALUE or ERROR_CODE can be sent without FAIL_ITEM.
                    dicRootParameters.Add("TEST_RESULT", strTempValue);
                }

                if (iniRead.IniReadValue("TEST_RESULT", "Fail_Item", ref strTempValue) == 1)
                {
                    dicRootParameters.Add("FAIL_ITEM", strTempValue);
                }

                if (iniRead.IniReadValue("TEST_RESULT", "Fail_Value", ref strTempValue) == 1)
                {
                    dicRootParameters.Add("FAIL_VALUE", strTempValue);
                }

                if (iniRead.IniReadValue("TEST_RESULT", "Error_Code", ref strTempValue) == 1)
                {
                    dicRootParameters.Add("ERROR_CODE", strTempValue);
                }

                if (iniRead.IniReadValue("TEST_RESULT", "Elapse_Time", ref strTempValue) == 1)
                {
                    // Elapse_Time is passed through as text, with no check of its format.
                    dicRootParameters.Add("ELAPSE_TIME", strTempValue);
                }

                //**********************************
                //TEXT_RESULT || TEXT_MODEL 部分
                //**********************************
                
                string[] arrTestKeyListS = null;
                // Both arrays are filled by GetAllKeyValues. The loop below indexes them in step,
                // so it relies on them having the same length.
                string[] arrTestValueListS = null;

                // Reads every key/value pair of the TEST_DATA section in one call.
                iniRead.GetAllKeyValues("TEST_DATA", ref arrTestKeyListS, ref arrTestValueListS);

                Dictionary<String, Object> dicRootParameters1 = new Dictionary<string, object>();

                // Each pair becomes one entry under its own key name from the file. For example, a
                // line "Vcc=3.3" becomes "Vcc":"3.3". A null key array or a repeated key makes
                // this throw, and the catch turns it into false.
                for (int i = 0; i < arrTestKeyListS.Length; i++)
                {
                    dicRootParameters1.Add(arrTestKeyListS[i], arrTestValueListS[i]);
                }

                // Unlike the parameter variants, the list holds real file data and can be empty if
                // the section has no keys.
                dicRootParameters.Add("TEST_DATA_LIST", dicRootParameters1);
                
                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                // Same action as TestDataCollect, so the server receives both kinds of upload
                // under one name.
                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "TestDataCollect", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return false;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                // Only RESULT and MESSAGE are read from the reply.
                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                }

                if (strRESULT != "PASS")
                {
                    return false;
                }
                else
                {
                    // On success the server MESSAGE is kept. Only when no MESSAGE arrived and the
                    // caller passed null does the message become "PASS".
                    if (parrefstrMessage == null)
                    {
                        parrefstrMessage = strRESULT;
                    }

                }
            }
            catch (Exception ex)
            {
                // File, ini and network exceptions all end here as false, with the exception text
                // plus " catch".
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;
        }

        public Boolean TestDataCollect_AOI_txt(String parstrURL, String parstrLoginID, String parstrClientID, String parstrProjectName, String parstrProductName, String parstrShoporder, String parstrStationName, String parstrLine, String parstrSFC, String parValue, ref String parrefstrMessage)
        {
            // Uploads measurements packed into one '#'-separated string, numbering them V0001,
            // V0002 and so on in order. The request carries no ORDER_NO, TEST_RESULT or failure
            // fields, only the header fields and TEST_DATA_LIST.
            try
            {
                String strRESULT = null;
                // Split keeps empty pieces. "1.2#3.4#OK" gives three items, "a##b" gives three
                // with an empty middle one, and an empty parValue gives one empty item. A null
                // parValue throws here and ends in the catch.
                String[] aryTestResult = parValue.Split('#');

                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();
                dicRootParameters.Add("LOGIN_ID", parstrLoginID);
                dicRootParameters.Add("CLIENT_ID", parstrClientID);
                dicRootParameters.Add("PROJECT_NAME", parstrProjectName);
                dicRootParameters.Add("SHOPORDER_NO", parstrShoporder);
                dicRootParameters.Add("PRODUCT_NAME", parstrProductName);
                dicRootParameters.Add("TEST_STATION", parstrStationName);
                dicRootParameters.Add("LINE_NO", parstrLine);
                dicRootParameters.Add("SN", parstrSFC);

                Dictionary<String, Object> dicRootParameters1 = new Dictionary<string, object>();

                // Keys are "V" plus the 1-based position, zero-padded to four digits by the length
                // checks below.
                String aoistr = "V";
                int icount = 1;
                for (int i = 0; i < aryTestResult.Length; i++)
                {
                    String newaoi = null;
                    // Worked values: icount 1 becomes "V0001", 25 becomes "V0025", 300 becomes
                    // "V0300", and 1234 becomes "V1234".
                    if (icount.ToString().Length == 1)
                    {
                        newaoi = aoistr + "000" + icount.ToString();
                    }
                    else if (icount.ToString().Length == 2)
                    {
                        newaoi = aoistr + "00" + icount.ToString();
                    }
                    else if (icount.ToString().Length == 3)
                    {
                        newaoi = aoistr + "0" + icount.ToString();
                    }
                    else if (icount.ToString().Length == 4)
                    {
                        newaoi = aoistr + icount.ToString();
                    }
                    // Item i is stored under key number i+1, so the order in parValue is kept in
                    // the numbering.
                    dicRootParameters1.Add(newaoi, aryTestResult[i]);
                    icount++;
                }

                dicRootParameters.Add("TEST_DATA_LIST", dicRootParameters1);

                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "TestDataCollect", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                // As elsewhere, a null parse result returns the raw reply text as the message.
                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return false;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                }

                // Exact "PASS" check. Any other or missing RESULT gives false with the server
                // MESSAGE.
                if (strRESULT != "PASS")
                {
                    return false;
                }
                else
                {
                    // As in TestDataCollect, success always reports "PASS", replacing the server
                    // text.
                    parrefstrMessage = "PASS";

                }
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;
        }

        public Boolean TestDataCollect_xml(String parstrURL, String parstrLoginID, String parstrClientID, String parstrProjectName, String parstrProductName, String parstrShoporder, String parstrTEST_CONT, String parstrTEST_FILE, ref String parrefstrMessage)
        {
            
            // Declared outside the try so both the file branch and the temp-file branch can set
            // the path used by Load.
            String strRESULT = null;
            String strxmlpath = null;
            try
            {
                
                // A non-empty file name takes priority, and parstrTEST_CONT is then ignored. Only
                // an empty name makes the method use the passed XML text.
                if (parstrTEST_FILE.Length != 0)
                {
                    // The name is appended to StartupPath with no separator, so the caller must
                    // pass it with a leading backslash, for example "\\record.xml".
                    if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + parstrTEST_FILE) == false)
                    {
                        parrefstrMessage = "FAIL "+parstrTEST_FILE+"文件不存在";
                        return false;
                    }
                    strxmlpath = System.Windows.Forms.Application.StartupPath + parstrTEST_FILE;
                }
                else
                {
                    // The XML text is written to temp.xml in StartupPath with FileMode.Create,
                    // replacing the previous contents on each call, using the system's default
                    // encoding.
                    FileStream fs = null;
                    try
                    {
                        fs = new FileStream(System.Windows.Forms.Application.StartupPath + "\\" + "temp.xml", FileMode.Create, FileAccess.Write);
                        StreamWriter strwrite = new StreamWriter(fs, System.Text.Encoding.Default);
                        strwrite.Write(parstrTEST_CONT);
                        strwrite.Flush();
                        strwrite.Close();
                    }
                    catch {
                    }
                    finally {
                        // If the FileStream could not be created, fs is still null and this Close
                        // throws, so the outer catch returns false. Errors during writing are
                        // swallowed by the empty catch, and the path is still set, so Load reads
                        // the file as it stands.
                        fs.Close();
                         strxmlpath = strxmlpath=System.Windows.Forms.Application.StartupPath+"\\"+"temp.xml";
                    }
                }

                XmlDocument doc = new XmlDocument();
                // With no resolver, the document loads without fetching any external resources it
                // refers to.
                doc.XmlResolver = null;
                doc.Load(strxmlpath);
                strRESULT = null;
                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();

                // The root element must be named testRecord. Otherwise xnl is null, the
                // GetAttribute calls below throw, and the method returns false.
                XmlNode xnl = doc.SelectSingleNode("testRecord");
                dicRootParameters.Add("LOGIN_ID", parstrLoginID);
                dicRootParameters.Add("CLIENT_ID", parstrClientID);
                // GetAttribute returns an empty string for a missing attribute. So every header
                // key from here down is always sent, possibly empty, unlike the ini variant which
                // omits missing keys.
                dicRootParameters.Add("ORDER_NO", ((XmlElement)xnl).GetAttribute("operatorId"));
                dicRootParameters.Add("PROJECT_NAME", parstrProjectName);
                dicRootParameters.Add("SHOPORDER_NO", parstrShoporder);
                dicRootParameters.Add("PRODUCT_NAME", parstrProductName);
                dicRootParameters.Add("TEST_STATION", ((XmlElement)xnl).GetAttribute("testStep"));
                dicRootParameters.Add("LINE_NO", ((XmlElement)xnl).GetAttribute("lineNo"));
                dicRootParameters.Add("STATION_ID", ((XmlElement)xnl).GetAttribute("stationNo"));
                dicRootParameters.Add("FIXTURE_NO", ((XmlElement)xnl).GetAttribute("fixtureId"));
                dicRootParameters.Add("VERSION", ((XmlElement)xnl).GetAttribute("swRev"));
                // TEST_RESULT and ERROR_CODE come from testStatus and symptomCode; no FAIL_ITEM or
                // FAIL_VALUE is built from the XML.
                dicRootParameters.Add("TEST_RESULT", ((XmlElement)xnl).GetAttribute("testStatus"));
                dicRootParameters.Add("ERROR_CODE", ((XmlElement)xnl).GetAttribute("symptomCode"));
                dicRootParameters.Add("ELAPSE_TIME", ((XmlElement)xnl).GetAttribute("duration"));
            
                XmlNodeList xnl1 = xnl.ChildNodes;
            
                // Only direct children of testRecord are examined. A second uutInfo or
                // testElements child makes Dictionary.Add throw on the duplicate key, ending in
                // false. Without testElements, no TEST_DATA_LIST is sent.
                foreach (XmlNode xn in xnl1)
                {
                    if (xn.Name == "uutInfo")
                    {
                        // SN is taken from uutInfo's serialNoFactory attribute. If there is no
                        // uutInfo child, no SN key is sent.
                        dicRootParameters.Add("SN", ((XmlElement)xn).GetAttribute("serialNoFactory"));
                    }
                    if (xn.Name == "testElements")
                    {
                        Dictionary<string, object> dicRootParameters1 = new Dictionary<string, object>();
                        int icount = 1;
                        
                        XmlNodeList xnl2 = xn.ChildNodes;
                        foreach (XmlNode xn2 in xnl2)
                        {
                            // Every child of testElements is cast to XmlElement. A comment or text
                            // node among them makes the cast throw, and the method returns false.
                            string vname = ((XmlElement)xn2).GetAttribute("name");
                            string value = null;
                            // booleanTest entries report their status attribute; all other element
                            // kinds report value. For example, booleanTest name="Led"
                            // status="Passed" gives "Led:Passed", and an element with name="Vcc"
                            // value="3.30" gives "Vcc:3.30".
                            if (xn2.Name == "booleanTest")
                            {
                                value = vname + ":" + ((XmlElement)xn2).GetAttribute("status");
                            }
                            else
                            {
                                value = vname + ":" + ((XmlElement)xn2).GetAttribute("value");
                            }
                            // PadLeft pads to four digits without cutting longer numbers: 7
                            // becomes "V0007", 12 becomes "V0012", and 12345 becomes "V12345".
                            String newaoi = "V" + icount.ToString().PadLeft(4, '0');
                            dicRootParameters1.Add(newaoi, value);
                            icount++;
                        }
                        // Added once, after all children are numbered, so the list keeps document
                        // order.
                        dicRootParameters.Add("TEST_DATA_LIST", dicRootParameters1);
                    }
                }

                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                // Posted to the same "TestDataCollect" action as the other upload variants.
                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "TestDataCollect", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return false;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                }

                // On success the message is whatever the server's MESSAGE set, or the caller's
                // value if none arrived.
                if (strRESULT != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;

        }
        #region 下站

        /// <summary>
        /// 上传制程结果。返回为true表示上传成功，为false表示上传失败
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="parstrModelName"></param>
        /// <param name="parstrProductName"></param>
        /// <param name="parstrShoporder"></param>
        /// <param name="parstrStationName"></param>
        /// <param name="parstrLine"></param>
        /// <param name="parstrSFC"></param>
        /// <param name="parstrPF"></param>
        /// <param name="parstrMessage"></param>
        /// <returns></returns>
        public bool UploadQualityLog(String parstrURL, String parstrLoginID, String parstrClientID, String parstrProjectName, String parstrProductName, String parstrShoporder,
                                    String parstrPreviousStation, String parstrStationName, String parstrSchedulingID, String parstrLine, String parstrType,
                                    String parstrContainerNo, String parstrBatchNo, String parstrSFC, String parstrRESULT, String parstrNC_CODE,
                                    String strparSeverity, String strparREMARK, ref String parrefstrMessage)
        {
            // Posts a quality log entry to the "AddQualityLog" action, using only the parameters.
            // Its JSON names differ from the test uploads: PROJECT, PRODUCT, SHOPORDER, LINE and
            // SFC instead of PROJECT_NAME, PRODUCT_NAME, SHOPORDER_NO, LINE_NO and SN. All keys
            // are always sent, null values included.
            try
            {
                String strRESULT = null;
                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();

                dicRootParameters.Add("LOGIN_ID", parstrLoginID);
                dicRootParameters.Add("CLIENT_ID", parstrClientID);
                dicRootParameters.Add("PROJECT", parstrProjectName);
                dicRootParameters.Add("PRODUCT", parstrProductName);
                dicRootParameters.Add("SHOPORDER", parstrShoporder);
                // SJ_STATION carries the previous station and CJ_STATION the current one.
                dicRootParameters.Add("SJ_STATION", parstrPreviousStation);
                dicRootParameters.Add("CJ_STATION", parstrStationName);
                dicRootParameters.Add("SCHEDULING_ID", parstrSchedulingID);
                dicRootParameters.Add("LINE", parstrLine);


                dicRootParameters.Add("TYPE", parstrType);
                // The container number is sent under the key BOX_NO.
                dicRootParameters.Add("BOX_NO", parstrContainerNo);
                dicRootParameters.Add("BATCH_NO", parstrBatchNo);
                dicRootParameters.Add("SFC", parstrSFC);
                // The caller's result goes out as TEST_RESULT. It is unrelated to the RESULT key
                // read back from the reply.
                dicRootParameters.Add("TEST_RESULT", parstrRESULT);
                dicRootParameters.Add("NC_CODE", parstrNC_CODE);
                dicRootParameters.Add("SEVERITY", strparSeverity);
                dicRootParameters.Add("REMARK", strparREMARK);

                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "AddQualityLog", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                // A null parse result returns the raw reply text as the message, as in the other
                // methods.
                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return false;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                }

                // Exact "PASS" check. On false the message holds the server's MESSAGE if one was
                // sent.
                if (strRESULT != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 获取该stationID的上站和下站。
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrStationID"></param>
        /// <param name="parrefstrNextPass"></param>
        /// <param name="parrefstrNextFail"></param>
        /// <param name="parrefstrPrevious"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public bool GetAboutStationByStationId(String parstrURL, String parstrLoginID, String parstrClientID, String parstrStationID, ref String parrefstrNextPass, ref String parrefstrNextFail, ref String parrefstrPrevious, ref String parrefstrMessage)
        {
            // Asks the "GetAboutStationByStationId" action for the stations linked to one station.
            // The reply keys NEXTPASS, NEXTFAIL and PREVIOUS are written to their ref strings.
            // Each ref is left unchanged when its key is missing or its object has no "name"
            // member.
            try
            {
                String strRESULT = null;

                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();

                dicRootParameters.Add("LOGIN_ID", parstrLoginID);
                dicRootParameters.Add("CLIENT_ID", parstrClientID);
                dicRootParameters.Add("STATION_ID", parstrStationID);
            

                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "GetAboutStationByStationId", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return false;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                    else
                    {
                        // The three checks are independent ifs, but a key can match only one of
                        // them, so their order has no effect.
                        if (entryRootParameters.Key.ToString() == "NEXTPASS")
                        {
                            // A scalar value, such as a plain station name or a JSON null, is
                            // copied as its text.
                            if (entryRootParameters.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                            {
                                parrefstrNextPass = entryRootParameters.Value.ToString();
                            }
                            else
                            {
                                // The object form is expected as Dictionary<String, Object>, and
                                // only its "name" member is read. For example,
                                // {"name":"ST02","id":5} gives "ST02". Any other shape makes the
                                // cast throw, ending in false.
                                Dictionary<String, Object> dic = (Dictionary<String, Object>)entryRootParameters.Value;

                                foreach (KeyValuePair<string, object> entrydic in dic)
                                {
                                    if (entrydic.Key.ToString() == "name")
                                    {
                                        parrefstrNextPass = entrydic.Value.ToString();
                                    }

                                }
                            }
                        }

                        if (entryRootParameters.Key.ToString() == "PREVIOUS")
                        {
                            // Same two forms as NEXTPASS: a scalar copied as text, or an object
                            // whose "name" member is used.
                            if (entryRootParameters.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                            {
                                parrefstrPrevious = entryRootParameters.Value.ToString();
                            }
                            else
                            {
                                Dictionary<String, Object> dic = (Dictionary<String, Object>)entryRootParameters.Value;
                                foreach (KeyValuePair<string, object> entrydic in dic)
                                {
                                    if (entrydic.Key.ToString() == "name")
                                    {
                                        parrefstrPrevious = entrydic.Value.ToString();
                                    }
                                }
                            }
                        }

                        if (entryRootParameters.Key.ToString() == "NEXTFAIL")
                        {
                            // Same handling for the station to use after a failure.
                            if (entryRootParameters.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                            {
                                parrefstrNextFail = entryRootParameters.Value.ToString();
                            }
                            else
                            {
                                Dictionary<String, Object> dic = (Dictionary<String, Object>)entryRootParameters.Value;
                                foreach (KeyValuePair<string, object> entrydic in dic)
                                {
                                    if (entrydic.Key.ToString() == "name")
                                    {
                                        parrefstrNextFail = entrydic.Value.ToString();
                                    }
                                }
                            }
                        }
                    }
                }

                // The station values may already be filled even when this returns false.
                if (strRESULT != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;
        }
        
        //*****************************************************功能性函数*****************************************************************************
        #region 功能性函数
        /// <summary>
        /// 获取服务器的时间
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public string GetServerDateTime(String parstrURL, ref String parrefstrMessage)
        {
            // Returns the server time as a string instead of a bool. The returned value is always
            // the final content of parrefstrMessage. When RESULT is "PASS" it holds the TIME
            // value. Otherwise it holds TIME if one was sent, or the raw reply, exception text or
            // caller's value, so callers must tell time from error text by content.
            try
            {
                String strRESULT = null;
                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();
                // No LOGIN_ID or CLIENT_ID is sent; the body holds just this one entry.
                dicRootParameters.Add("", "");

                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "GetServerTime", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return parrefstrMessage;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                // MESSAGE is not read here. Only RESULT and TIME are taken from the reply.
                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "TIME")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                }

                // Both branches return the same variable. The outcome differs only in what was
                // written to it above.
                if (strRESULT != "PASS")
                {

                    return parrefstrMessage;
                }
            }
            catch (Exception ex)
            {
                // The exception text plus " catch" is both stored and returned.
                parrefstrMessage = ex.Message + " catch";

                return parrefstrMessage;
            }
            return parrefstrMessage;
        }

        /// <summary>
        /// 通过keyName和keyValue获取到SFCName
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrKeyName"></param>
        /// <param name="parstrKeyValue"></param>
        /// <param name="parrefGetCustomNameValue"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public Boolean GetSFCDatabyKey(String parstrURL, String parstrLoginID, String parstrClientID, String parstrKeyName, String parstrKeyValue, ref String parrefGetCustomNameValue, ref String parrefstrMessage)
        {
            // Looks up the value bound to a key name/value pair through the "GetSfcBySfcKey"
            // action. It succeeds only when RESULT is "PASS" and SFCS holds exactly one entry,
            // which is written to parrefGetCustomNameValue.
            String strRESULT = null;

            try
            {
                Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();
                
                dicRootParameters.Add("LOGIN_ID", parstrLoginID);
                dicRootParameters.Add("CLIENT_ID", parstrClientID);
                // The key name and value are sent as NAME and VALUE.
                dicRootParameters.Add("NAME", parstrKeyName);
                dicRootParameters.Add("VALUE", parstrKeyValue);

                String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

                String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcBySfcKey", strJSONPostSendParameters);

                Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

                // A null parse result returns the raw reply text through parrefstrMessage, as
                // elsewhere.
                if (jsonObjectReceiveParameters == null)
                {
                    parrefstrMessage = strJSONPostReceiveParameters;
                    return false;
                }
                else
                {
                    dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
                }

                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "SFCS")
                        {
                            // A scalar SFCS value is copied as text without any count check.
                            if (entryRootParameters.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                            {
                                parrefGetCustomNameValue = entryRootParameters.Value.ToString();
                            }
                            else
                            {
                                // The code expects the list form of SFCS as List<Object>. Any
                                // other shape makes the cast throw, ending in false.
                                List<Object> lstObj = (List<Object>)entryRootParameters.Value;
                                foreach (Object value in lstObj)
                                {
                                    // The count is checked on the first element, so any list of
                                    // two or more fails at once, without looking at the values.
                                    // The error text goes to parrefGetCustomNameValue, not to the
                                    // message. For example, ["A1"] gives "A1" and ["A1","A2"]
                                    // gives false. An empty list skips the loop and leaves the
                                    // value unchanged.
                                    if (lstObj.Count != 1)
                                    {
                                        parrefGetCustomNameValue = "FAIL,此keyName(" + parstrKeyName + ")=keyValue(" + parstrKeyValue + ")绑定给多个SFC";
                                        // Returns false at once, even if RESULT is "PASS". If
                                        // RESULT comes later in the reply, it is never read.
                                        return false;
                                    }
                                    else
                                    {
                                        parrefGetCustomNameValue = value.ToString();
                                    }
                                }
                            }
                        }
                }

                // An exact "PASS" check decides the outcome for all other cases.
                if (strRESULT != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;
        }
        #endregion

        #region
        //用户管理模块
        public Boolean CheckPrivilege(String parstrURL, String parstrUsername, String parstrPassword, String parstrPRIVILEGE, ref String parrefstrMessage)
        {

            // Checks a user name, password and privilege against the "CheckAccount" action.
            // Returns true only when RESULT is "PASS", with the server MESSAGE in
            // parrefstrMessage.
            String strRESULT = null;

            // This method uses a new local sender, which hides the class field.
            JSONPostSendReceiveClass jsonpostsendreceive = new JSONPostSendReceiveClass();

            Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();

            dicRootParameters.Add("USER", parstrUsername);
            dicRootParameters.Add("PWD", parstrPassword);
            dicRootParameters.Add("PRIVILEGE", parstrPRIVILEGE);

            // Serializing, posting and parsing sit before the try. An exception in these steps
            // reaches the caller instead of becoming a false return. Only the scan of the reply is
            // guarded.
            String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

            String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckAccount", strJSONPostSendParameters);

            Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

            // A null parse result hands back the raw reply text, as in the other methods.
            if (jsonObjectReceiveParameters == null)
            {
                parrefstrMessage = strJSONPostReceiveParameters;
                return false;
            }
            else
            {
                dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
            }

            try
            {
                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                }

                // Any RESULT other than exactly "PASS", or none at all, refuses the check.
                if (strRESULT != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;
        }

        public Boolean CheckPrivilege(String parstrURL, String parstrLoginID, String parstrPRIVILEGE, ref String parrefstrMessage)
        {

            // Checks a privilege for a login ID through the "CheckPower" action, with the same
            // structure and return rules as the user/password overload.
            String strRESULT = null;

            // As in the other overload, a new local sender hides the class field for this call.
            JSONPostSendReceiveClass jsonpostsendreceive = new JSONPostSendReceiveClass();

            Dictionary<String, Object> dicRootParameters = new Dictionary<string, object>();

            dicRootParameters.Add("LOGIN_ID", parstrLoginID);
            dicRootParameters.Add("PRIVILEGE", parstrPRIVILEGE);

            // These steps are also outside the try, so their exceptions propagate to the caller.
            String strJSONPostSendParameters = jsonpostsendreceive.JSON_ObjectString(dicRootParameters);

            String strJSONPostReceiveParameters = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckPower", strJSONPostSendParameters);

            Newtonsoft.Json.Linq.JObject jsonObjectReceiveParameters = jsonpostsendreceive.JSON_StringObject(strJSONPostReceiveParameters);

            if (jsonObjectReceiveParameters == null)
            {
                parrefstrMessage = strJSONPostReceiveParameters;
                return false;
            }
            else
            {
                dicRootParameters = jsonpostsendreceive.JSON_toDictionary(jsonObjectReceiveParameters);
            }

            try
            {
                foreach (KeyValuePair<string, object> entryRootParameters in dicRootParameters) // 遍历键对值  
                {
                    if (entryRootParameters.Key.ToString() == "RESULT")
                    {
                        strRESULT = entryRootParameters.Value.ToString();
                    }
                    else if (entryRootParameters.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = entryRootParameters.Value.ToString();
                    }
                }

                // Exact "PASS" comparison; on false the message holds the server's MESSAGE, if
                // any.
                if (strRESULT != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";

                return false;
            }
            return true;
        }

        #endregion
    }


}
