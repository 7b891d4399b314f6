/*
 * Wraps a set of shop-floor service calls in blocking methods that each build a request dictionary
 * from their string arguments, turn it into JSON through the shared jsonpostsendreceive helper,
 * post it to the given URL under a fixed operation name, and parse the reply. Every method then
 * walks the reply's top-level keys, copies MESSAGE and the nested FAIL_QTY, OUT_QTY and IN_QTY
 * counts into the caller's ref strings, and returns true only when RESULT is exactly "PASS". No
 * exception leaves these methods: a reply that does not parse, or any exception along the way,
 * yields false with a message. The methods share nothing but that helper field, and none of them
 * depends on another having been called first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using JSONPostSendReceive_NameSpace;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// Posts the CloseContainerAndComplete operation for one SFC and container, then reports
        /// the outcome. Returns true only when the reply's RESULT is "PASS". Besides the three
        /// counts and the message, it returns the reply's QUALITY_BATCH_NO through
        /// parrefstrBatchNo. Every ref output is written only when its key is in the reply, so a
        /// caller that pre-sets them keeps its own values for any key the server leaves out.
        /// </summary>
        public bool CloseContainerAndComplete(string parstrURL,
                                                string parstrLoginID,
                                                string parstrClientID,
                                                string parstrStationID,
                                                string parstrSchedulingID,
                                                string parstrShoporder,
                                                string parstrLine,
                                                string parstrSFC,
                                                string parstrTestTime,
                                                string parstrBatchNum,
                                                string parstrContainerNo,
                                                string parstrNeedSerialize,
                                                ref string parrefstrInputQty,
                                                ref string parrefstrFAILQty,
                                                ref string parrefstrPASSQty,
                                                ref string parrefstrBatchNo,
                                                ref string parrefstrMessage)
        {
            // Stays null unless the reply carries a RESULT key, so a reply without one falls
            // through to the final check and returns false.
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                // The base fields go in through an initializer, and the optional or defaulted ones
                // are added below. Because Dictionary.Add throws on a repeated key, a new field
                // must not reuse any key already present, or every call ends in the catch.
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC},
                        { "STATION_ID", parstrStationID},
                        { "LINE", parstrLine},
                        { "SHOPORDER", parstrShoporder},
                        { "SCHEDULING_ID", parstrSchedulingID},
                        { "TEST_TIME", parstrTestTime}
                    };

                // The batch number is sent only when it has at least one character. Null and ""
                // both leave QUALITY_BATCH_NUM out of the request rather than sending an empty
                // value.
                if (parstrBatchNum != null && parstrBatchNum.Length > 0)
                {
                    dictobjdata.Add("QUALITY_BATCH_NUM", parstrBatchNum);
                }

                // CT_NO is always added, even when parstrContainerNo is null, so every request of
                // this kind has the key.
                dictobjdata.Add("CT_NO", parstrContainerNo);

                // NEED_SERIALIZE falls back to "0" when no value is given. Any non-empty caller
                // value, such as "1", is passed through unchanged with no check on its content.
                if (parstrNeedSerialize == null || parstrNeedSerialize.Length == 0)
                {
                    dictobjdata.Add("NEED_SERIALIZE", "0");
                }
                else
                {
                    dictobjdata.Add("NEED_SERIALIZE", parstrNeedSerialize);
                }

                // The request dictionary becomes a JSON string here. It is posted under the
                // operation name, and the returned text is kept both for parsing and for error
                // reporting.
                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "CloseContainerAndComplete", strarg);

                // The reply text is parsed before anything is read from it, so a non-JSON reply
                // never reaches the key loop.
                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                // A null parse result means the reply could not be read as a JSON object. The raw
                // reply text then becomes the message, so the caller sees exactly what came back,
                // and no count is touched.
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                // Reuses the request variable for the parsed reply. The cast requires the parsed
                // object to be a JObject; any other kind of token throws InvalidCastException,
                // which the catch turns into a false result.
                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                // The reply's key order does not matter. Each recognised key is handled when it is
                // met, and unknown keys are ignored.
                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        // The value is kept as text and compared only after the loop, so one
                        // RESULT anywhere in the reply decides the outcome.
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        // MESSAGE replaces whatever the caller passed in, on the success path as
                        // well as the failure path.
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("QUALITY_BATCH_NO")) //QUALITY_BATCH_NO
                    {
                        // The reply key ends in NO, while the request key added earlier ends in
                        // NUM; the two must not be confused when fields are renamed.
                        parrefstrBatchNo = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // A plain JSON value under SFC_SS_COUNT, such as a null, holds no counts.
                        // It is skipped here before the cast below, which would otherwise throw.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        // The cast depends on JSON_toDictionary having turned the nested object
                        // into a Dictionary<string, Object>. Any other type throws and is reported
                        // through the catch.
                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        // Only the three count keys are read from the nested object. A missing
                        // count leaves the matching ref output as the caller set it.
                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                // OUT_QTY is handed back as the pass quantity. For example, a
                                // nested object {"IN_QTY":10,"OUT_QTY":8,"FAIL_QTY":2} sets input
                                // "10", pass "8" and fail "2".
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // The comparison is ordinal and case-sensitive: "PASS" leads to true, while
                // "pass", "FAIL" or a missing RESULT (null) returns false, with the message and
                // counts already written by the loop.
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception inside the try, whether from posting, parsing or a cast, is
                // reported as its message followed by " catch", so a message "X" becomes "X
                // catch". Counts written before the throw stay written.
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            // Reached only when RESULT was exactly "PASS" and nothing threw.
            return true;
        }

        /// <summary>
        /// Posts the NcComplete operation for one SFC with its non-conformance code, type, context,
        /// failing item, failing value and test time. This overload sends the station by ID and is
        /// the one of the four that passes parstrUser as LOG_OPERATOR. Reply handling is the same
        /// as in CloseContainerAndComplete, except that no batch number is read.
        /// </summary>
        public bool NC_Complete(string parstrURL,
                                                string parstrLoginID,
                                                string parstrClientID,
                                                string parstrStationID,
                                                string parstrSchedulingID,
                                                string parstrSFC,
                                                string parstrNCType,
                                                string parNCCode,
                                                string parNCContext,
                                                string parstrFailItem,
                                                string parstrFailValue,
                                                string parstrTestTime,
                                                string parstrUser,
                                                ref string parrefstrInputQty,
                                                ref string parrefstrFAILQty,
                                                ref string parrefstrPASSQty,
                                                ref string parrefstrMessage)
        {
            // Only the text "PASS" stored here makes the method return true.
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                // All keys are set in one initializer, so each request carries every one of them.
                // A null argument goes in as a null value, not as a missing key.
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC},
                        { "STATION_ID", parstrStationID},
                        { "NC_CODE", parNCCode},
                        { "NC_CONTEXT", parNCContext},
                        { "SCHEDULING_ID", parstrSchedulingID},
                        { "NC_TYPE", parstrNCType},
                        { "FAIL_ITEM", parstrFailItem},
                        { "FAIL_VALUE", parstrFailValue},
                        { "TEST_TIME", parstrTestTime},
                        { "LOG_OPERATOR", parstrUser}
                    };

                // The operation name NcComplete is shared by all four NC_Complete overloads; they
                // differ only in which fields go into the request.
                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "NcComplete", strarg);

                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                // An unreadable reply is returned as the message, and the three counts stay as the
                // caller passed them.
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                // The cast throws if the parsed reply is a JSON array or other non-object token,
                // and the catch then reports it.
                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // Skips a scalar SFC_SS_COUNT so the dictionary cast below runs only on a
                        // nested object.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // A RESULT such as "FAIL" still leaves MESSAGE and any counts filled in, so
                // callers can show them after a false return.
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The " catch" suffix lets a caller tell an exception from a server-supplied
                // message, which never gets this suffix from this code.
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// NcComplete overload that lets the station be given either by ID or by name. The other
        /// fields are the same as in the overload without a user, and the reply is handled the same
        /// way.
        /// </summary>
        public bool NC_Complete(string parstrURL,
                                                string parstrLoginID,
                                                string parstrClientID,
                                                string parstrStationID,
                                                string parstrStationName,
                                                string parstrSchedulingID,
                                                string parstrSFC,
                                                string parstrNCType,
                                                string parNCCode,
                                                string parNCContext,
                                                string parstrFailItem,
                                                string parstrFailValue,
                                                string parstrTestTime,
                                                string parstrUser,
                                                ref string parrefstrInputQty,
                                                ref string parrefstrFAILQty,
                                                ref string parrefstrPASSQty,
                                                ref string parrefstrMessage)
        {
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                // Only the three fields that are always present go into the initializer; the
                // station key depends on which identifier the caller supplied.
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC}
                    };

                // STATION_ID wins whenever it is not null, even when it is an empty string.
                // STATION_NAME is sent only when the ID is null, and when both are null neither
                // key is sent. For example, ID null and name "X" sends only STATION_NAME "X".
                if (parstrStationID != null)
                {
                    dictobjdata.Add("STATION_ID", parstrStationID);
                }
                else if (parstrStationName != null)
                {
                    dictobjdata.Add("STATION_NAME", parstrStationName);
                }

                // The remaining fields are added one at a time after the station choice. Their
                // keys differ from the three initial ones and from either station key, so no Add
                // here throws.
                dictobjdata.Add("NC_CODE", parNCCode);
                dictobjdata.Add("NC_CONTEXT", parNCContext);
                dictobjdata.Add("SCHEDULING_ID", parstrSchedulingID);
                dictobjdata.Add("NC_TYPE", parstrNCType);
                dictobjdata.Add("FAIL_ITEM", parstrFailItem);
                dictobjdata.Add("FAIL_VALUE", parstrFailValue);
                dictobjdata.Add("TEST_TIME", parstrTestTime);

                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                // Posted under the same NcComplete name, so the server tells the station forms
                // apart only by which key is present.
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "NcComplete", strarg);

                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                // A null parse result returns the raw reply as the message.
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // A scalar count entry is passed over, leaving the count outputs
                        // unchanged.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // Returns false for any RESULT other than exactly "PASS", including a reply with
                // no RESULT at all.
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// NcComplete overload with the station chosen by ID or by name, as in the overload above,
        /// plus a BOARD_COUNT field in the request.
        /// </summary>
        public bool NC_Complete(string parstrURL,
                                                string parstrLoginID,
                                                string parstrClientID,
                                                string parstrStationID,
                                                string parstrStationName,
                                                string parstrSchedulingID,
                                                string parstrSFC,
                                                string parstrNCType,
                                                string parNCCode,
                                                string parNCContext,
                                                string parstrFailItem,
                                                string parstrFailValue,
                                                string parstrTestTime,
                                                string parstrUser,
                                                string parBoardCount,
                                                ref string parrefstrInputQty,
                                                ref string parrefstrFAILQty,
                                                ref string parrefstrPASSQty,
                                                ref string parrefstrMessage)
        {
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC}
                    };

                // Same rule as the other station overload: a non-null ID always wins over the
                // name, and with both null the request carries no station key.
                if (parstrStationID != null)
                {
                    dictobjdata.Add("STATION_ID", parstrStationID);
                }
                else if (parstrStationName != null)
                {
                    dictobjdata.Add("STATION_NAME", parstrStationName);
                }

                dictobjdata.Add("NC_CODE", parNCCode);
                dictobjdata.Add("NC_CONTEXT", parNCContext);
                dictobjdata.Add("SCHEDULING_ID", parstrSchedulingID);
                dictobjdata.Add("NC_TYPE", parstrNCType);
                dictobjdata.Add("FAIL_ITEM", parstrFailItem);
                dictobjdata.Add("FAIL_VALUE", parstrFailValue);
                dictobjdata.Add("TEST_TIME", parstrTestTime);
                // BOARD_COUNT is the caller's string as given, with no check that it holds a
                // number, and it is added even when null.
                dictobjdata.Add("BOARD_COUNT", parBoardCount);

                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                // The reply is read with the same RESULT, MESSAGE and SFC_SS_COUNT handling as the
                // other NcComplete calls; no board-related value is read back.
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "NcComplete", strarg);

                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // Skips a scalar SFC_SS_COUNT before the cast to a dictionary.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // Only an exact "PASS" lets the method reach its true return.
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The exception text plus " catch" becomes the message, and false is returned.
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// The shortest NcComplete overload: the same fields as the first one without LOG_OPERATOR,
        /// with the station always sent by ID even when that ID is null.
        /// </summary>
        public bool NC_Complete(string parstrURL,
                                                string parstrLoginID,
                                                string parstrClientID,
                                                string parstrStationID,
                                                string parstrSchedulingID,
                                                string parstrSFC,
                                                string parstrNCType,
                                                string parNCCode,
                                                string parNCContext,
                                                string parstrFailItem,
                                                string parstrFailValue,
                                                string parstrTestTime,
                                                ref string parrefstrInputQty,
                                                ref string parrefstrFAILQty,
                                                ref string parrefstrPASSQty,
                                                ref string parrefstrMessage)
        {
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                // A single initializer fixes the request shape; every key is present whatever the
                // argument values are.
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC},
                        { "STATION_ID", parstrStationID},
                        { "NC_CODE", parNCCode},
                        { "NC_CONTEXT", parNCContext},
                        { "SCHEDULING_ID", parstrSchedulingID},
                        { "NC_TYPE", parstrNCType},
                        { "FAIL_ITEM", parstrFailItem},
                        { "FAIL_VALUE", parstrFailValue},
                        { "TEST_TIME", parstrTestTime}
                    };

                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                // Uses the same operation name as the other overloads, so only the request fields
                // set this call apart.
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "NcComplete", strarg);

                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                // The raw reply text becomes the message when it cannot be parsed.
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // A scalar value under SFC_SS_COUNT carries no counts and is skipped.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // False unless RESULT is exactly "PASS".
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions from any step are reported in the message with the " catch" suffix.
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// Posts SplitStart for one SFC with its line, shop order and scheduling ID. Unlike the
        /// complete calls it sends no TEST_TIME. The reply is read for RESULT, MESSAGE and the
        /// three counts in the same way as the other methods.
        /// </summary>
        public bool SplitStart(string parstrURL,
                                    string parstrLoginID,
                                    string parstrClientID,
                                    string parstrStationID,
                                    string parstrSchedulingID,
                                    string parstrShoporder,
                                    string parstrLine,
                                    string parstrSFC,                                    
                                    ref string parrefstrInputQty,
                                    ref string parrefstrFAILQty,
                                    ref string parrefstrPASSQty,
                                    ref string parrefstrMessage)
        {
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                // Same base fields as SplitComplete except TEST_TIME.
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC},
                        { "STATION_ID", parstrStationID},
                        { "LINE", parstrLine},
                        { "SHOPORDER", parstrShoporder},
                        { "SCHEDULING_ID", parstrSchedulingID}
                    };

                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                // The operation name SplitStart is the only thing that tells this request apart
                // from a SplitComplete without a test time.
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "SplitStart", strarg);

                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                // If the reply cannot be parsed, its raw text is returned as the message.
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // A scalar count entry is skipped before the cast.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // Only an exact "PASS" counts as success.
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception becomes a false result whose message ends in " catch".
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Posts SplitComplete with the same fields as SplitStart plus TEST_TIME, and reads the
        /// reply in the same way.
        /// </summary>
        public bool SplitComplete(string parstrURL,
                                        string parstrLoginID,
                                        string parstrClientID,
                                        string parstrStationID,
                                        string parstrSchedulingID,
                                        string parstrShoporder,
                                        string parstrLine,
                                        string parstrSFC,
                                        string parstrTestTime,
                                        ref string parrefstrInputQty,
                                        ref string parrefstrFAILQty,
                                        ref string parrefstrPASSQty,
                                        ref string parrefstrMessage)
        {
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                // TEST_TIME is the only key this request has beyond those SplitStart sends.
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC},
                        { "STATION_ID", parstrStationID},
                        { "LINE", parstrLine},
                        { "SHOPORDER", parstrShoporder},
                        { "SCHEDULING_ID", parstrSchedulingID},
                        { "TEST_TIME", parstrTestTime}
                    };

                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                // The operation name here is SplitComplete.
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "SplitComplete", strarg);

                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                // An unparseable reply is returned as the message.
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // A scalar SFC_SS_COUNT leaves the counts as they were.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // Any RESULT other than "PASS" returns false, with the message already set from
                // the reply.
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The exception message plus " catch" is handed back.
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the same fields as the shortest NC_Complete overload, but under the
        /// SplitNcComplete operation name. The reply is read for RESULT, MESSAGE and counts as in
        /// the other methods.
        /// </summary>
        public bool SplitNcComplete(string parstrURL,
                                                string parstrLoginID,
                                                string parstrClientID,
                                                string parstrStationID,
                                                string parstrSchedulingID,
                                                string parstrSFC,
                                                string parstrNCType,
                                                string parNCCode,
                                                string parNCContext,
                                                string parstrFailItem,
                                                string parstrFailValue,
                                                string parstrTestTime,
                                                ref string parrefstrInputQty,
                                                ref string parrefstrFAILQty,
                                                ref string parrefstrPASSQty,
                                                ref string parrefstrMessage)
        {
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                // Key for key, this is the request the shortest NC_Complete overload builds; only
                // the operation name differs.
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC},
                        { "STATION_ID", parstrStationID},
                        { "NC_CODE", parNCCode},
                        { "NC_CONTEXT", parNCContext},
                        { "SCHEDULING_ID", parstrSchedulingID},
                        { "NC_TYPE", parstrNCType},
                        { "FAIL_ITEM", parstrFailItem},
                        { "FAIL_VALUE", parstrFailValue},
                        { "TEST_TIME", parstrTestTime}
                    };

                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                // The operation name here is SplitNcComplete.
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "SplitNcComplete", strarg);

                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                // The raw reply becomes the message when it is not a readable JSON object.
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // A scalar SFC_SS_COUNT is skipped.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // Succeeds only on an exact "PASS".
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The exception's message with " catch" appended becomes the output message.
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Posts CompleteAndTestDataCollect, which joins the completion fields with a test record.
        /// Several values are sent twice under different keys: the SFC also as SN, the shop order
        /// also as SHOPORDER_NO, and the line also as LINE_NO. The pass or fail text goes in as
        /// TEST_RESULT; failure details are added only when a failing item is given.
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
                                                ref string parrefstrInputQty,
                                                ref string parrefstrFAILQty,
                                                ref string parrefstrPASSQty,
                                                ref string parrefstrMessage)
        {
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                // Keys that carry the same value, such as SFC and SN, must both stay, since each
                // is a separate key in the request; renaming one to match the other would make the
                // initializer throw on the duplicate key.
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC},
                        { "STATION_ID", parstrStationID},
                        { "LINE", parstrLine},
                        { "SHOPORDER", parstrShoporder},
                        { "SCHEDULING_ID", parstrSchedulingID},
                        { "TEST_TIME", parstrTestTime},
                        { "PROJECT_NAME", parstrProjectName},
                        { "SHOPORDER_NO", parstrShoporder},
                        { "PRODUCT_NAME", parstrProductName},
                        { "TEST_STATION", parstrStationName},
                        { "LINE_NO", parstrLine},
                        { "SN", parstrSFC},
                        { "TEST_RESULT", parstrPF}
                    };

                // parFailItem must not be null, because its Length is read directly; null throws,
                // and the method returns false through the catch. When it is non-empty, the
                // failure item, value and error code are added together. An empty item sends none
                // of them, so a passing record carries no failure keys.
                if (parFailItem.Length > 0)
                {
                    dictobjdata.Add("FAIL_ITEM", parFailItem);
                    dictobjdata.Add("FAIL_VALUE", parFailValue);
                    dictobjdata.Add("ERROR_CODE", parFailCode);
                }

                // A nested dictionary with a single entry whose value is an empty string.
                Dictionary<string, object> testdata_dict = new Dictionary<string, object>
                    {
                        { "V0001", ""}
                    };

                // TEST_DATA_LIST is added on every call, whatever the pass or fail text, and it is
                // added after the failure keys, so it is never a duplicate of them.
                dictobjdata.Add("TEST_DATA_LIST", testdata_dict);

                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                // Posted under the CompleteAndTestDataCollect operation name.
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "CompleteAndTestDataCollect", strarg);

                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                // The raw reply becomes the message when it cannot be parsed.
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // A scalar count entry is skipped.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // True only when RESULT is exactly "PASS". A TEST_RESULT of "FAIL" in the request
                // does not decide this by itself; only the server's RESULT counts.
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Includes the null parFailItem case, reported as the exception's message plus "
                // catch".
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Joins the NcComplete fields with the test-record fields of CompleteAndTestDataCollect
        /// and posts them as NcCompleteAndTestDataCollect. The reply is read the same way as in
        /// every other method here.
        /// </summary>
        public bool NcCompleteAndTestDataCollect(string parstrURL,
                                                string parstrLoginID,
                                                string parstrClientID,
                                                string parstrStationID,
                                                string parstrSchedulingID,
                                                string parstrSFC,
                                                string parstrNCType,
                                                string parNCCode,
                                                string parNCContext,
                                                string parstrFailItem,
                                                string parstrFailValue,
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
                                                ref string parrefstrInputQty,
                                                ref string parrefstrFAILQty,
                                                ref string parrefstrPASSQty,
                                                ref string parrefstrMessage)
        {
            string strResult_Pass_Fail = null;          //PASS,FAIL 

            try
            {
                // FAIL_ITEM and FAIL_VALUE are already set here from parstrFailItem and
                // parstrFailValue, so the failure branch below adds only ERROR_CODE. Adding either
                // of those keys again would make Dictionary.Add throw.
                Dictionary<string, object> dictobjdata = new Dictionary<string, object>
                    {
                        { "LOGIN_ID", parstrLoginID},
                        { "CLIENT_ID", parstrClientID},                        
                        { "SFC", parstrSFC},
                        { "STATION_ID", parstrStationID},
                        { "NC_CODE", parNCCode},
                        { "NC_CONTEXT", parNCContext},
                        { "SCHEDULING_ID", parstrSchedulingID},
                        { "NC_TYPE", parstrNCType},
                        { "FAIL_ITEM", parstrFailItem},
                        { "FAIL_VALUE", parstrFailValue},
                        { "TEST_TIME", parstrTestTime},
                        { "PROJECT_NAME", parstrProjectName},
                        { "SHOPORDER_NO", parstrShoporder},
                        { "PRODUCT_NAME", parstrProductName},
                        { "TEST_STATION", parstrStationName},
                        { "LINE_NO", parstrLine},
                        { "SN", parstrSFC},
                        { "TEST_RESULT", parstrPF}
                    };

                // The test reads parFailItem, not parstrFailItem, so ERROR_CODE follows the second
                // failing-item argument alone. A null parFailItem throws and ends in the catch.
                if (parFailItem.Length > 0)
                {
                    dictobjdata.Add("ERROR_CODE", parFailCode);
                }


                // The nested test-data entry is the same single empty-valued entry that
                // CompleteAndTestDataCollect sends.
                Dictionary<string, object> testdata_dict = new Dictionary<string, object>
                    {
                        { "V0001", ""}
                    };

                // Added last, after any ERROR_CODE, so its key never collides.
                dictobjdata.Add("TEST_DATA_LIST", testdata_dict);

                string strarg = jsonpostsendreceive.JSON_ObjectString(dictobjdata);
                // Posted under the NcCompleteAndTestDataCollect operation name.
                string stroutdata = jsonpostsendreceive.JSON_PostData(parstrURL, "NcCompleteAndTestDataCollect", strarg);

                object objdata = jsonpostsendreceive.JSON_StringObject(stroutdata);
                // An unparseable reply is returned as the message.
                if (objdata == null)
                {
                    parrefstrMessage = stroutdata;
                    return false;
                }

                dictobjdata = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)objdata);

                foreach (KeyValuePair<string, object> kv in dictobjdata)
                {
                    if (kv.Key.ToString().Equals("RESULT")) //RESULT
                    {
                        strResult_Pass_Fail = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("MESSAGE")) //MESSAGE
                    {
                        parrefstrMessage = kv.Value.ToString();
                    }
                    else if (kv.Key.ToString().Equals("SFC_SS_COUNT"))  //当非登录时，返回投入产出数量
                    {
                        // A scalar SFC_SS_COUNT is skipped before the dictionary cast.
                        if (kv.Value.GetType().ToString().Equals("Newtonsoft.Json.Linq.JValue")) continue;

                        Dictionary<string, Object> dictobjdata_1 = (Dictionary<string, Object>)kv.Value;

                        foreach (KeyValuePair<string, object> kv2 in dictobjdata_1)
                        {
                            if (kv2.Key.ToString().Equals("FAIL_QTY"))     //FAIL_QTY
                            {
                                parrefstrFAILQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("OUT_QTY")) ///////OUT_QTY     PASS_QTY
                            {
                                parrefstrPASSQty = kv2.Value.ToString();
                            }
                            else if (kv2.Key.ToString().Equals("IN_QTY"))  //IN_QTY
                            {
                                parrefstrInputQty = kv2.Value.ToString();
                            }
                        }
                    } //if
                }

                // Only an exact "PASS" lets the method return true.
                if (strResult_Pass_Fail != "PASS")
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from a duplicate key or a null argument read above,
                // is reported with " catch" appended.
                parrefstrMessage = e.Message + " catch";
                return false;
            }

            return true;
        }
    }
}
