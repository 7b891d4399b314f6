/*
 * Posts shop-floor requests to a remote JSON service and turns each reply into a bool result plus
 * ref outputs. Every public method follows the same path: it builds a string-keyed request
 * dictionary and converts it with jsonpostsendreceive. It then posts it to parstrURL under a fixed
 * action name, parses the reply, casts it to a JObject and walks the reply's top-level keys. A
 * RESULT of exactly "PASS" gives true; any other RESULT, a missing RESULT, a null parse result or
 * a caught exception gives false, with reply text or exception text left in parrefstrMessage. None
 * of the methods writes a field or depends on an earlier call, so they can be called in any order.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using JSONPostSendReceive_NameSpace;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// Posts the SFC with its login, client, station, line, shop order and scheduling ids under
        /// action "SiblingsStart". It copies the counters found in the reply's SFC_SS_COUNT object
        /// into the input, fail and pass quantity refs. The quantity refs are only written when the
        /// reply carries those counters, so callers should seed them with a value they can
        /// recognise as "not returned".
        /// </summary>
        public bool SiblingsStart
        (string parstrURL, string parstrLoginID, string parstrClientID,
         string parstrStationID, string parstrSchedulingID, string parstrShoporder,
         string parstrLine, string parstrSFC,
         ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty,
         ref string parrefstrMessage)
        {
            // Starts as null so that a reply with no RESULT key still fails the final comparison
            // with "PASS".
            string strReceiveResult = null;

            try
            {
                // The keys below are distinct literals, so Add cannot throw for duplicates here; a
                // null parameter is stored as a null value rather than being left out of the
                // request.
                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("CLIENT_ID", parstrClientID);
                dicSendData.Add("SFC", parstrSFC);
                dicSendData.Add("STATION_ID", parstrStationID);
                dicSendData.Add("LINE", parstrLine);
                dicSendData.Add("SHOPORDER", parstrShoporder);
                dicSendData.Add("SCHEDULING_ID", parstrSchedulingID);

                // The request dictionary is turned into the string body that is posted; nothing is
                // validated locally, so empty or null ids reach the service unchanged.
                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // The action name is passed separately from parstrURL; the same URL is used by
                // every method in this class with a different action string.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "SiblingsStart", strSendData);

                // The parsed reply is checked for null before the JObject cast, because casting
                // null would not reach the RESULT check at all.
                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                // When the reply could not be parsed, the raw reply text becomes the message so
                // the caller can still see what the service sent back.
                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                // The request variable is reused to hold the reply's top-level pairs. If the
                // parsed value is not a JObject, this cast throws and the catch turns it into a
                // false result.
                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                // Keys are matched exactly and case-sensitively; keys other than RESULT, MESSAGE
                // and SFC_SS_COUNT are ignored. A dictionary holds each key once, so each branch
                // runs at most once per reply.
                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // The type-name test skips a scalar SFC_SS_COUNT. In that case the three
                        // quantity refs keep whatever values the caller passed in.
                        if (KeyValuePair.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            // Assumes the nested reply object was converted into a
                            // Dictionary<string, object>. Any other type makes this cast throw, so
                            // the method returns false through the catch even if RESULT was
                            // already read as "PASS".
                            Dictionary<string, object> dicData = (Dictionary<string, object>)KeyValuePair.Value;

                            // Only FAIL_QTY, OUT_QTY and IN_QTY are read, and OUT_QTY lands in the
                            // pass ref. For example, {"IN_QTY":10,"FAIL_QTY":1,"OUT_QTY":9} gives
                            // input "10", fail "1" and pass "9"; a missing counter leaves its ref
                            // untouched.
                            foreach (KeyValuePair<string, object> KeyValue in dicData)
                            {
                                if (KeyValue.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = KeyValue.Value.ToString();
                            }
                        }
                    }
                }

                // The message and quantities have already been written before this test, so a
                // false return can still carry server output. For example, RESULT "FAIL" with a
                // MESSAGE gives false and that message; a lowercase "pass" also gives false.
                if (strReceiveResult != "PASS")
                    return false;
            }
            catch (Exception e)
            {
                // The " catch" suffix lets callers tell exception text apart from a server
                // MESSAGE. It also overwrites any MESSAGE that had already been copied from the
                // reply.
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            // Reached only when no exception occurred and RESULT equalled "PASS".
            return true;
        }

        /// <summary>
        /// Same flow and same action name as the SiblingsStart above. The only difference in the
        /// request is the extra BOARD_COUNT key.
        /// </summary>
        public bool SiblingsStart
        (string parstrURL, string parstrLoginID, string parstrClientID,
         string parstrStationID, string parstrSchedulingID, string parstrShoporder,
         string parstrLine, string parstrSFC, string parBoardCount,
         ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty,
         ref string parrefstrMessage)
        {
            string strReceiveResult = null;

            try
            {
                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("CLIENT_ID", parstrClientID);
                dicSendData.Add("SFC", parstrSFC);
                dicSendData.Add("STATION_ID", parstrStationID);
                dicSendData.Add("LINE", parstrLine);
                dicSendData.Add("SHOPORDER", parstrShoporder);
                dicSendData.Add("SCHEDULING_ID", parstrSchedulingID);
                // The board count is sent as the caller's string without any numeric check, so "0"
                // or "" are posted exactly as given.
                dicSendData.Add("BOARD_COUNT", parBoardCount);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // The action string is identical to the shorter overload, so only the request body
                // differs between the two calls.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "SiblingsStart", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if (objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // The same scalar guard applies: a non-object SFC_SS_COUNT leaves the
                        // quantity refs as passed in.
                        if (KeyValuePair.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            Dictionary<string, object> dicData = (Dictionary<string, object>)KeyValuePair.Value;

                            foreach (KeyValuePair<string, object> KeyValue in dicData)
                            {
                                if (KeyValue.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = KeyValue.Value.ToString();
                            }
                        }
                    }
                }

                // As in the shorter overload, refs filled from the reply stay filled when this
                // returns false.
                if (strReceiveResult != "PASS")
                    return false;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Sends the same identifying fields as SiblingsStart plus TEST_TIME under action
        /// "SiblingsComplete". It reads the counters back from SFC_SS_COUNT in the same way.
        /// </summary>
        public bool SiblingsComplete
        (string parstrURL, string parstrLoginID, string parstrClientID,
         string parstrStationID, string parstrSchedulingID, string parstrShoporder,
         string parstrLine, string parstrSFC, string parstrTestTime,
         ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty,
         ref string parrefstrMessage)
        {
            string strReceiveResult = null;

            try
            {
                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("CLIENT_ID", parstrClientID);
                dicSendData.Add("SFC", parstrSFC);
                dicSendData.Add("STATION_ID", parstrStationID);
                dicSendData.Add("LINE", parstrLine);
                dicSendData.Add("SHOPORDER", parstrShoporder);
                dicSendData.Add("SCHEDULING_ID", parstrSchedulingID);
                // TEST_TIME is passed through as a plain string; no date or duration format is
                // enforced here.
                dicSendData.Add("TEST_TIME", parstrTestTime);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // Only the action name and the TEST_TIME key separate this request from the
                // SiblingsStart one.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "SiblingsComplete", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // A scalar SFC_SS_COUNT is skipped here too, and the quantity refs then
                        // keep their incoming values.
                        if (KeyValuePair.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            Dictionary<string, object> dicData = (Dictionary<string, object>)KeyValuePair.Value;

                            foreach (KeyValuePair<string, object> KeyValue in dicData)
                            {
                                if (KeyValue.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = KeyValue.Value.ToString();
                            }
                        }
                    }
                }

                // The counters may already be updated when this returns false for a non-"PASS"
                // RESULT.
                if (strReceiveResult != "PASS")
                    return false;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Adds BOARD_COUNT to the SiblingsComplete request; the reply handling is the same as in
        /// the other overload.
        /// </summary>
        public bool SiblingsComplete
        (string parstrURL, string parstrLoginID, string parstrClientID,
         string parstrStationID, string parstrSchedulingID, string parstrShoporder,
         string parstrLine, string parstrSFC, string parstrTestTime, string parBoardCount,
         ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty,
         ref string parrefstrMessage)
        {
            string strReceiveResult = null;

            try
            {
                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("CLIENT_ID", parstrClientID);
                dicSendData.Add("SFC", parstrSFC);
                dicSendData.Add("STATION_ID", parstrStationID);
                dicSendData.Add("LINE", parstrLine);
                dicSendData.Add("SHOPORDER", parstrShoporder);
                dicSendData.Add("SCHEDULING_ID", parstrSchedulingID);
                dicSendData.Add("TEST_TIME", parstrTestTime);
                // Appended last, after TEST_TIME, and sent unvalidated like the other string
                // fields.
                dicSendData.Add("BOARD_COUNT", parBoardCount);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // Posts under the same "SiblingsComplete" action as the overload without a board
                // count.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "SiblingsComplete", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if (objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "SFC_SS_COUNT")
                    {
                        if (KeyValuePair.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            Dictionary<string, object> dicData = (Dictionary<string, object>)KeyValuePair.Value;

                            foreach (KeyValuePair<string, object> KeyValue in dicData)
                            {
                                if (KeyValue.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = KeyValue.Value.ToString();
                            }
                        }
                    }
                }

                if (strReceiveResult != "PASS")
                    return false;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Posts under action "SiblingsNcComplete". The request carries no LINE or SHOPORDER but
        /// adds NC code, NC context, NC type, fail item, fail value and test time; the counters are
        /// read from SFC_SS_COUNT as in the other Siblings calls.
        /// </summary>
        public bool SiblingsNcComplete
        (string parstrURL, string parstrLoginID, string parstrClientID,
         string parstrStationID, string parstrSchedulingID, string parstrSFC, 
         string parstrNCType, string parNCCode, string parNCContext, string parstrFailItem, string parstrFailValue, 
         string parstrTestTime,
         ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty,
         ref string parrefstrMessage)
        {
            string strReceiveResult = null;

            try
            {
                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("CLIENT_ID", parstrClientID);
                dicSendData.Add("SFC", parstrSFC);
                dicSendData.Add("STATION_ID", parstrStationID);
                // NC_CODE and NC_CONTEXT come from the parameters named parNCCode and
                // parNCContext; none of the NC fields are checked for null or empty before
                // sending.
                dicSendData.Add("NC_CODE", parNCCode);
                dicSendData.Add("NC_CONTEXT", parNCContext);
                dicSendData.Add("SCHEDULING_ID", parstrSchedulingID);

                // The failure details go in as raw strings, so a numeric fail value keeps whatever
                // text form the caller chose.
                dicSendData.Add("NC_TYPE", parstrNCType);
                dicSendData.Add("FAIL_ITEM", parstrFailItem);
                dicSendData.Add("FAIL_VALUE", parstrFailValue);
                dicSendData.Add("TEST_TIME", parstrTestTime);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // Apart from the action name and the request keys, the flow matches
                // SiblingsComplete.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "SiblingsNcComplete", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // The scalar guard protects the quantity refs when the service sends no
                        // counter object.
                        if (KeyValuePair.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            Dictionary<string, object> dicData = (Dictionary<string, object>)KeyValuePair.Value;

                            foreach (KeyValuePair<string, object> KeyValue in dicData)
                            {
                                if (KeyValue.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = KeyValue.Value.ToString();
                            }
                        }
                    }
                }

                // Only RESULT decides the return value; counters and MESSAGE may already be set
                // when it is false.
                if (strReceiveResult != "PASS")
                    return false;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// The board-count variant of SiblingsNcComplete; the only addition is BOARD_COUNT at the
        /// end of the request.
        /// </summary>
        public bool SiblingsNcComplete
        (string parstrURL, string parstrLoginID, string parstrClientID,
         string parstrStationID, string parstrSchedulingID, string parstrSFC, 
         string parstrNCType, string parNCCode, string parNCContext, string parstrFailItem, string parstrFailValue, 
         string parstrTestTime, string parBoardCount,
         ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty,
         ref string parrefstrMessage)
        {
            string strReceiveResult = null;

            try
            {
                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("CLIENT_ID", parstrClientID);
                dicSendData.Add("SFC", parstrSFC);
                dicSendData.Add("STATION_ID", parstrStationID);
                dicSendData.Add("NC_CODE", parNCCode);
                dicSendData.Add("NC_CONTEXT", parNCContext);
                dicSendData.Add("SCHEDULING_ID", parstrSchedulingID);

                dicSendData.Add("NC_TYPE", parstrNCType);
                dicSendData.Add("FAIL_ITEM", parstrFailItem);
                dicSendData.Add("FAIL_VALUE", parstrFailValue);
                dicSendData.Add("TEST_TIME", parstrTestTime);
                // Added after TEST_TIME; like every other value it is sent as the caller's string.
                dicSendData.Add("BOARD_COUNT", parBoardCount);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // Posts under the same action name as the overload without BOARD_COUNT.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "SiblingsNcComplete", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if (objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "SFC_SS_COUNT")
                    {
                        if (KeyValuePair.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            Dictionary<string, object> dicData = (Dictionary<string, object>)KeyValuePair.Value;

                            foreach (KeyValuePair<string, object> KeyValue in dicData)
                            {
                                if (KeyValue.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = KeyValue.Value.ToString();

                                else if (KeyValue.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = KeyValue.Value.ToString();
                            }
                        }
                    }
                }

                if (strReceiveResult != "PASS")
                    return false;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Looks up an SFC from a new SFC value. On success the found value is handed back through
        /// parrefstrMessage, so that ref carries data rather than a message when true is returned.
        /// </summary>
        public bool FindOldSfcByn
        (string parstrURL, string parstrLoginID, string parstrClientID, 
         string strNewSFC,
         ref string parrefstrMessage)
        {
            // Null until RESULT is seen, so a reply lacking RESULT returns false even when an old
            // SFC was found.
            string strReceiveResult = null;
            try
            {
                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("CLIENT_ID", parstrClientID);
                // The request key is spelled "NEWSFC" with no underscore, unlike the other
                // multi-word keys in this class.
                dicSendData.Add("NEWSFC", strNewSFC);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // Posted under action "FindOldSfcByn" with only login, client and the new SFC in
                // the body.
                string strReturnData = jsonpostsendreceive.JSON_PostData
                                       (parstrURL, "FindOldSfcByn", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "OLDSFC")
                    {
                        // Unlike the Siblings methods, there is no scalar guard here: a
                        // non-dictionary OLDSFC value makes this cast throw, and the catch returns
                        // false.
                        Dictionary<string, object> dicData = (Dictionary<string, object>)KeyValuePair.Value;
                        // The inner key is matched case-sensitively as "oldSfc", in a different
                        // casing from the upper-case top-level keys.
                        if (dicData.ContainsKey("oldSfc"))
                        {
                            // The shared message ref now holds the SFC. If MESSAGE is enumerated
                            // after OLDSFC, its text replaces the SFC in this ref.
                            parrefstrMessage = dicData["oldSfc"].ToString();
                        }
                        else
                        {
                            // With OLDSFC present but lacking "oldSfc", the method sets a fixed
                            // message and returns false at once, without looking at RESULT.
                            parrefstrMessage = "找不到大板SFC号码";
                            return false;
                        }
                    }
                }

                // A found SFC is still reported as false unless RESULT is "PASS".
                if (strReceiveResult != "PASS")
                    return false;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Posts login, client and SFC under action "UnSerializable" and reports only pass or fail.
        /// No reply data beyond RESULT and MESSAGE is read.
        /// </summary>
        public bool UnSerializable
        (string parstrURL, string parstrLoginID, string parstrClientID,
         string parstrSFC, 
         ref string parrefstrMessage)
        {
            try
            {
                // Declared inside the try here, whereas the Siblings methods declare it before;
                // the behaviour is the same.
                string strReceiveResult = null;

                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("CLIENT_ID", parstrClientID);
                dicSendData.Add("SFC", parstrSFC);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "UnSerializable", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);
                
                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();
                }

                if (strReceiveResult != "PASS")
                    return false;

                // True only for a RESULT of exactly "PASS"; the message ref may hold the server's
                // MESSAGE in either case.
                return true;

            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }



        /// <summary>
        /// Sends a list of string-to-string rows under DATA_LIST with the login id, posted as
        /// action "AddSmtMounterLog". Only RESULT and MESSAGE come back.
        /// </summary>
        public bool AddSmtMounterLog
        (string parstrURL, string parstrLoginID, 
         List<Dictionary<string, string>> dataList,
         ref string parrefstrMessage)
        {
            try
            {
                string strReceiveResult = null;

                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                // The caller's list object is placed in the request as it is, so its rows are
                // converted together with the login id. An empty list is sent rather than being
                // rejected locally.
                dicSendData.Add("DATA_LIST", dataList);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // No CLIENT_ID is included in this request, unlike the SFC-based calls.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "AddSmtMounterLog", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();
                }

                // The outcome for individual rows is not read here; only the overall RESULT
                // decides the return value.
                if (strReceiveResult != "PASS")
                    return false;

                return true;

            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }



        /// <summary>
        /// Posts login, line, program name and a row list under action "BatchDeductionLoadUp". Rows
        /// the service reports in FAIL_DATA_LIST are copied into lstFailData. The same action name
        /// is used by the BatchDeductionLoadUp method, whose request has no PROGRAM_NAME and whose
        /// reply list is not read.
        /// </summary>
        public bool BatchDeductionLoadUp_UP(
            string parstrURL,string parstrLoginID,
            string strLine, string strProgramName, 
            List<Dictionary<string, string>> dataList, 
            ref List<Dictionary<string, object>> lstFailData,
            ref string parrefstrMessage)
        {
            try
            {
                // Null until a RESULT key is read, so a reply without RESULT gives false.
                string strReceiveResult = null;

                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("LINE", strLine);
                dicSendData.Add("PROGRAM_NAME", strProgramName);
                dicSendData.Add("DATA_LIST", dataList);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // Shares its action string with BatchDeductionLoadUp; the request bodies differ in
                // PROGRAM_NAME and STATION.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "BatchDeductionLoadUp", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();
                    else if (KeyValuePair.Key.ToString() == "FAIL_DATA_LIST")
                    {
                        // The list is cleared only when the reply contains FAIL_DATA_LIST;
                        // otherwise the caller's earlier entries stay. A null lstFailData throws
                        // here, and the catch returns false.
                        lstFailData.Clear();
                        // Assumes the reply array was converted into a List<object>; any other
                        // type makes the cast throw into the catch.
                        List<object> lstFailItems = (List<object>)KeyValuePair.Value;
                        foreach (object ob in lstFailItems)
                        {
                            // Each element must be a Dictionary<string, object>. A scalar element
                            // throws part-way, so lstFailData can be left holding only the rows
                            // before it.
                            Dictionary<string, object> dicFailItem = (Dictionary<string, object>)ob;
                            lstFailData.Add(dicFailItem);
                        }
                    }
                }

                // Fail rows are kept even when this returns false. For example, RESULT "FAIL" with
                // two entries in FAIL_DATA_LIST gives false and a two-row lstFailData.
                if (strReceiveResult != "PASS")
                    return false;

                return true;

            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Same request and reply handling as BatchDeductionLoadUp_UP, but posted under action
        /// "BatchDeductionLoadUpLog".
        /// </summary>
        public bool BatchDeductionLoadUpLog(
            string parstrURL, string parstrLoginID,
            string strLine, string strProgramName,
            List<Dictionary<string, string>> dataList,
            ref List<Dictionary<string, object>> lstFailData,
            ref string parrefstrMessage)
        {
            try
            {
                string strReceiveResult = null;

                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("LINE", strLine);
                dicSendData.Add("PROGRAM_NAME", strProgramName);
                dicSendData.Add("DATA_LIST", dataList);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // The action string is the only difference from BatchDeductionLoadUp_UP.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "BatchDeductionLoadUpLog", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if (objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();
                    else if (KeyValuePair.Key.ToString() == "FAIL_DATA_LIST")
                    {
                        // As in BatchDeductionLoadUp_UP, clearing happens only when FAIL_DATA_LIST
                        // is present, and a null list ends in the catch.
                        lstFailData.Clear();
                        List<object> lstFailItems = (List<object>)KeyValuePair.Value;
                        foreach (object ob in lstFailItems)
                        {
                            // A non-dictionary element throws after earlier rows were added, so
                            // the list may be partly rebuilt.
                            Dictionary<string, object> dicFailItem = (Dictionary<string, object>)ob;
                            lstFailData.Add(dicFailItem);
                        }
                    }
                }

                // lstFailData and the message can both be filled when the result is not "PASS".
                if (strReceiveResult != "PASS")
                    return false;

                return true;

            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }


        /// <summary>
        /// Posts one line/location/quantity entry under action "DeductionLoadUp". The station is
        /// included only when it has a value, and only RESULT and MESSAGE are read back.
        /// </summary>
        public bool DeductionLoadUp
        (string parstrURL, string parstrLoginID, 
         string parstrLine, string parstrLocation, string parstrQty, string parstrStation,
         ref string parrefstrMessage)
         {
            try
            {
                string strReceiveResult = null;

                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("LINE", parstrLine);
                dicSendData.Add("LOCATION", parstrLocation);
                // The quantity is sent as the caller's string and is not parsed here, so a
                // non-numeric value reaches the service unchanged.
                dicSendData.Add("QTY", parstrQty);
                // The STATION key is left out for both null and "", so the request has four or
                // five keys. For example, parstrStation "" sends only LOGIN_ID, LINE, LOCATION and
                // QTY.
                if (parstrStation != null && parstrStation != string.Empty )
                {
                    dicSendData.Add("STATION", parstrStation);
                }
                
                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // The request sent here carries no CLIENT_ID.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "DeductionLoadUp", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();
                }

                // True only for a RESULT of exactly "PASS".
                if (strReceiveResult != "PASS")
                    return false;

                return true;

            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

         /// <summary>
         /// Fetches the fields of one line through action "GetLine", sending only LINE with no
         /// login id. It flattens the reply's LINE object into dicInfo as strings.
         /// </summary>
         public bool GetLineInfo
            (string parstrURL, string parstrLine,
             ref Dictionary<string, string> dicInfo,
             ref string parrefstrMessage)
         {
            try
            {
                string strReceiveResult = null;

                // dicInfo is replaced before any network work, so the caller's previous dictionary
                // is not modified. After any failure dicInfo is empty or only partly filled.
                dicInfo = new Dictionary<string, string>();
                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LINE", parstrLine);
                
                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // The action string "GetLine" differs from the method name.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "GetLine", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();
                    
                    else if (KeyValuePair.Key.ToString() == "LINE")
                    {
                        // A scalar LINE ends the call with false at once. The message ref then
                        // holds MESSAGE only if that key was enumerated earlier; otherwise it
                        // keeps the caller's value.
                        if (KeyValuePair.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            return false;
                        }
                        // Assumes the nested LINE object was converted into a Dictionary<string,
                        // object>; any other non-JValue type throws into the catch.
                        Dictionary<string, object> dicData = (Dictionary<string, object>)KeyValuePair.Value;

                        foreach (KeyValuePair<string, object> KeyValue in dicData)
                        {
                            // Every value is stored through its ToString text, and the indexer
                            // overwrites rather than throwing. For example,
                            // {"NAME":"L1","FLOOR":3} yields "L1" and "3".
                            dicInfo[KeyValue.Key] =  KeyValue.Value.ToString();
                        }
                    }
                }

                // dicInfo can already be filled when this returns false for a non-"PASS" RESULT.
                if (strReceiveResult != "PASS")
                    return false;

                return true;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
    
         }


         /// <summary>
         /// Posts login, line and a row list, plus STATION when it is given, under action
         /// "BatchDeductionLoadUp". Unlike BatchDeductionLoadUp_UP it does not read FAIL_DATA_LIST,
         /// so per-row failures are not returned.
         /// </summary>
         public bool BatchDeductionLoadUp
        (string parstrURL, string parstrLoginID,
         string parstrLine, List<Dictionary<string, string>> sendDataList, string parstrStation,
         ref string parrefstrMessage)
         {
            try
            {
                string strReceiveResult = null;

                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("LINE", parstrLine);
                dicSendData.Add("DATA_LIST", sendDataList);
                // As in DeductionLoadUp, null and "" both leave STATION out of the request.
                if (parstrStation != null && parstrStation != string.Empty )
                {
                    dicSendData.Add("STATION", parstrStation);
                }

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                // This action string is also used by BatchDeductionLoadUp_UP; this request has no
                // PROGRAM_NAME.
                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "BatchDeductionLoadUp", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if (objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();
                }

                // Only the overall RESULT is reported; a "PASS" says nothing about individual rows
                // beyond what the service decides.
                if (strReceiveResult != "PASS")
                    return false;

                return true;

            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }

        }

        /// <summary>
        /// Posts login, client, SFC, a key name and a type under action "CheckFtpFileBySfcKey". The
        /// answer is only pass or fail plus MESSAGE.
        /// </summary>
        public bool CheckFtpFileBySfcKey
        (string parstrURL, string parstrLoginID, string parstrClientID,
         string parstrSFC, string parstrKeyName, string parsetType,
         ref string parrefstrMessage)
        {
            // Declared outside the try as in the Siblings methods, and null until RESULT is read.
            string strReceiveResult = null;

            try
            {
                Dictionary<string, object> dicSendData = new Dictionary<string, object>();

                dicSendData.Add("LOGIN_ID", parstrLoginID);
                dicSendData.Add("CLIENT_ID", parstrClientID);
                dicSendData.Add("SFC", parstrSFC);
                dicSendData.Add("KEY_NAME", parstrKeyName);
                // The parsetType parameter is sent under the key "TYPE" without any check on its
                // value.
                dicSendData.Add("TYPE", parsetType);

                string strSendData = jsonpostsendreceive.JSON_ObjectString(dicSendData);

                string strReturnData = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckFtpFileBySfcKey", strSendData);

                object objReceiveData = jsonpostsendreceive.JSON_StringObject(strReturnData);

                if(objReceiveData == null)
                {
                    parrefstrMessage = strReturnData;
                    return false;
                }

                dicSendData = jsonpostsendreceive.JSON_toDictionary((JObject)objReceiveData);

                foreach (KeyValuePair<string, object> KeyValuePair in dicSendData)
                {
                    if (KeyValuePair.Key.ToString() == "RESULT")
                        strReceiveResult = KeyValuePair.Value.ToString();

                    else if (KeyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = KeyValuePair.Value.ToString();
                }

                // A missing RESULT or any value other than "PASS" gives false.
                if (strReceiveResult != "PASS")
                    return false;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            // Reached only when the try completed with a RESULT of "PASS".
            return true;
        }
    }
}
