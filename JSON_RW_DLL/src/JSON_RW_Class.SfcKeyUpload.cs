/*
 * Wraps a set of HTTP actions that upload station results and key data for a production serial
 * (SFC), a main key or a container, plus one lookup of an SFC's key list. Every public method
 * follows the same cycle. It builds a flat Dictionary of request fields from its string arguments,
 * serializes it through the shared jsonpostsendreceive helper, and posts it to parstrURL under a
 * fixed action name. It then parses the reply back into a dictionary and scans it for RESULT and
 * MESSAGE. A method returns true only when RESULT is exactly "PASS". Apart from that helper field,
 * each call works only on its locals and its ref arguments.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JSONPostSendReceive_NameSpace;

namespace JSON_RW_DLL { 
    public partial class JSON_RW_Class
    {

        #region SFC過站收集資料
        /// <summary>
        /// Posts a pass or test record under action "CompleteAndTestDataCollect". It then copies
        /// the reply's in, fail and out counts into the three quantity ref strings. Those refs are
        /// written only if the reply carries SFC_SS_COUNT as an object holding the matching keys.
        /// Otherwise they keep whatever the caller passed in, so callers should preset them to a
        /// known value before reading them after the call.
        /// </summary>
        public bool CompleteAndTestDataCollect(string parstrURL,
                                               string parstrLoginID,
                                               string parstrClientID,
                                               string parstrStationID,
                                               string parstrSchedulingID,
                                               string parstrShoporder,
                                               string parstrLine,
                                               string parstrSFC,
                                               string parstrTestTime,
                                               string parstrProjectName,
                                               string parstrProductName,
                                               string parstrUserName,
                                               string parstrStationName,
                                               string parstrPF,
                                               string parFailItem,
                                               string parFailCode,
                                               string parFailValue,
                                               string parBoardCount,       //此為產品PNL的數量,若無此設定請帶1
                                               ref string parrefstrInputQty,
                                               ref string parrefstrFAILQty,
                                               ref string parrefstrPASSQty,
                                               ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            // The try wraps request building, the post and reply parsing. A null parFailItem, a
            // post that throws, or a reply of an unexpected shape all end in the catch below and
            // come back as false, not as an exception.
            try
            {
                // Starts as null, so a reply with no RESULT key leaves it null and the final
                // "PASS" comparison returns false.
                String strResult = null;     //MES上傳狀態為PASS,或FAIL....
                                  
                // Keys go in through Dictionary.Add, which throws on a repeated key, so every key
                // name added below must stay distinct. Several arguments go out under two keys
                // each: parstrSFC as SFC and SN, parstrLine as LINE and LINE_NO, and
                // parstrShoporder as SHOPORDER and SHOPORDER_NO.
                Dictionary<string, object> jsonData = new Dictionary<string,object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("SFC", parstrSFC);
                jsonData.Add("STATION_ID", parstrStationID);
                jsonData.Add("LINE", parstrLine);
                jsonData.Add("SHOPORDER", parstrShoporder);
                jsonData.Add("SCHEDULING_ID", parstrSchedulingID);
                jsonData.Add("TEST_TIME", parstrTestTime);
                jsonData.Add("PROJECT_NAME", parstrProjectName);
                jsonData.Add("SHOPORDER_NO", parstrShoporder);
                jsonData.Add("PRODUCT_NAME", parstrProductName);
                jsonData.Add("TEST_STATION", parstrStationName);
                jsonData.Add("LINE_NO", parstrLine);
                jsonData.Add("SN", parstrSFC);
                jsonData.Add("TEST_RESULT", parstrPF);
                //狀態為Fail時才需要Post以下資料
                if (parFailItem.Length > 0)
                {
                    // This block runs only when parFailItem is non-empty. parFailItem must not be
                    // null, because its Length is read first and a null would throw into the
                    // catch. For example, parFailItem = "" sends no FAIL_ITEM, FAIL_VALUE or
                    // ERROR_CODE key at all, whatever parFailValue and parFailCode hold.
                    jsonData.Add("FAIL_ITEM", parFailItem);
                    jsonData.Add("FAIL_VALUE", parFailValue);
                    jsonData.Add("ERROR_CODE", parFailCode);
                }

                //此為外檔測試數據
                Dictionary<string, object> testData = new Dictionary<string, object>();
                testData.Add("V0001", ""); //if V0001 is null,上傳時會略過它
                // TEST_DATA_LIST goes out as a nested JSON object with a single entry whose value
                // is an empty string. It is not sent as a flat field.
                jsonData.Add("TEST_DATA_LIST", testData);

                // BOARD_COUNT is passed through as the caller's string and is not converted to a
                // number here.
                jsonData.Add("BOARD_COUNT", parBoardCount);

                // Serialization, the HTTP post and reply parsing all go through the shared helper
                // field. The action name travels as a separate argument from the base URL.
                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "CompleteAndTestDataCollect",
                                                                             JsonObject);
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);;
                if (finalResult == null)  //JSON解析錯誤
                {
                    // A null JObject is the only sign here of an unparseable reply. The raw reply
                    // text, which may be an HTTP error description rather than JSON, is handed
                    // back as the message.
                    parrefstrMessage = finalResultString;
                    return false;
                }
                // The request dictionary is no longer needed, so the variable is reused for the
                // reply. Nested objects are expected as Dictionary<string, object> and arrays as
                // List<object>, because the casts below depend on those types.
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // Keys are matched exactly and case-sensitively, and any other key is ignored.
                // Dictionary keys are unique, so RESULT, MESSAGE and SFC_SS_COUNT are each handled
                // at most once. For example, a reply of {"RESULT":"FAIL","MESSAGE":"x"} ends with
                // a false return and parrefstrMessage set to "x".
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        // Overwrites the caller's message even on a PASS reply. If the reply has
                        // no MESSAGE key, the ref keeps its incoming value.
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // The runtime type name is compared as a string. If the conversion left
                        // the value as a JValue, the counts are skipped. Any other value is cast
                        // to a dictionary, and a value of another type, such as a list, would
                        // throw an InvalidCastException into the catch.
                        if (!(keyvalue.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue"))  //檢查這個數值是不是沒有值
                        {
                            Dictionary<string, object> ssCount = (Dictionary<string, object>)keyvalue.Value;
                            // FAIL_QTY fills the fail count, OUT_QTY fills the pass count and
                            // IN_QTY fills the input count, each as text. For example,
                            // {"IN_QTY":10,"OUT_QTY":9,"FAIL_QTY":1} yields "10", "9" and "1".
                            // Keys that are missing leave the matching ref untouched.
                            foreach (KeyValuePair<string, object> keyvalue2 in ssCount)
                            {
                                if (keyvalue2.Key.ToString() == "FAIL_QTY")
                                {
                                    parrefstrFAILQty = keyvalue2.Value.ToString();
                                }
                                else if (keyvalue2.Key.ToString() == "OUT_QTY")
                                {
                                    parrefstrPASSQty = keyvalue2.Value.ToString();
                                }
                                else if (keyvalue2.Key.ToString() == "IN_QTY")
                                {
                                    parrefstrInputQty = keyvalue2.Value.ToString();
                                }
                            }
                        }
                    }
                }

                // Any RESULT other than exactly "PASS" returns false, including "pass", "FAIL" or
                // no RESULT at all. Counts and the message already written stay in the refs for
                // the caller to inspect.
                if(strResult != "PASS")
                    return false;
            }
            catch (Exception ex)
            {
                // The exception text gets a " catch" suffix, which separates it from a server
                // MESSAGE. For example, "The operation has timed out" comes back as "The operation
                // has timed out catch".
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }
        #endregion

        #region NG過站收集資料API
        /// <summary>
        /// Runs the same request and reply cycle as CompleteAndTestDataCollect, but posts under
        /// "NcCompleteAndTestDataCollect" and adds the NG fields NC_CODE, NC_CONTEXT and NC_TYPE.
        /// Unlike the pass version, it sends no LINE or SHOPORDER keys, only LINE_NO and
        /// SHOPORDER_NO. The quantity refs are filled from SFC_SS_COUNT in the same way and keep
        /// their incoming values when it is absent.
        /// </summary>
        public bool NcCompleteAndTestDataCollect(string parstrURL,
                                               string parstrLoginID,
                                               string parstrClientID,
                                               string parstrStationID,
                                               string parstrSchedulingID,
                                               string parstrSFC,
                                               string parstrNCType,
                                               string parNCCode,          //自訂填入NG的CODE
                                               string parNCContext,       //自訂填入NG的原因
                                               string parstrFailItem,     //自訂填入,填和CODE一樣就OK(需要轉型為5位數的TEXT)
                                               string parstrFailValue,    //與parstrFailItem一樣就OK
                                               string parstrTestTime,
                                               string parstrProjectName,
                                               string parstrProductName,
                                               string parstrShoporder,
                                               string parstrUserName,
                                               string parstrStationName,
                                               string parstrLine,
                                               string parstrPF,
                                               string parFailItem,
                                               string parFailCode,
                                               string parFailValue,
                                               string parBoardCount,          //此為產品PNL的數量,若無此設定請帶1
                                               ref string parrefstrInputQty,
                                               ref string parrefstrFAILQty,
                                               ref string parrefstrPASSQty,
                                               ref string parrefstrMessage)   //HTTP or JSON錯誤訊息
        {
            try
            {
                // Starts as null, so a reply without RESULT returns false.
                String strResult = null;     //MES上傳狀態為PASS,或FAIL....

                // Every key added below must be unique, because Dictionary.Add throws on a
                // duplicate. parstrSFC is sent twice, as SFC and SN.
                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("SFC", parstrSFC);
                jsonData.Add("STATION_ID", parstrStationID);
                jsonData.Add("NC_CODE", parNCCode);
                jsonData.Add("NC_CONTEXT", parNCContext);
                jsonData.Add("SCHEDULING_ID", parstrSchedulingID);
                jsonData.Add("NC_TYPE", parstrNCType);
                // FAIL_ITEM and FAIL_VALUE are always sent here, taken from parstrFailItem and
                // parstrFailValue, even when those are empty. They do not depend on parFailItem.
                jsonData.Add("FAIL_ITEM", parstrFailItem);
                jsonData.Add("FAIL_VALUE", parstrFailValue);
                jsonData.Add("TEST_TIME", parstrTestTime);
                jsonData.Add("PROJECT_NAME", parstrProjectName);
                jsonData.Add("SHOPORDER_NO", parstrShoporder);
                jsonData.Add("PRODUCT_NAME", parstrProductName);
                jsonData.Add("TEST_STATION", parstrStationName);
                jsonData.Add("LINE_NO", parstrLine);
                jsonData.Add("SN", parstrSFC);
                jsonData.Add("TEST_RESULT", parstrPF);
                //狀態為Fail時才需要Post以下資料
                if (parFailItem.Length > 0)
                {
                    // Only ERROR_CODE depends on parFailItem being non-empty. parFailItem must
                    // still be non-null, because its Length is read.
                    jsonData.Add("ERROR_CODE", parFailCode);
                }

                //此為外檔測試數據
                Dictionary<string, object> testData = new Dictionary<string, object>();
                testData.Add("V0001", ""); //if V0001 is null,上傳時會略過它
                // The same single-entry nested TEST_DATA_LIST object as in the pass upload is
                // attached here.
                jsonData.Add("TEST_DATA_LIST", testData);

                // BOARD_COUNT is the caller's string, passed through unchanged.
                jsonData.Add("BOARD_COUNT", parBoardCount);
                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "NcCompleteAndTestDataCollect",
                                                                             JsonObject);
               
                // A null result means the reply could not be parsed as a JSON object. The raw text
                // then becomes the message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                // From here on the reply handling matches the pass upload: RESULT, MESSAGE and the
                // optional SFC_SS_COUNT object are read, and other keys are ignored.
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // A JValue here means there is no count object. Anything else must be a
                        // dictionary, or the cast throws into the catch.
                        if (!(keyvalue.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue"))  //檢查這個數值是不是沒有值
                        {
                            Dictionary<string, object> ssCount = (Dictionary<string, object>)keyvalue.Value;
                            // Each recognised count key overwrites its ref as text. OUT_QTY goes
                            // to the pass count, not to a separate out count.
                            foreach (KeyValuePair<string, object> keyvalue2 in ssCount)
                            {
                                if (keyvalue2.Key.ToString() == "FAIL_QTY")
                                {
                                    parrefstrFAILQty = keyvalue2.Value.ToString();
                                }
                                else if (keyvalue2.Key.ToString() == "OUT_QTY")
                                {
                                    parrefstrPASSQty = keyvalue2.Value.ToString();
                                }
                                else if (keyvalue2.Key.ToString() == "IN_QTY")
                                {
                                    parrefstrInputQty = keyvalue2.Value.ToString();
                                }
                            }
                        }
                    }
                }

                    // Only an exact "PASS" reaches the true return. Values already written into
                    // the refs are kept either way.
                    if (strResult != "PASS")
                    return false;
            }
            catch (Exception ex)
            {
                // The exception message is returned with a " catch" suffix so it can be told apart
                // from a server MESSAGE.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }
        #endregion

        #region SFC上傳Key
        //每個SFC不同上傳資料
        public bool UploadSFCKey(string parstrURL,
                                 string parstrLoginID,
                                 string parstrClientID,
                                 string parstrStationName,
                                 string parstrProjectID,
                                 string parstrProductID,
                                 string parstrShoporder,
                                 string parstrRule,
                                 string parstrCustomData,
                                 string parstrSFC,
                                 string parstrKeyName,
                                 string parstrKeyValue,
                                 string parstrIsFinish,
                                 string parstrKeyQty,
                                 ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            // This overload posts one key name and value for an SFC under action "AddSfcKey".
            // PROJECT_ID, PRODUCT_ID, IS_FINISH and RULE are sent only when non-empty, so null or
            // "" leaves those keys out entirely. Every overload takes only string arguments and is
            // chosen by argument count: this one takes 15, the next takes 17 or 18, and the last
            // takes 10.
            try
            {
                // Stays null unless the reply has RESULT, which forces a false return.
                string strResult = null;     //MES上傳狀態為OK,或NG....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("SFC", parstrSFC);
                jsonData.Add("STATION_NAME", parstrStationName);
                jsonData.Add("SHOPORDER", parstrShoporder);
                //這兩個欄位2022/06/30討論後決定，改為無需上傳Model
                if(!string.IsNullOrEmpty(parstrProjectID))
                    jsonData.Add("PROJECT_ID", parstrProjectID);
                if(!string.IsNullOrEmpty(parstrProductID))
                    jsonData.Add("PRODUCT_ID", parstrProductID);

                // Every "<INPUT>" and every "%" is removed from the key name, wherever it appears.
                // For example, "Temp%<INPUT>" becomes "Temp". A null parstrKeyName throws into the
                // catch, and the call returns false.
                jsonData.Add("DATA_NAME", parstrKeyName.Replace("<INPUT>", "").Replace("%",""));
                jsonData.Add("DATA_VALUE", parstrKeyValue);
                // QTY is the caller's string, passed through unconverted.
                jsonData.Add("QTY", parstrKeyQty);
                if(!string.IsNullOrEmpty(parstrIsFinish))
                    jsonData.Add("IS_FINISH", parstrIsFinish);
                if(!string.IsNullOrEmpty(parstrRule))
                    jsonData.Add("RULE", parstrRule);          //為多次Key入，以,分別  例如:1,2,3.....
                // The same parstrCustomData value is sent under both CUSTOM_DATA and KEY_BYDPN.
                jsonData.Add("CUSTOM_DATA", parstrCustomData); //外裝工站自建規則;檢驗工站為SN+";"+Port於號：SN;1
                jsonData.Add("KEY_BYDPN", parstrCustomData); //外裝工站自建規則;檢驗工站為SN+";"+Port於號：SN;1
                
                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "AddSfcKey",
                                                                             JsonObject);
                // A null JObject means the reply was not parseable JSON, and the raw reply is then
                // returned as the message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // This overload reads only RESULT and MESSAGE. Any other keys in the reply are
                // ignored.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Only an exact, case-sensitive "PASS" counts as success. A missing RESULT also
                // returns false.
                if (strResult != "PASS") //OK,NG 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // The " catch" suffix marks the message as coming from a thrown exception rather
                // than from the reply.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//每個SFC不同上傳資料(增加保存Key配置&送全Key檢查功能功能)
        /// <summary>
        /// This overload sends every field on each call, even empty ones, and adds STATION_ID and
        /// KEY_CONFIG_ID. CHECK_FINISH_TIME is added only when strCheckFinishTime is non-empty.
        /// strCheckFinishTime is optional and comes after the ref message, so 17-argument calls
        /// omit it. Note that parstrStationID and parstrKeyConfigID sit between parstrProductID and
        /// parstrShoporder. All arguments are strings, so a value shifted by one position still
        /// compiles.
        /// </summary>
        public bool UploadSFCKey(string parstrURL,
                                 string parstrLoginID,
                                 string parstrClientID,
                                 string parstrStationName,
                                 string parstrProjectID,
                                 string parstrProductID,
                                 string parstrStationID,
                                 string parstrKeyConfigID,
                                 string parstrShoporder,
                                 string parstrRule,
                                 string parstrCustomData,
                                 string parstrSFC,
                                 string parstrKeyName,
                                 string parstrKeyValue,
                                 string parstrIsFinish,
                                 string parstrKeyQty,
                                 ref string parrefstrMessage,
                                 string strCheckFinishTime = null)  //HTTP or JSON錯誤訊息
        {
            try
            {
                string strResult = null;     //MES上傳狀態為OK,或NG....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("SFC", parstrSFC);
                jsonData.Add("STATION_NAME", parstrStationName);
                jsonData.Add("SHOPORDER", parstrShoporder);
                // Unlike the 15-argument overload, PROJECT_ID and PRODUCT_ID are always present
                // here, even when null or empty.
                jsonData.Add("PROJECT_ID", parstrProjectID);
                jsonData.Add("PRODUCT_ID", parstrProductID);

                // The key name is stripped of "<INPUT>" and "%" just as in the other AddSfcKey
                // calls. For example, "Volt<INPUT>%" becomes "Volt".
                jsonData.Add("DATA_NAME", parstrKeyName.Replace("<INPUT>", "").Replace("%", ""));
                jsonData.Add("DATA_VALUE", parstrKeyValue);
                jsonData.Add("QTY", parstrKeyQty);
                // IS_FINISH and RULE are always added here, unlike the conditional adds in the
                // 15-argument overload.
                jsonData.Add("IS_FINISH", parstrIsFinish);
                jsonData.Add("RULE", parstrRule);          //為多次Key入，以,分別  例如:1,2,3.....
                jsonData.Add("CUSTOM_DATA", parstrCustomData); //外裝工站自建規則;檢驗工站為SN+";"+Port於號：SN;
                jsonData.Add("KEY_BYDPN", parstrCustomData); //外裝工站自建規則;檢驗工站為SN+";"+Port於號：SN;
                jsonData.Add("STATION_ID", parstrStationID);
                jsonData.Add("KEY_CONFIG_ID", parstrKeyConfigID);
                //2023/07/10 增加完成日期
                if(!string.IsNullOrEmpty(strCheckFinishTime))
                    jsonData.Add("CHECK_FINISH_TIME", strCheckFinishTime);

                // CHECK_FINISH_TIME is already in the payload at this point only when a non-empty
                // time was supplied.
                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "AddSfcKey",  
                                                                             JsonObject);
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                // The reply is read for RESULT and MESSAGE only. A MESSAGE key replaces the
                // caller's incoming message text.
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Any RESULT value other than exactly "PASS", or no RESULT at all, returns false.
                if (strResult != "PASS") //OK,NG 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // An exception becomes a false return, with the exception text plus " catch" as
                // the message.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//獲取資料後上傳KEY值
        /// <summary>
        /// The minimal 10-argument AddSfcKey overload. It sends only login, client, SFC, station
        /// name, shop order and the key name, value and quantity. No rule, finish flag, custom
        /// data, project, product or station ID keys are included.
        /// </summary>
        public bool UploadSFCKey(string parstrURL,
                                 string parstrLoginID,
                                 string parstrClientID,
                                 string parstrStationName,
                                 string parstrShoporder,
                                 string parstrSFC,
                                 string parstrKeyName,
                                 string parstrKeyValue,
                                 string parstrKeyQty,
                                 ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            try
            {
                string strResult = null;     //MES上傳狀態為OK,或NG....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("SFC", parstrSFC);
                jsonData.Add("STATION_NAME", parstrStationName);
                jsonData.Add("SHOPORDER", parstrShoporder);

                // The same "<INPUT>" and "%" stripping as the other overloads. A null key name
                // throws and returns false through the catch.
                jsonData.Add("DATA_NAME", parstrKeyName.Replace("<INPUT>", "").Replace("%", ""));
                jsonData.Add("DATA_VALUE", parstrKeyValue);
                jsonData.Add("QTY", parstrKeyQty);

                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "AddSfcKey",
                                                                             JsonObject);
                // A reply that cannot be parsed returns false, with the raw reply as the message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // Only RESULT and MESSAGE are taken from the reply.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Success requires RESULT to be exactly "PASS".
                if (strResult != "PASS") //OK,NG 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // A thrown exception is reported as its message followed by " catch".
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//每個SFC獨立上傳資料...自動檢查格式(By 2022/05/20舊)
        /// <summary>
        /// Posts action "RemoveSfcKey" for one SFC. The station is sent under the key STATION, not
        /// STATION_NAME as in the upload calls. The STATION key is always included, even when
        /// parstrStationName is empty. This 6-argument overload differs from the next one only by
        /// the missing parstrDataName.
        /// </summary>
        public bool RemoveSFCKey(string parstrURL,
                                 string parstrLoginID,
                                 string parstrClientID,
                                 string parstrStationName,
                                 string parstrSFC,
                                 ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            try
            {
                // Left null unless the reply carries RESULT.
                string strResult = null;     //MES上傳狀態為OK,或NG....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("SFC", parstrSFC);
                // The station name goes out exactly as passed, with no emptiness check.
                jsonData.Add("STATION", parstrStationName);

                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "RemoveSfcKey",
                                                                             JsonObject);
                // A null JObject means the reply was not JSON, and the raw text becomes the
                // message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // The reply is scanned for RESULT and MESSAGE only.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Only an exact "PASS" returns true.
                if (strResult != "PASS") //PASS,FAIL 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // The exception message is returned with " catch" appended.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//移除SFCKey Station(用於SN於多次上傳時，6/29開會確認未來只會由MES進行下列API請求，因此作廢)
        /// <summary>
        /// The 7-argument RemoveSfcKey adds parstrDataName, which sits before parstrSFC in the
        /// argument list. STATION and DATA_NAME are each sent only when non-null and non-empty.
        /// With both empty, the request carries just LOGIN_ID, CLIENT_ID and SFC. DATA_NAME is sent
        /// as given, without the "&lt;INPUT&gt;" and "%" stripping that the upload methods apply.
        /// </summary>
        public bool RemoveSFCKey(string parstrURL,
                                 string parstrLoginID,
                                 string parstrClientID,
                                 string parstrStationName,
                                 string parstrDataName,
                                 string parstrSFC,
                                 ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            try
            {
                // Remains null when the reply has no RESULT, which leads to a false return.
                string strResult = null;     //MES上傳狀態為OK,或NG....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("SFC", parstrSFC);
                if ((parstrStationName!=null) && (parstrStationName.Length>0))
                    jsonData.Add("STATION", parstrStationName);           //移除語法新版用在這裡
                // An explicit null check runs before Length, so a null parstrDataName is skipped
                // rather than thrown on.
                if ((parstrDataName != null) && (parstrDataName.Length > 0))
                    jsonData.Add("DATA_NAME", parstrDataName);

                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "RemoveSfcKey",
                                                                             JsonObject);
                // A reply that cannot be parsed returns false with the raw reply text as the
                // message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // Only RESULT and MESSAGE are read from the reply.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Success requires RESULT to equal "PASS" exactly.
                if (strResult != "PASS") //PASS,FAIL 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // Exceptions become false, with the message plus " catch".
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//移除SFCKey Station、DataName (用於SN於多次上傳時)
        /// <summary>
        /// Posts action "AddSfcSubKey" and identifies the record by MAIN_KEY, taken from parstrKey,
        /// instead of by SFC. RULE, QTY and CUSTOM_DATA are always sent, even when empty. This is
        /// the 12-argument overload. The next one inserts parstrStationID and parstrKeyConfigID
        /// after parstrStationName, so positional calls must match the intended count.
        /// </summary>
        public bool UploadSFCSubKey(string parstrURL,
                                    string parstrLoginID,
                                    string parstrClientID,
                                    string parstrStationName,
                                    string parstrShoporder,
                                    string parstrRule,
                                    string parstrSubKeyQty,
                                    string parstrCustomData,
                                    string parstrKey,
                                    string parstrKeyName,
                                    string parstrKeyValue,
                                    ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            try
            {
                // Null until the reply supplies RESULT.
                string strResult = null;     //MES上傳狀態為OK,或NG....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("MAIN_KEY", parstrKey);
                // The key name has every "<INPUT>" and "%" removed. A null parstrKeyName throws
                // and becomes false through the catch.
                jsonData.Add("DATA_NAME", parstrKeyName.Replace("<INPUT>", "").Replace("%", ""));
                jsonData.Add("DATA_VALUE", parstrKeyValue);
                jsonData.Add("STATION_NAME", parstrStationName);
                jsonData.Add("SHOPORDER", parstrShoporder);
                jsonData.Add("RULE", parstrRule);
                jsonData.Add("QTY", parstrSubKeyQty);
                // Only CUSTOM_DATA carries parstrCustomData in this overload. The 14-argument
                // version also sends it as KEY_BYDPN.
                jsonData.Add("CUSTOM_DATA", parstrCustomData);

                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "AddSfcSubKey",
                                                                             JsonObject);
                // A reply that cannot be parsed returns false, with the raw reply text as the
                // message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // Only RESULT and MESSAGE are read from the reply.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Only RESULT equal to exactly "PASS" returns true.
                if (strResult != "PASS") //OK,NG 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // An exception is reported as its message plus " catch".
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//每個SFC獨立上傳SubKey資料...自動檢查格式
        /// <summary>
        /// The 14-argument AddSfcSubKey adds STATION_ID and KEY_CONFIG_ID, and repeats
        /// parstrCustomData under KEY_BYDPN. All of these keys are sent even when empty.
        /// </summary>
        public bool UploadSFCSubKey(string parstrURL,
                                    string parstrLoginID,
                                    string parstrClientID,
                                    string parstrStationName,
                                    string parstrStationID,
                                    string parstrKeyConfigID,
                                    string parstrShoporder,
                                    string parstrRule,
                                    string parstrSubKeyQty,
                                    string parstrCustomData,
                                    string parstrKey,
                                    string parstrKeyName,
                                    string parstrKeyValue,
                                    ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            try
            {
                // Starts null, so a reply without RESULT returns false.
                string strResult = null;     //MES上傳狀態為OK,或NG....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("MAIN_KEY", parstrKey);
                // The same stripping of "<INPUT>" and "%" applies to the key name.
                jsonData.Add("DATA_NAME", parstrKeyName.Replace("<INPUT>", "").Replace("%", ""));
                jsonData.Add("DATA_VALUE", parstrKeyValue);
                jsonData.Add("STATION_NAME", parstrStationName);
                jsonData.Add("SHOPORDER", parstrShoporder);
                jsonData.Add("RULE", parstrRule);
                jsonData.Add("QTY", parstrSubKeyQty);
                jsonData.Add("CUSTOM_DATA", parstrCustomData);
                // The same custom data value is sent under a second key name.
                jsonData.Add("KEY_BYDPN", parstrCustomData);
                jsonData.Add("STATION_ID", parstrStationID);
                jsonData.Add("KEY_CONFIG_ID", parstrKeyConfigID);

                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "AddSfcSubKey",
                                                                             JsonObject);
                // A null parse result sends back the raw reply as the message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // Only the RESULT and MESSAGE keys are read.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Success only on an exact "PASS".
                if (strResult != "PASS") //OK,NG 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // Exception text is returned with " catch" appended.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//每個SFC獨立上傳SubKey資料...自動檢查格式(包含自訂KeyConfigID)
        /// <summary>
        /// Identical in payload to the 14-argument UploadSFCSubKey, plus IS_FINISH taken from
        /// parstrIsFinish. It has its own method name rather than being another overload, so it
        /// cannot be confused with the 14-argument version by argument count.
        /// </summary>
        public bool UploadSFCSubKey_A(string parstrURL, 
                                    string parstrLoginID,
                                    string parstrClientID,
                                    string parstrStationName,
                                    string parstrStationID,
                                    string parstrKeyConfigID,
                                    string parstrShoporder,
                                    string parstrRule,
                                    string parstrSubKeyQty,
                                    string parstrCustomData,
                                    string parstrKey,
                                    string parstrKeyName,
                                    string parstrKeyValue,
                                    string parstrIsFinish,
                                    ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            try
            {
                // Null until a RESULT key is read.
                string strResult = null;     //MES上傳狀態為OK,或NG....

               Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("MAIN_KEY", parstrKey);
                // Both markers are removed anywhere in the name, not only at the end. For example,
                // "A%B<INPUT>" becomes "AB".
                jsonData.Add("DATA_NAME", parstrKeyName.Replace("<INPUT>", "").Replace("%", ""));//Content_<INPUT>
                jsonData.Add("DATA_VALUE", parstrKeyValue);
                jsonData.Add("STATION_NAME", parstrStationName);
                jsonData.Add("SHOPORDER", parstrShoporder);
                jsonData.Add("RULE", parstrRule);
                jsonData.Add("QTY", parstrSubKeyQty);
                jsonData.Add("CUSTOM_DATA", parstrCustomData);
                jsonData.Add("KEY_BYDPN", parstrCustomData);
                jsonData.Add("STATION_ID", parstrStationID);
                jsonData.Add("KEY_CONFIG_ID", parstrKeyConfigID);
                // IS_FINISH is always added here, including when parstrIsFinish is null or empty.
                jsonData.Add("IS_FINISH", parstrIsFinish);

                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "AddSfcSubKey",
                                                                             JsonObject);
                // A reply that cannot be parsed returns false, with the raw reply text as the
                // message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // Only RESULT and MESSAGE are read from the reply.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Only an exact "PASS" reaches the true return.
                if (strResult != "PASS") //OK,NG 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // A thrown exception gives false, with its message plus " catch".
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//每個SFC獨立上傳SubKey資料...自動檢查格式(SFC獨立工站、DataName)(增加是否重工項目)
        /// <summary>
        /// Posts action "SetContainerKey" for a container, identified by CT_NO and taken from
        /// parstrContainerNo. KeyName and KeyValue go out as KEY_NAME and KEY_VALUE as given, with
        /// none of the "&lt;INPUT&gt;" and "%" stripping that the SFC key uploads use. This is the
        /// 9-argument overload.
        /// </summary>
        public bool UploadContainerKey(string parstrURL,
                                       string parstrLoginID,
                                       string parstrClientID,
                                       string parstrStationName,
                                       string parstrShoporder,
                                       string parstrContainerNo,
                                       string KeyName,
                                       string KeyValue,
                                       ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            try
            {
                // Stays null without a RESULT key, which forces false.
                string strResult = null;     //MES上傳狀態為OK,或NG....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("CT_NO", parstrContainerNo);
                jsonData.Add("KEY_NAME", KeyName);
                jsonData.Add("KEY_VALUE", KeyValue);
                jsonData.Add("SHOPORDER", parstrShoporder);
                // The station goes out under STATION, as in RemoveSFCKey, not STATION_NAME.
                jsonData.Add("STATION", parstrStationName);
                

                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "SetContainerKey",
                                                                             JsonObject);
                // A reply that cannot be parsed returns false, with the raw reply as the message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // The reply is scanned only for RESULT and MESSAGE.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Only RESULT exactly "PASS" counts as success.
                if(strResult != "PASS") //OK,NG 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // An exception turns into false, with its message and " catch".
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//Upload container data(依據規格此功能用於裝箱同時再上傳)
        /// <summary>
        /// The 10-argument SetContainerKey adds the UNIQUE field from strUNIQUE. Otherwise the
        /// payload matches the 9-argument overload.
        /// </summary>
        public bool UploadContainerKey(string parstrURL,
                                       string parstrLoginID,
                                       string parstrClientID,
                                       string parstrStationName,
                                       string parstrShoporder,
                                       string parstrContainerNo,
                                       string KeyName,
                                       string KeyValue,
                                       string strUNIQUE,
                                       ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            try
            {
                // Null unless the reply contains RESULT.
                string strResult = null;     //MES上傳狀態為OK,或NG....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("CT_NO", parstrContainerNo);
                jsonData.Add("KEY_NAME", KeyName);
                jsonData.Add("KEY_VALUE", KeyValue);
                jsonData.Add("SHOPORDER", parstrShoporder);
                jsonData.Add("STATION", parstrStationName);
                // UNIQUE is always added, even when strUNIQUE is null or empty.
                jsonData.Add("UNIQUE", strUNIQUE);


                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "SetContainerKey",
                                                                             JsonObject);
                // A reply that cannot be parsed returns false with the raw text.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // Only RESULT and MESSAGE are read from the reply.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                }

                // Success requires exactly "PASS".
                if (strResult != "PASS") //OK,NG 若為PASS代表,API有Call成功
                    return false;
            }
            catch (Exception ex)
            {
                // Exceptions are reported as their message plus " catch".
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }//Upload container data(依據規格此功能用於裝箱同時再上傳)
        #endregion

        #region 獲取外掛配置資料
        /// <summary>
        /// Posts only login, client and SFC under action "FindAccessoriesByIng". It then flattens
        /// the reply's SFCKEY_LIST into the single string parrefGetCustomNameValue. Callers should
        /// pass that ref in as null, because the code appends to any incoming non-null value rather
        /// than replacing it.
        /// </summary>
        public bool GetSFCUploadData(string parstrURL,
                                     string parstrLoginID,
                                     string parstrClientID,
                                     string parstrSFC,
                                     ref string parrefGetCustomNameValue,
                                     ref string parrefstrMessage)  //HTTP or JSON錯誤訊息
        {
            try
            {
                // Null until the reply supplies RESULT.
                string strResult = null;     //MES狀態為Pass,或Fail....

                Dictionary<string, object> jsonData = new Dictionary<string, object>();
                jsonData.Add("LOGIN_ID", parstrLoginID);
                jsonData.Add("CLIENT_ID", parstrClientID);
                jsonData.Add("SFC", parstrSFC);

                string JsonObject = jsonpostsendreceive.JSON_ObjectString(jsonData);
                string finalResultString = jsonpostsendreceive.JSON_PostData(parstrURL,
                                                                             "FindAccessoriesByIng",
                                                                             JsonObject);
                // A null JObject means the reply was not a JSON object, and the raw text is
                // returned as the message.
                JObject finalResult = jsonpostsendreceive.JSON_StringObject(finalResultString);;
                if (finalResult == null)  //JSON解析錯誤
                {
                    parrefstrMessage = finalResultString;
                    return false;
                }
                jsonData = jsonpostsendreceive.JSON_toDictionary(finalResult);
                // The RESULT, MESSAGE and SFCKEY_LIST keys are handled, and any other key is
                // ignored.
                foreach (KeyValuePair<string, object> keyvalue in jsonData)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFCKEY_LIST")
                    {
                        // When the list value was left as a JValue, its text replaces
                        // parrefGetCustomNameValue outright. Otherwise the value is cast to
                        // List<object>, and each element is cast to a dictionary. Any other shape
                        // throws into the catch.
                        if(keyvalue.Value.GetType().ToString()=="Newtonsoft.Json.Linq.JValue")
                            parrefGetCustomNameValue = (keyvalue.Value).ToString();
                        else
                        {
                            // Each element must hold the keys "name", "value" and "keyBydpn". A
                            // missing key throws KeyNotFoundException, and a null value throws on
                            // ToString. Either case lands in the catch and the method returns
                            // false.
                            List<object> result = (List<object>)keyvalue.Value;
                            foreach (Object ob in result)
                            {
                                Dictionary<string, object> obj = (Dictionary<string, object>)ob;
                                // An empty element stops the loop, so any elements after it are
                                // not added to the result.
                                if (obj.Count == 0)
                                    break;
                                // Entries become "name:value:keyBydpn" joined by '|'. For example,
                                // {A,1,X} then {B,2,Y} gives "A:1:X|B:2:Y". If the ref came in as
                                // "", the first entry takes the else branch, giving
                                // "|A:1:X|B:2:Y".
                                if(parrefGetCustomNameValue == null)
                                    parrefGetCustomNameValue = (obj["name"]).ToString() + ":" + (obj["value"]).ToString()+":"+(obj["keyBydpn"]).ToString();
                                else
                                    parrefGetCustomNameValue = parrefGetCustomNameValue + '|' + (obj["name"]).ToString() + ":" + (obj["value"]).ToString()+ ":" + (obj["keyBydpn"]).ToString();
                            }
                        }
                    }
                }

                // Only an exact "PASS" returns true. parrefGetCustomNameValue keeps what was built
                // even when RESULT is not PASS.
                if (strResult != "PASS")  //NG,OK
                    return false;
            }
            catch (Exception ex)
            {
                // An exception gives false, with its message plus " catch". Any partly built key
                // string is left in the ref.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }
        #endregion

    }
}
