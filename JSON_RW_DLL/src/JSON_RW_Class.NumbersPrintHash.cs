/*
 * Wraps a set of remote calls on a JSON service behind boolean methods that hand extra results
 * back through ref strings. Each public method builds a Dictionary of request fields, turns it
 * into text with the shared jsonpostsendreceive helper, posts it to the given URL under a fixed
 * operation name, parses the reply and walks its top-level keys. A reply that does not parse ends
 * the call with false and the raw reply text as the message, and any exception is caught and
 * reported the same way. True comes back only when the reply's RESULT equals "PASS"; MESSAGE and
 * other keys fill the ref outputs.
 */
using System;
using JSONPostSendReceive_NameSpace;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
namespace JSON_RW_DLL
{
    
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// Asks the server to start an upload keyed by SFC and key name, with TYPE taken from
        /// parsetType unchanged. Only RESULT and MESSAGE are read, so parrefstrMessage holds the
        /// server's MESSAGE on success and on failure, and keeps the caller's value if MESSAGE is
        /// absent.
        /// </summary>
        public bool StartFtpFileUploadBySfcKey(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, string parstrKeyName,string parsetType ,ref string parrefstrMessage)
        {
            // Stays null unless the reply has RESULT, so a reply without it fails the PASS check
            // below.
            string tmpstrPASS = null;
            try
            {
                // Dictionary.Add throws on a repeated key, so each field must be added only once.
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("SFC",parstrSFC);
                send.Add("KEY_NAME", parstrKeyName);
                send.Add("TYPE", parsetType);
                // Serialize, post, parse, convert: the same four helper calls appear in each
                // method, and the operation name passed to JSON_PostData selects the server
                // action.
                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "StartFtpFileUploadBySfcKey", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                // A null parse result means the reply could not be read as JSON, so the raw reply
                // text is the only detail available and is handed back as the message.
                if (retstring == null) { parrefstrMessage = recvstring; return false; }

                // The cast assumes the parsed reply is a JSON object; a top-level array or scalar
                // throws here and ends in the catch block.
                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                // Key comparisons are exact and case-sensitive, keys other than those tested are
                // skipped, and the order of keys in the reply does not matter in this method.
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") { tmpstrPASS = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "MESSAGE") { parrefstrMessage = retitem.Value.ToString(); }
                }

                if (tmpstrPASS != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The " catch" suffix marks the message as coming from a local exception rather
                // than from the server's MESSAGE.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
            // Reached only when RESULT was PASS; the message may still hold the server's MESSAGE
            // text.
            return true;
        }

        /// <summary>
        /// Posts GetStationCheckConfig for a station and SFC and flattens the DATA reply into
        /// parrefGetCustomNameValue. DATA may be a single value, copied as text, or a list of check
        /// entries, each turned into a colon-separated record and joined with "|". Records are
        /// appended to whatever the caller passed in, so a caller wanting only this reply should
        /// pass null.
        /// </summary>
        public bool GetCheckInfoBySFC(string parstrURL, string parstrLoginID, string parstrClientID,string parstrStationID, string parstrSFC,ref string parrefGetCustomNameValue, ref string parrefstrMessage)
        {
            string tmpstrPASS = null;
            try
            {
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("STATION_ID", parstrStationID);
                send.Add("SFC", parstrSFC);
                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationCheckConfig", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { parrefstrMessage = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") { tmpstrPASS = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "MESSAGE") { parrefstrMessage = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "DATA")
                    {
                        // The type-name check separates a plain JSON value from a converted list;
                        // anything other than a JValue is cast to List<object>, and any other
                        // shape throws on that cast and is reported through the catch.
                        if (retitem.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefGetCustomNameValue = retitem.Value.ToString();
                        }
                        else
                        {
                            List<object> tmplist = (List<object>)(retitem.Value);
                            foreach (object tmpobject in tmplist)
                            {
                                Dictionary<string, object> tmpssDictionary = (Dictionary<string, object>)(tmpobject);

                                // An empty entry stops the loop, so entries after it are not read
                                // even if they hold data.
                                if (tmpssDictionary.Count == 0) { break; }
                                // CHECK_TYPE, RULE, SCAN_MESSAGE and SCAN_COUNT are read by
                                // indexer, so an entry missing a key it needs throws
                                // KeyNotFoundException and the whole call returns false via the
                                // catch. Example: CHECK_TYPE "4", RULE "R1", SCAN_MESSAGE "Scan",
                                // SCAN_COUNT "2" gives SN_CHECK_TYPE4:R1:Scan:2.
                                if (tmpssDictionary["CHECK_TYPE"].ToString() == "4")
                                {
                                    if (parrefGetCustomNameValue == null) { parrefGetCustomNameValue = "SN_CHECK_TYPE4:" + tmpssDictionary["RULE"].ToString() + ":" + tmpssDictionary["SCAN_MESSAGE"].ToString() + ":" + tmpssDictionary["SCAN_COUNT"].ToString(); }
                                    else { parrefGetCustomNameValue += "|" + "SN_CHECK_TYPE4:" + tmpssDictionary["RULE"].ToString() + ":" + tmpssDictionary["SCAN_MESSAGE"].ToString() + ":" + tmpssDictionary["SCAN_COUNT"].ToString(); }

                                }
                                else
                                {
                                    // Other check types use PARAM1 and VALUE instead of RULE.
                                    // Example: PARAM1 "LEN", VALUE "12", SCAN_MESSAGE "Scan",
                                    // SCAN_COUNT "1" gives LEN:12:Scan:1, and if the type-4 record
                                    // above came first in the list the output becomes
                                    // SN_CHECK_TYPE4:R1:Scan:2|LEN:12:Scan:1.
                                    if (parrefGetCustomNameValue == null) { parrefGetCustomNameValue = tmpssDictionary["PARAM1"].ToString() + ":" + tmpssDictionary["VALUE"].ToString() + ":" + tmpssDictionary["SCAN_MESSAGE"].ToString() + ":" + tmpssDictionary["SCAN_COUNT"].ToString(); }
                                    else { parrefGetCustomNameValue += "|" + tmpssDictionary["PARAM1"].ToString() + ":" + tmpssDictionary["VALUE"].ToString() + ":" + tmpssDictionary["SCAN_MESSAGE"].ToString() + ":" + tmpssDictionary["SCAN_COUNT"].ToString(); }
                                }
                            }
                        }
                    }
                }

                // DATA is parsed before this check, so the ref output can hold records even when
                // the method returns false.
                if (tmpstrPASS != "PASS")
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

        /// <summary>
        /// Gets or creates a number for an SFC: blnISGet true posts GetNumberBySfc, false posts
        /// CreateNumberBySfc, both with the same request body. retNumber is both the result and the
        /// error channel: it holds the formatted number on success, the server's MESSAGE text on
        /// failure, the raw reply when it does not parse, or the exception message.
        /// </summary>
        public bool getCreate_Number(Boolean blnISGet, string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, string parstrNumberStore, string parstrModel, int iOneCount, string parstrShoporder,string parstrProjectID,string parstrProductID, string var, ref string retNumber)
        {
            string tmpstrPASS = null;
            // Reset first so a value the caller passed in never appears in the result.
            retNumber = null;
            try
            {
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("NUMBER_STORE", parstrNumberStore);
                send.Add("MODEL", parstrModel);
                send.Add("SFC", parstrSFC);
                send.Add("SHOPORDER", parstrShoporder);
                send.Add("PROJECT_ID", parstrProjectID);
                send.Add("PRODUCT_ID", parstrProductID);
                // VAR is left out of the request entirely when null or empty, rather than sent as
                // an empty field.
                if (!string.IsNullOrEmpty(var)) {
                    send.Add("VAR", var);
                }

                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = null;
                if (blnISGet)
                {
                    recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "GetNumberBySfc", sendstring);
                }
                else
                {
                    recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "CreateNumberBySfc", sendstring);
                }
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                // There is no separate message output here, so the unparsed reply goes into
                // retNumber.
                if (retstring == null) { retNumber = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") {
                        tmpstrPASS = retitem.Value.ToString();
                    }
                    else if (retitem.Key.ToString() == "MESSAGE") {
                        // MESSAGE is either a plain value, copied as is, or an object whose fields
                        // are flattened into key:value pairs joined by ";".
                        if (retitem.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue") { retNumber = retitem.Value.ToString(); }//如果是Item返回
                        else
                        {
                            // Three passes fix the output order whatever order the server sent the
                            // fields in: SN first, then LUCKY, then every other field except
                            // shoporder. Example: {shoporder:S1, BOX:B7, LUCKY:8, SN:A100} gives
                            // SN:A100;LUCKY:8;BOX:B7.
                            Dictionary<string, object> tmpssDictionary = (Dictionary<string, object>)(retitem.Value);
                            foreach (var tmpitem in tmpssDictionary) { if (tmpitem.Key.ToString() == "SN") { retNumber = tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } }
                            // If SN is missing, the null-or-empty check lets LUCKY, or the first
                            // other field, start the string without a leading ";".
                            foreach (var tmpitem in tmpssDictionary) { if (tmpitem.Key.ToString() == "LUCKY") { if (retNumber == null || retNumber.Length == 0) { retNumber = tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } else { retNumber += ";" + tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } } }
                            // Only the lowercase key shoporder is skipped; the comparison is
                            // case-sensitive, so a field named SHOPORDER would be included.
                            foreach (var tmpitem in tmpssDictionary) { if (tmpitem.Key.ToString() != "SN" && tmpitem.Key.ToString() != "LUCKY" && tmpitem.Key.ToString() != "shoporder") { if (retNumber == null || retNumber.Length == 0) { retNumber = tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } else { retNumber += ";" + tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } } }
                        }
                    }
                }

                // retNumber is not cleared on failure, so callers must check the return value
                // before treating it as a number.
                if (tmpstrPASS != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Unlike the methods with a separate message output, no " catch" suffix is added
                // here.
                retNumber =  ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Overload that also sends SHOPORDER_ID and an optional NUMBER_QTY, and accepts MESSAGE as
        /// a list of numbers as well as a single value or object, passing the formatting of each
        /// item to getCreate_Number_Item.
        /// </summary>
        public bool getCreate_Number(Boolean blnISGet, string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, string parstrNumberStore, string parstrModel, int iOneCount, string parstrShoporder, string parstrProjectID, string parstrProductID,string parstrShoporderID, string var, string noQty, ref string retNumber)
        {
            string tmpstrPASS = null;
            retNumber = null;
            try
            {
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("NUMBER_STORE", parstrNumberStore);
                send.Add("MODEL", parstrModel);
                send.Add("SFC", parstrSFC);
                send.Add("SHOPORDER", parstrShoporder);
                send.Add("PROJECT_ID", parstrProjectID);
                send.Add("PRODUCT_ID", parstrProductID);
                send.Add("SHOPORDER_ID", parstrShoporderID);
                if (!string.IsNullOrEmpty(var))
                {
                    send.Add("VAR", var);
                }
                // NUMBER_QTY, like VAR, is sent only when the string is non-empty, and it goes out
                // as text, not parsed as a number.
                if (!string.IsNullOrEmpty(noQty))
                {
                    send.Add("NUMBER_QTY", noQty);
                }

                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = null;
                if (blnISGet)
                {
                    recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "GetNumberBySfc", sendstring);
                }
                else
                {
                    recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "CreateNumberBySfc", sendstring);
                }
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { retNumber = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT")
                    {
                        tmpstrPASS = retitem.Value.ToString();
                    }
                    else if (retitem.Key.ToString() == "MESSAGE")
                    {
                        // The check is on the runtime type List<object> rather than a type name,
                        // so a list is handled item by item and anything else goes straight to the
                        // single-item formatter.
                        if (retitem.Value.GetType() == typeof(List<object>))
                        {
                            // Each item is formatted and followed by "|", then trailing separators
                            // are trimmed. Example: two objects with SN A1 and SN A2 give
                            // SN:A1|SN:A2. TrimEnd removes every trailing "|", so items at the end
                            // that format to empty text leave no separators, while empty items in
                            // the middle leave "||"; an empty list gives an empty string.
                            retNumber = (( List<object>)(retitem.Value)).Select(it => getCreate_Number_Item(it)).Aggregate("", (acc, it) => acc + it + "|").TrimEnd('|');
                        }
                        else {
                            retNumber = getCreate_Number_Item(retitem.Value);
                        }
                    }
                }

                if (tmpstrPASS != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                retNumber = ex.Message;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Formats one MESSAGE item by the same rules as the first getCreate_Number overload: a
        /// JValue becomes its text, and a Dictionary&lt;string, object&gt; becomes SN, then LUCKY,
        /// then the remaining fields except shoporder, as key:value pairs joined by ";". Any other
        /// type throws on the cast, and a null item throws on GetType; the calling method's catch
        /// turns either into a false return.
        /// </summary>
        private string getCreate_Number_Item(object item)
        {
            // Starts as empty text, so an object with no usable fields returns an empty string
            // rather than null.
            string retNumber = "";
            if (item.GetType().ToString() == "Newtonsoft.Json.Linq.JValue") { retNumber = item.ToString(); }//如果是Item返回
            else
            {
                Dictionary<string, object> tmpssDictionary = (Dictionary<string, object>)(item);
                foreach (var tmpitem in tmpssDictionary) { if (tmpitem.Key.ToString() == "SN") { retNumber = tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } }
                foreach (var tmpitem in tmpssDictionary) { if (tmpitem.Key.ToString() == "LUCKY") { if (retNumber == null || retNumber.Length == 0) { retNumber = tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } else { retNumber += ";" + tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } } }
                foreach (var tmpitem in tmpssDictionary) { if (tmpitem.Key.ToString() != "SN" && tmpitem.Key.ToString() != "LUCKY" && tmpitem.Key.ToString() != "shoporder") { if (retNumber == null || retNumber.Length == 0) { retNumber = tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } else { retNumber += ";" + tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } } }

            }
            return retNumber;
        }
        /// <summary>
        /// Like getCreate_Number with blnISGet set, but always posts GetNumberBySfc and also sends
        /// a NUMBER field; MESSAGE is flattened into retNumber the same way.
        /// </summary>
        public bool GetNumberBySfc(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, string parstrNumberStore, string parstrNumber, string parstrModel, int iOneCount, string parstrShoporder, string parstrProjectID, string parstrProductID, string var, ref string retNumber)
        {
            string tmpstrPASS = null;
            retNumber = null;
            try
            {
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("NUMBER_STORE", parstrNumberStore);
                send.Add("NUMBER", parstrNumber);				
                send.Add("MODEL", parstrModel);
                send.Add("SFC", parstrSFC);
                send.Add("SHOPORDER", parstrShoporder);
                send.Add("PROJECT_ID", parstrProjectID);
                send.Add("PRODUCT_ID", parstrProductID);
                if (!string.IsNullOrEmpty(var))
                {
                    send.Add("VAR", var);
                }            

                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = null;
                recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "GetNumberBySfc", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { retNumber = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") { tmpstrPASS = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "MESSAGE") {
                        // MESSAGE here must be a plain value or an object; a list throws on the
                        // dictionary cast below and is reported through the catch.
                        if (retitem.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue") { retNumber = retitem.Value.ToString(); }//如果是Item返回
                            else
                            {
                                Dictionary<string, object> tmpssDictionary = (Dictionary<string, object>)(retitem.Value);
                                foreach (var tmpitem in tmpssDictionary) { if (tmpitem.Key.ToString() == "SN") { retNumber = tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } }
                                foreach (var tmpitem in tmpssDictionary) { if (tmpitem.Key.ToString() == "LUCKY") { if (retNumber == null || retNumber.Length == 0) { retNumber = tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } else { retNumber += ";" + tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } } }
                                foreach (var tmpitem in tmpssDictionary) { if (tmpitem.Key.ToString() != "SN" && tmpitem.Key.ToString() != "LUCKY" && tmpitem.Key.ToString() != "shoporder") { if (retNumber == null || retNumber.Length == 0) { retNumber = tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } else { retNumber += ";" + tmpitem.Key.ToString() + ":" + tmpitem.Value.ToString(); } } }

                            }
                        }
                }

                if (tmpstrPASS != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                retNumber = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Posts CheckSfcKey for an SFC. On a non-PASS result the message is also copied into
        /// parrefGetCustomNameValue, so that output is written only on failure and keeps the
        /// caller's value on success.
        /// </summary>
        public bool CheckSFCBindKeyMaterial(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, ref string parrefGetCustomNameValue, ref string parrefstrMessage)
        {
            string tmpstrPASS = null;
            try
            {
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("SFC", parstrSFC);

                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckSfcKey", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { parrefstrMessage = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") { tmpstrPASS = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "MESSAGE") { parrefstrMessage = retitem.Value.ToString(); }
                }

                if (tmpstrPASS != "PASS")
                {
                    // If the reply had no MESSAGE, this copies the caller's original
                    // parrefstrMessage.
                    parrefGetCustomNameValue = parrefstrMessage;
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

        /// <summary>
        /// Records a first print for the SFC with NoFirstPrint; the station ID is sent as TITLE and
        /// the SFC as NO_NUMBER.
        /// </summary>
        public bool SFCFirstPrintRecord(string parstrURL, string parstrLoginID, string parstrClientID, string stationID, string parstrSFC, ref string parrefstrMessage)
        {
            string tmpstrPASS = null;
            try
            {
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("TITLE", stationID);
                send.Add("NO_NUMBER", parstrSFC);

                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "NoFirstPrint", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { parrefstrMessage = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") { tmpstrPASS = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "MESSAGE") { parrefstrMessage = retitem.Value.ToString(); }
                }

                if (tmpstrPASS != "PASS")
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

        /// <summary>
        /// Same request shape as SFCFirstPrintRecord, posted as NoRepeatPrint; only the operation
        /// name differs.
        /// </summary>
        public bool SFCRepeatPrintRecord(string parstrURL, string parstrLoginID, string parstrClientID, string stationID, string parstrSFC, ref string parrefstrMessage)
        {
            string tmpstrPASS = null;
            try
            {
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("TITLE", stationID);
                send.Add("NO_NUMBER", parstrSFC);

                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "NoRepeatPrint", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { parrefstrMessage = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") { tmpstrPASS = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "MESSAGE") { parrefstrMessage = retitem.Value.ToString(); }
                }

                if (tmpstrPASS != "PASS")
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
		
		/// <summary>
		/// Posts NoPrintCount with the same TITLE and NO_NUMBER body and returns the server's COUNT
		/// as text in strReturnCount, without parsing it as a number.
		/// </summary>
		public bool NoPrintCount(string parstrURL, string parstrLoginID, string parstrClientID, string stationID, string parstrSFC,ref string strReturnCount,ref string parrefstrMessage)
        {
            string tmpstrPASS = null;
            try
            {
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("TITLE", stationID);
                send.Add("NO_NUMBER", parstrSFC);

                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "NoPrintCount", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { parrefstrMessage = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") { tmpstrPASS = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "MESSAGE") { parrefstrMessage = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "COUNT") { strReturnCount = retitem.Value.ToString(); }
                }

                // strReturnCount is set whenever COUNT is present, even when RESULT is not PASS,
                // and keeps the caller's value if COUNT is absent.
                if (tmpstrPASS != "PASS")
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
		

        /// <summary>
        /// Validates the hash data for an SFC. An empty INFOS list means no check is needed, and
        /// the method returns true when RESULT is "PASS".
        /// </summary>
        public bool GetHashCodeBySFC(string parstrURL, string parstrLoginID, string parstrClientID, string sfc, ref string parrefstrMessage)
        {
            try
            {
                string tmpstrPASS = null;
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("SFC", sfc);
                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcNumberInfo", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { parrefstrMessage = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") { tmpstrPASS = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "MESSAGE") { parrefstrMessage = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "INFOS")
                    {
                        // The method can return from inside this block, so RESULT is read here
                        // first, wherever it comes in the reply.
                        if (recvDictionary.ContainsKey("RESULT")) { tmpstrPASS = recvDictionary["RESULT"].ToString(); }
                        // A non-empty INFOS is scanned for the first entry holding a remark key,
                        // which decides the result. An empty list goes to the else branch, whose
                        // notice replaces any MESSAGE read earlier.
                        if (((List<object>)(retitem.Value)).Count != 0)
                        {

                            List<object> tmplist = (List<object>)(retitem.Value);
                            foreach (object tmpobject in tmplist)
                            {
                                Dictionary<string, object> tmpssDictionary = (Dictionary<string, object>)(tmpobject);
                                // An empty entry stops the scan; the call then falls through to
                                // the RESULT check after the outer loop.
                                if (tmpssDictionary.Count == 0) { break; }
                                foreach (var tmpitem in tmpssDictionary)
                                {
                                    // customStatus overwrites the server's MESSAGE, and it reaches
                                    // the message only when it comes before remark in the entry,
                                    // since remark returns from the method.
                                    if(tmpitem.Key == "customStatus") { parrefstrMessage = "DPK状态:" + tmpitem.Value.ToString(); }
                                    if (tmpitem.Key == "remark") {
                                        // The first remark found decides the outcome. The text
                                        // "null" or a blank value gives false; a trimmed length of
                                        // exactly 128 or 4000 gives true only with RESULT PASS and
                                        // appends the untrimmed value; any other length gives
                                        // false with the measured length. Example: a 100-character
                                        // remark fails and the message reports length 100.
                                        if (tmpitem.Value.ToString() == "null") { parrefstrMessage = parrefstrMessage + "   SFC:" + sfc + " 没有HASH值信息"; return false ; }
                                        else if (tmpitem.Value.ToString().Trim() == "") { parrefstrMessage = parrefstrMessage + "   SFC:" + sfc + " 没有HASH值信息"; return false; }
                                        else if (tmpitem.Value.ToString().Trim().Length == 128 || tmpitem.Value.ToString().Trim().Length == 4000) { parrefstrMessage = parrefstrMessage + "   HASH值:" + tmpitem.Value.ToString(); return tmpstrPASS == "PASS"; }
                                        else { parrefstrMessage = parrefstrMessage + "   SFC:" + sfc + " HASH值长度为" + tmpitem.Value.ToString().Trim().Length.ToString()+ "，不符合128位和4000位标准"; return false; }
                                    }
                                }
                            }

                        }
                        else { if (tmpstrPASS != "PASS") { return false; } parrefstrMessage = "SFC:"+ sfc+ " 不需要检验HASH值,跳过校验HASH值..."; return true; }
                        
                    }
                }
                // Reached when INFOS is absent, or when no scanned entry holds a remark.
                if (tmpstrPASS != "PASS")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }
        /// <summary>
        /// Same request and flow as GetHashCodeBySFC, except that only a trimmed remark length of
        /// 4000 is accepted, so a 128-character value fails here.
        /// </summary>
        public bool GetHashCodeBySFC_TSH(string parstrURL, string parstrLoginID, string parstrClientID, string sfc, ref string parrefstrMessage)
        {
            try
            {
                string tmpstrPASS = null;
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("SFC", sfc);
                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcNumberInfo", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { parrefstrMessage = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") { tmpstrPASS = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "MESSAGE") { parrefstrMessage = retitem.Value.ToString(); }
                    else if (retitem.Key.ToString() == "INFOS")
                    {
                        // The same early RESULT read as in GetHashCodeBySFC; without it, a reply
                        // listing INFOS before RESULT would fail even with a valid hash.
                        if (recvDictionary.ContainsKey("RESULT")) { tmpstrPASS = recvDictionary["RESULT"].ToString(); }
                        if (((List<object>)(retitem.Value)).Count != 0)
                        {

                            List<object> tmplist = (List<object>)(retitem.Value);
                            foreach (object tmpobject in tmplist)
                            {
                                Dictionary<string, object> tmpssDictionary = (Dictionary<string, object>)(tmpobject);
                                if (tmpssDictionary.Count == 0) { break; }
                                foreach (var tmpitem in tmpssDictionary)
                                {
                                    if (tmpitem.Key == "customStatus") { parrefstrMessage = "DPK状态:" + tmpitem.Value.ToString(); }
                                    if (tmpitem.Key == "remark") {
                                        if (tmpitem.Value.ToString() == "null") { parrefstrMessage = parrefstrMessage + "   SFC:" + sfc + " 没有HASH值信息"; return false; }
                                        else if (tmpitem.Value.ToString().Trim() == "") { parrefstrMessage = parrefstrMessage + "   SFC:" + sfc + " 没有HASH值信息"; return false; }
                                        else if (tmpitem.Value.ToString().Trim().Length == 4000) { parrefstrMessage = parrefstrMessage + "   HASH值:" + tmpitem.Value.ToString(); return tmpstrPASS == "PASS"; }
                                        else { parrefstrMessage = parrefstrMessage + "   SFC:" + sfc + " HASH值长度为" + tmpitem.Value.ToString().Trim().Length.ToString() + "，不符合4000位标准"; return false; }
                                    }
                                }
                            }

                        }
                        else { if (tmpstrPASS != "PASS") { return false; } parrefstrMessage = "SFC:" + sfc + " 不需要检验HASH值,跳过校验HASH值..."; return true; }
                    }
                }
                if (tmpstrPASS != "PASS")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Posts GetContainerContext for a container number and collects the SFCs found under
        /// CONTAINER, CHILDS and each child's SFCS into parrefGetSFCList, joined by "|". Entries
        /// are appended to what the caller passed, so pass null for a fresh list; the list is
        /// filled even when RESULT is not PASS.
        /// </summary>
        public bool GetContainerContext(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo,ref string parrefGetSFCList, ref string parrefstrMessage)
        {
            try
            {
                string tmpstrPASS = null;
                Dictionary<string, object> send = new Dictionary<string, object>();
                send.Add("LOGIN_ID", parstrLoginID);
                send.Add("CLIENT_ID", parstrClientID);
                send.Add("CT_NO", parstrContainerNo);

                string sendstring = jsonpostsendreceive.JSON_ObjectString(send);
                string recvstring = jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerContext", sendstring);
                object retstring = jsonpostsendreceive.JSON_StringObject(recvstring);
                if (retstring == null) { parrefstrMessage = recvstring; return false; }

                Dictionary<string, object> recvDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)(retstring));
                foreach (var retitem in recvDictionary)
                {
                    if (retitem.Key.ToString() == "RESULT") {
                        tmpstrPASS = retitem.Value.ToString();
                    }
                    else if (retitem.Key.ToString() == "MESSAGE") {
                        parrefstrMessage = retitem.Value.ToString();
                    }
                    else if (retitem.Key.ToString() == "CONTAINER") {
						// A plain CONTAINER value is taken as text and replaces parrefstrMessage,
						// so the final message comes from whichever of MESSAGE and CONTAINER the
						// reply lists last.
						if (retitem.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
						{
							parrefstrMessage = retitem.Value.ToString();
						}
						else
						{
							Dictionary<string, object> ctDictionary = (Dictionary<string, object>)(retitem.Value);
							foreach (var ctitem in ctDictionary)
							{
								// Only CHILDS is read from the container object; its other fields
								// are skipped.
								if (ctitem.Key == "CHILDS")
								{
									List<object> childslist = (List<object>)ctitem.Value;
									// An empty CHILDS list breaks out of the loop over the
									// container's fields, not just out of this list.
									if (childslist.Count == 0) { break; }
									foreach (object childsobject in childslist)
									{
										Dictionary<string, object> tmpssDictionary = (Dictionary<string, object>)(childsobject);
										// An empty child object stops reading the remaining
										// children.
										if (tmpssDictionary.Count == 0) { break; }
										foreach (var tmpitem in tmpssDictionary) {
											if (tmpitem.Key == "SFCS")
											{
												List<object> sfcslist = (List<object>)tmpitem.Value;
												foreach (object sfcsitem in sfcslist) {
													// Example: starting from null, children with SFCS
													// [A, B] and [C] give A|B|C.
													if (parrefGetSFCList == null) { parrefGetSFCList = sfcsitem.ToString(); } else { parrefGetSFCList = parrefGetSFCList + "|" + sfcsitem.ToString(); }
												}
												
											}
										}
									}


								}
							}
						
						}
                        
                        
                        
                    }
                }
                // A reply without RESULT fails here even if SFCs were collected.
                if (tmpstrPASS != "PASS")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }
	}
}
