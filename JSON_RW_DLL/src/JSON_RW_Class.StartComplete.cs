/*
 * Posts start and complete requests for one SFC at a station, then unpacks the reply into the
 * caller's ref strings. Each method follows the same path. It fills a string-keyed dictionary with
 * the request fields, serializes it with JSON_ObjectString, and sends it with JSON_PostData under
 * the operation name "Start" or "Complete". It then parses the reply with JSON_StringObject,
 * flattens it with JSON_toDictionary, and copies RESULT, MESSAGE, the optional QUALITY_BATCH_NO
 * and the nested SFC_SS_COUNT quantities into the ref strings. The overloads differ only in which
 * optional request fields they add and whether they read a batch number back. A method returns
 * true only when RESULT is exactly "PASS"; any exception becomes false with the exception text
 * plus " catch" as the message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



using System.Xml.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using JSONPostSendReceive_NameSpace;
 

// * URL/API/Start                LOGIN_ID, CLIENT_ID, SFC, STATION_ID, LINE, SHOPORDER, SCHEDULING_ID
// * URL/API/Complete             LOGIN_ID, CLIENT_ID, SFC, STATION_ID, LINE, SHOPORDER, SCHEDULING_ID, TEST_TIME
// * URL/API/Complete             LOGIN_ID, CLIENT_ID, SFC, STATION_ID, LINE, SHOPORDER, SCHEDULING_ID, TEST_TIME, QUALITY_BATCH_NUM

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// Sends a Start request that also carries BOARD_COUNT and TIME_LIMIT, both passed through
        /// as given with no check on their content. The ref quantity and message strings are
        /// overwritten only for keys the reply actually contains, so the caller's prior values
        /// survive when a key is absent. They can also be filled even when the method returns
        /// false, because copying happens before RESULT is tested.
        /// </summary>
        public bool Start_Time_Limit(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrStationName, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, string parBoardCount, string parstrTM, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrMessage)
        {
            // Stays null when the reply has no RESULT key, and null never equals "PASS", so such a
            // reply ends in false.
            string strResult = null;

            try
            {
                // Dictionary values may be null, so a null argument is still added under its key
                // and handed to the serializer. Every key is a distinct literal, so Add cannot
                // throw for a duplicate here.
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);

                // The station is named by ID when one is given, otherwise by name. The test is for
                // null only, so an empty ID still wins over a name. Example: ID null and name
                // "AOI-1" sends STATION_NAME "AOI-1"; ID "ST01" with any name sends only
                // STATION_ID "ST01"; both null sends neither key.
                if (parstrStationID != null)
                {
                    d.Add("STATION_ID", parstrStationID);
                }
                else if (parstrStationName != null)
                {
                    d.Add("STATION_NAME", parstrStationName);
                }

                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);
                d.Add("BOARD_COUNT", parBoardCount);

                // TIME_LIMIT is added unconditionally, so a null time limit still produces the
                // key.
                d.Add("TIME_LIMIT", parstrTM);

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // "Start" is passed as the operation name alongside the URL, and the raw reply
                // text comes back for parsing.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Start", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // When the parser returns null, the raw reply text is handed back as the message
                // so the caller can see what came back instead of a structured result.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                // The cast assumes the parsed reply is a JSON object. Any other token type makes
                // the cast throw, and the catch turns that into false. The request dictionary
                // variable is reused to hold the reply fields.
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                // Keys are matched exactly and case-sensitively, in the order the reply dictionary
                // yields them, and unknown keys are ignored. If a value comes back as null, its
                // ToString call throws and the method ends in the catch.
                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // The type-name test above skips SFC_SS_COUNT while it is still a JValue,
                        // such as a scalar or JSON null, which leaves the three quantity refs
                        // untouched. Any other value that is not a Dictionary<string, object>
                        // makes this cast throw into the catch.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;
                        // OUT_QTY is the source of the PASS quantity. Example:
                        // {"IN_QTY":10,"OUT_QTY":9,"FAIL_QTY":1} yields input "10", pass "9" and
                        // fail "1".
                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }   
                    }
                }

                // The comparison is ordinal and case-sensitive: "PASS" succeeds, while "pass",
                // "FAIL" or a missing RESULT return false. Any MESSAGE and quantities copied above
                // are kept.
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // Catches failures from building, sending, parsing and unpacking alike. The "
                // catch" suffix separates an exception message from a server MESSAGE, and any refs
                // set before the throw stay set.
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            // Reached only after RESULT was read as exactly "PASS".
            return true;
        }
        /// <summary>
        /// Start request without BOARD_COUNT or TIME_LIMIT, using the same station-ID-or-name
        /// choice and the same reply handling as Start_Time_Limit. The return is true only for a
        /// RESULT of "PASS".
        /// </summary>
        public bool Start(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, String parstrStationName, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);

                // A non-null ID is sent even when empty, and the name is used only when the ID is
                // null. When both are null, no station key is sent at all.
                if (parstrStationID != null)
                {
                    d.Add("STATION_ID", parstrStationID);
                }
                else if (parstrStationName != null)
                {
                    d.Add("STATION_NAME", parstrStationName);
                }

                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // Same "Start" operation as the time-limit variant; only the request body differs.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Start", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // A null parse result returns the raw reply as the message and leaves the quantity
                // refs as the caller passed them.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                // A non-object reply fails this cast and is reported through the catch.
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // Reached only for a non-JValue SFC_SS_COUNT, which must be a
                        // Dictionary<string, object> or the cast throws.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;
                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }
                    }
                }

                // Case-sensitive test: anything but "PASS", including a missing RESULT, gives
                // false.
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // Exception text plus " catch" replaces any MESSAGE copied earlier in this call.
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            return true;
        }
        /// <summary>
        /// Forwards to the station-name overload with the name set to null. A non-null ID therefore
        /// sends STATION_ID, and a null ID sends no station key. The return value and all ref
        /// outputs are exactly those of the forwarded call.
        /// </summary>
        public bool Start(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrMessage)
        {
            if (Start(parstrURL, parstrLoginID, parstrClientID, parstrStationID,null ,parstrSchedulingID, parstrShoporder, parstrLine, parstrSFC, ref parrefstrInputQty, ref parrefstrFAILQty, ref parrefstrPASSQty, ref parrefstrMessage))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Start request that can carry an ACTUAL_LINE next to LINE. Unlike the station-name
        /// overloads it has no STATION_NAME fallback.
        /// </summary>
        public bool Start_ActuralLine(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, string parstrActuralLine, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);
                // Only null is filtered, so an empty ID is still sent as STATION_ID.
                if (parstrStationID != null)
                    d.Add("STATION_ID", parstrStationID);
                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);

                // Null and empty both omit ACTUAL_LINE, while LINE is always sent. Example: "L2"
                // adds ACTUAL_LINE "L2", and "" adds nothing.
                if (!string.IsNullOrEmpty(parstrActuralLine))
                {
                    d.Add("ACTUAL_LINE", parstrActuralLine);
                }

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // Posted under the same "Start" operation as the other overloads; only the request
                // body tells them apart.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Start", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // The raw reply text becomes the message when no object could be parsed from it.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // A scalar SFC_SS_COUNT never gets here because of the JValue test, and a
                        // non-dictionary value throws into the catch.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;
                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }
                    }
                }

                // Only an exact "PASS" gives true; MESSAGE and counts may still have been filled.
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // Same exception reporting as the other overloads, with " catch" appended.
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            return true;
        }

        

        /// <summary>
        /// Complete request carrying TEST_TIME, LOG_OPERATOR and an optional QUALITY_BATCH_NUM. It
        /// also returns the reply's QUALITY_BATCH_NO through parrefstrBatchNo. STATION_ID is added
        /// unconditionally, so a null ID is still sent under that key.
        /// </summary>
        public bool Complete(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, string parstrTestTime, string parstrBatchNum, string parstrUser, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrBatchNo, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);
                d.Add("STATION_ID", parstrStationID);
                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);
                d.Add("TEST_TIME", parstrTestTime);
                // LOG_OPERATOR takes the user argument as given, null included.
                d.Add("LOG_OPERATOR", parstrUser);
                // The batch number is sent only when it is non-null and non-empty. Example: "B-7"
                // is sent, while "" or null leaves the key out.
                if (parstrBatchNum != null && parstrBatchNum.Length > 0)
                    d.Add("QUALITY_BATCH_NUM", parstrBatchNum);

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // "Complete" is the operation name here, as in every Complete variant.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Complete", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // The raw reply text becomes the message and the batch and quantity refs keep
                // their incoming values.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                // The reply must parse to a JSON object for this cast to succeed.
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "QUALITY_BATCH_NO")
                    {
                        // The request key is QUALITY_BATCH_NUM and the reply key is
                        // QUALITY_BATCH_NO. Matching is exact, so each spelling must be kept as it
                        // is for its direction.
                        parrefstrBatchNo = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // Only a non-JValue SFC_SS_COUNT reaches this cast, and it must be a
                        // Dictionary<string, object> or it throws.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;

                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }
                    }
                }

                // False here still leaves MESSAGE, batch number and quantities as copied from the
                // reply.
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // An exception replaces the message with its own text plus " catch".
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            return true;
        }
        /// <summary>
        /// Same request as the LOG_OPERATOR Complete overload, with an optional ACTUAL_LINE added.
        /// The reply handling is identical, including the QUALITY_BATCH_NO output.
        /// </summary>
        public bool Complete(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, string parstrTestTime, string parstrBatchNum, string parstrUser, string parstrActuralLine, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrBatchNo, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);
                d.Add("STATION_ID", parstrStationID);
                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);
                d.Add("TEST_TIME", parstrTestTime);
                // The operator is added even when null, unlike the two optional keys below.
                d.Add("LOG_OPERATOR", parstrUser);

                // This null-and-length test omits the same inputs as IsNullOrEmpty, so null and ""
                // both drop QUALITY_BATCH_NUM.
                if (parstrBatchNum != null && parstrBatchNum.Length > 0)
                {
                    d.Add("QUALITY_BATCH_NUM", parstrBatchNum);
                }

                // "L3" adds ACTUAL_LINE "L3", while null or "" adds nothing.
                if (!string.IsNullOrEmpty(parstrActuralLine))
                {
                    d.Add("ACTUAL_LINE", parstrActuralLine);
                }

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // Posted as a "Complete" operation.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Complete", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // When no object comes back from parsing, the unparsed reply is returned as the
                // message.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                // A reply that is not a JSON object makes this cast throw into the catch.
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "QUALITY_BATCH_NO")
                    {
                        // Copies the batch number the reply assigns, if the key is present.
                        parrefstrBatchNo = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // The JValue test guards against scalar counts, and other non-dictionary
                        // values throw here.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;

                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }
                    }
                }

                // Exact "PASS" is the only success value.
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // The exception message plus " catch" goes back to the caller.
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            return true;
        }
        /// <summary>
        /// Complete request with TEST_TIME and an optional batch number but no LOG_OPERATOR. The
        /// batch number and quantities are unpacked as in the other Complete overloads.
        /// </summary>
        public bool Complete(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, string parstrTestTime, string parstrBatchNum, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrBatchNo, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);
                d.Add("STATION_ID", parstrStationID);
                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);
                d.Add("TEST_TIME", parstrTestTime);
                // Null or empty batch numbers are left out of the request.
                if (parstrBatchNum != null && parstrBatchNum.Length > 0)
                    d.Add("QUALITY_BATCH_NUM", parstrBatchNum);

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // Posted under the "Complete" operation.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Complete", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // The raw reply is returned as the message when parsing gives null.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                // The reply is expected to be a JSON object; anything else ends in the catch.
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "QUALITY_BATCH_NO")
                    {
                        // Returned batch number, copied only when the reply includes
                        // QUALITY_BATCH_NO.
                        parrefstrBatchNo = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // A non-JValue count value must be a Dictionary<string, object> here.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;

                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }
                    }
                }

                // "PASS" only; a missing or different RESULT returns false.
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // Exception text plus " catch" becomes the message.
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            return true;
        }
        /// <summary>
        /// Complete request with TEST_TIME, an optional batch number and a TIME_LIMIT. The reply
        /// handling matches the other batch-returning Complete overloads.
        /// </summary>
        public bool Complete_Time_Limit(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, string parstrTestTime, string parstrBatchNum, string parstrTM, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrBatchNo, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);
                d.Add("STATION_ID", parstrStationID);
                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);
                d.Add("TEST_TIME", parstrTestTime);
                // Empty or null batch numbers are omitted, as in the other overloads.
                if (parstrBatchNum != null && parstrBatchNum.Length > 0)
                    d.Add("QUALITY_BATCH_NUM", parstrBatchNum);
                // TIME_LIMIT is always added, so a null value is still sent under the key.
                d.Add("TIME_LIMIT", parstrTM);

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // Uses the "Complete" operation name.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Complete", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // The raw reply becomes the message when it does not parse to an object.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                // The cast requires the parsed reply to be a JSON object.
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "QUALITY_BATCH_NO")
                    {
                        // Fills the batch-number ref only when the reply carries QUALITY_BATCH_NO.
                        parrefstrBatchNo = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // Scalar counts are skipped by the JValue test, and other non-dictionary
                        // values throw.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;

                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }
                    }
                }

                // Success requires RESULT to be exactly "PASS".
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // Exception text plus " catch" is reported.
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            return true;
        }

        /// <summary>
        /// Complete request that names the station by ID or, failing that, by name, and carries
        /// TEST_TIME. It sends no batch number and returns none.
        /// </summary>
        public bool Complete(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, String parstrStationName, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, string parstrTestTime, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);

                // The ID wins whenever it is non-null, even if empty, and the name is only a
                // fallback. Both null sends no station key.
                if (parstrStationID != null)
                {
                    d.Add("STATION_ID", parstrStationID);
                }
                else if (parstrStationName != null)
                {
                    d.Add("STATION_NAME", parstrStationName);
                }

                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);
                d.Add("TEST_TIME", parstrTestTime);

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // Posted under the "Complete" operation.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Complete", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // An unparsed reply is passed back as the message.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                // The reply must be a JSON object for this cast.
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // Reached only for a non-JValue SFC_SS_COUNT, which must be a
                        // Dictionary<string, object>.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;
                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }
                    }
                }

                // Only "PASS" succeeds.
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // The exception message with " catch" replaces any server message.
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            return true;
        }
        /// <summary>
        /// Complete request with the station-ID-or-name choice and a BOARD_COUNT. The body holds
        /// LOGIN_ID, CLIENT_ID, SFC, the chosen station key, LINE, SHOPORDER, SCHEDULING_ID and
        /// BOARD_COUNT. No batch number is read back.
        /// </summary>
        public bool Complete(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, String parstrStationName, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, string parstrTestTime, string parBoardCount, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);

                // A non-null ID is sent even when empty, and the name is used only for a null ID.
                if (parstrStationID != null)
                {
                    d.Add("STATION_ID", parstrStationID);
                }
                else if (parstrStationName != null)
                {
                    d.Add("STATION_NAME", parstrStationName);
                }

                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);

                // BOARD_COUNT is added unconditionally, null included.
                d.Add("BOARD_COUNT", parBoardCount);

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // Posted under the "Complete" operation.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Complete", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // The raw reply is returned as the message when parsing yields null.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                // A reply that is not a JSON object fails this cast and ends in the catch.
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // A non-JValue SFC_SS_COUNT must be a Dictionary<string, object>, or this
                        // cast throws.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;
                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }
                    }
                }

                // Exact, case-sensitive "PASS" is required for true.
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // Exception text plus " catch" is the reported message.
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the same request body as the BOARD_COUNT Complete overload and handles the reply
        /// the same way. The return value follows the same "PASS" rule.
        /// </summary>
        public bool Carton_Complete(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, String parstrStationName, string parstrSchedulingID, string parstrShoporder, string parstrLine, string parstrSFC, string parstrTestTime, string parBoardCount, ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>();

                d.Add("LOGIN_ID", parstrLoginID);
                d.Add("CLIENT_ID", parstrClientID);
                d.Add("SFC", parstrSFC);

                // The same ID-before-name rule applies: the name is sent only when the ID is null.
                if (parstrStationID != null)
                {
                    d.Add("STATION_ID", parstrStationID);
                }
                else if (parstrStationName != null)
                {
                    d.Add("STATION_NAME", parstrStationName);
                }

                d.Add("LINE", parstrLine);
                d.Add("SHOPORDER", parstrShoporder);
                d.Add("SCHEDULING_ID", parstrSchedulingID);

                // BOARD_COUNT is passed through unchanged, even when null.
                d.Add("BOARD_COUNT", parBoardCount);

                string strJsonObject = jsonpostsendreceive.JSON_ObjectString(d);

                // The operation name is "Complete" here too, so the request is indistinguishable
                // from the BOARD_COUNT Complete overload once it is sent.
                string strReceived = jsonpostsendreceive.JSON_PostData(parstrURL, "Complete", strJsonObject);

                object jsonRecievedObject = jsonpostsendreceive.JSON_StringObject(strReceived);
                // When parsing gives null, the raw reply text is what the caller receives as the
                // message.
                if (jsonRecievedObject == null)
                {
                    parrefstrMessage = strReceived;
                    return false;
                }
                // The reply must parse to a JSON object or the cast throws into the catch.
                d = (jsonpostsendreceive.JSON_toDictionary((JObject)jsonRecievedObject));

                foreach (KeyValuePair<string, object> keyvalue in d)
                {
                    if (keyvalue.Key.ToString() == "RESULT")
                    {
                        strResult = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyvalue.Value.ToString();
                    }
                    else if (keyvalue.Key.ToString() == "SFC_SS_COUNT" && keyvalue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                    {
                        // Only a non-JValue SFC_SS_COUNT reaches this cast, and it must hold a
                        // Dictionary<string, object>.
                        Dictionary<string, object> _Dictionary = (Dictionary<string, object>)keyvalue.Value;
                        foreach (KeyValuePair<string, object> _WIP1 in _Dictionary)
                        {
                            if (_WIP1.Key.ToString() == "FAIL_QTY")
                            {
                                parrefstrFAILQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "OUT_QTY")
                            {
                                parrefstrPASSQty = _WIP1.Value.ToString();
                            }
                            else if (_WIP1.Key.ToString() == "IN_QTY")
                            {
                                parrefstrInputQty = _WIP1.Value.ToString();
                            }
                        }
                    }
                }

                // Anything other than an exact "PASS" returns false, keeping whatever was copied
                // above.
                if (strResult != "PASS")
                {
                    return false;
                }

            }
            catch (Exception catchEX)
            {

                // Exceptions become false with their message plus " catch".
                parrefstrMessage = catchEX.Message + " catch";

                return false;
            }

            return true;
        }
    }
}
