/*
 * Sends container, SFC and EDI requests to a remote JSON service and reports each result as a
 * boolean with ref outputs. Each method puts LOGIN_ID, CLIENT_ID and its own fields into a
 * Dictionary and serializes it with JSON_ObjectString. It posts that to parstrURL under a named
 * operation with JSON_PostData, parses the reply with JSON_StringObject and flattens it with
 * JSON_toDictionary. The reply's RESULT field decides the return value: true requires "PASS",
 * checked case-insensitively only where ToUpper is used. MESSAGE and any data fields are copied
 * into ref parameters. Most methods use the class's jsonpostsendreceive field, while the pallet,
 * ContainerOut and parent-type methods create a new JSONPostSendReceiveClass for each call.
 */
using JSONPostSendReceive_NameSpace;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// Asks the GetContainerType operation for a container's type and reports its pack level in
        /// parrefstrMessage. That parameter ends up holding the server MESSAGE, a scalar CT_TYPE,
        /// or the packLvevel field of an object CT_TYPE, whichever is written last while iterating
        /// the reply. Example: RESULT "FAIL" with CODE "E01" returns false with
        /// parrefstrContainerSN "0"; RESULT "FAIL" with no CODE returns false with
        /// parrefstrContainerSN "1".
        /// </summary>
        public bool GetContainerpackLvevelAndCheckSn(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrContainer,
          ref string parrefstrContainerSN,
          ref string parrefstrMessage)
        {
            try
            {
                string str1 = (string)null;
                // "-1" stands for "no CODE field arrived"; the check after the loop uses it to
                // tell a coded failure from an uncoded one, so a server CODE of exactly "-1" looks
                // the same as none.
                string str2 = "-1";
                // Assigned before anything can throw, so every return path, the catch included,
                // leaves a defined SN; only the coded-failure branch below lowers it to "0".
                parrefstrContainerSN = "1";
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary.Add("CLIENT_ID", (object)parstrClientID);
                dictionary.Add("CT_NO", (object)parstrContainer);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary);
                // The second argument names the server operation; the body is the serialized
                // login, client and container fields.
                string str3 = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerType", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(str3);
                // A null parse result means the reply could not be read as JSON, so the raw reply
                // text is handed back as the message instead.
                if (obj == null)
                {
                    parrefstrMessage = str3;
                    return false;
                }
                // Keys are matched by exact, case-sensitive text and unknown keys are ignored.
                // MESSAGE and CT_TYPE both write parrefstrMessage, so the one enumerated later
                // wins.
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str1 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "CODE")
                        str2 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "CT_TYPE")
                    {
                        // A scalar CT_TYPE is used as the message directly; any other value is
                        // cast to Dictionary<string, object>, and a value of another type, such as
                        // a list, throws InvalidCastException, which the catch turns into a false
                        // return.
                        if (keyValuePair.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = keyValuePair.Value.ToString();
                        }
                        else
                        {
                            foreach (KeyValuePair<string, object> keyValuePair2 in (Dictionary<string, object>)keyValuePair.Value)
                            {
                                if (keyValuePair2.Key == "packLvevel")
                                    parrefstrMessage = keyValuePair2.Value.ToString();
                            }
                        }
                    }
                }
                // RESULT must equal "PASS" exactly; a reply without RESULT leaves str1 null and
                // also fails here.
                if (str1 != "PASS")
                {
                    if (str2 != "-1")
                        parrefstrContainerSN = "0";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The " catch" suffix lets callers tell exception text from a server MESSAGE; SN
                // is still "1" on this path.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Reads a container's key list through the same GetContainerKeys operation as the methods
        /// further down and picks out its weight entry. When an item's name is WEIGHT or CTN_WEIGHT
        /// both weight outputs are set, so if both names appear the later item wins. If no item
        /// matches, the outputs keep the caller's values.
        /// </summary>
        public bool GetContainerWeight(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrContainerNo,
          ref string parrefstrWeightname,
          ref string parrefstrWeight,
          ref string parrefstrMessage)
        {
            try
            {
                // Holds the RESULT text; it stays null when the reply has no RESULT, which fails
                // the PASS test below.
                string str1 = (string)null;
                Dictionary<string, object> dictionary1 = new Dictionary<string, object>();
                dictionary1.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary1.Add("CLIENT_ID", (object)parstrClientID);
                dictionary1.Add("CT_NO", (object)parstrContainerNo);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary1);
                string str2 = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerKeys", postdata);
                object obj1 = this.jsonpostsendreceive.JSON_StringObject(str2);
                if (obj1 == null)
                {
                    parrefstrMessage = str2;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj1))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str1 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "KEYS")
                    {
                        // A scalar KEYS value is treated as a message; otherwise KEYS must be a
                        // list of objects.
                        if (keyValuePair.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = keyValuePair.Value.ToString();
                        }
                        else
                        {
                            // Each item is cast to Dictionary<string, object>; an item without a
                            // "name" or "value" field throws KeyNotFoundException, which the catch
                            // handles.
                            foreach (object obj2 in (List<object>)keyValuePair.Value)
                            {
                                Dictionary<string, object> dictionary2 = (Dictionary<string, object>)obj2;
                                if (dictionary2["name"].ToString() == "WEIGHT" || dictionary2["name"].ToString() == "CTN_WEIGHT")
                                {
                                    parrefstrWeightname = dictionary2["name"].ToString();
                                    parrefstrWeight = dictionary2["value"].ToString();
                                }
                            }
                        }
                    }
                }
                // Success depends only on RESULT, so a PASS with no weight entry still returns
                // true with the weight outputs unchanged.
                if (str1 != "PASS")
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                // Weight outputs assigned before the exception are left in place, so their values
                // mean nothing when false is returned.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Posts a CloseContainer request and reads back only RESULT and MESSAGE. NEED_SERIALIZE is
        /// sent as "0" when the caller passes null or an empty string; any other text is sent
        /// unchanged.
        /// </summary>
        public bool CloseContainer(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrContainerNo,
          string parstrNeedSerialize,
          ref string parrefstrMessage)
        {
            try
            {
                string str1 = (string)null;
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary.Add("CLIENT_ID", (object)parstrClientID);
                dictionary.Add("CT_NO", (object)parstrContainerNo);
                // Null and empty are treated alike; a whitespace-only string is not empty and is
                // sent as-is.
                if (parstrNeedSerialize == null || parstrNeedSerialize.Length == 0)
                    dictionary.Add("NEED_SERIALIZE", (object)"0");
                else
                    dictionary.Add("NEED_SERIALIZE", (object)parstrNeedSerialize);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary);
                string str2 = this.jsonpostsendreceive.JSON_PostData(parstrURL, "CloseContainer", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(str2);
                if (obj == null)
                {
                    parrefstrMessage = str2;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str1 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                }
                // On failure parrefstrMessage holds the server MESSAGE if one arrived, otherwise
                // whatever the caller passed in.
                if (str1 != "PASS")
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Looks up the container holding an SFC via GetContainerBySfc, returning the container
        /// number in parrefstrMessage. The number is either a scalar CONTAINER or the ctNo field of
        /// an object CONTAINER, unless a MESSAGE enumerated later overwrites it. Only a true return
        /// shows the message came from a passing reply.
        /// </summary>
        public bool GetContainerBySFC(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrSFC,
          ref string parrefstrMessage)
        {
            try
            {
                string str1 = (string)null;
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary.Add("CLIENT_ID", (object)parstrClientID);
                dictionary.Add("SFC", (object)parstrSFC);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary);
                string str2 = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerBySfc", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(str2);
                if (obj == null)
                {
                    parrefstrMessage = str2;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str1 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "CONTAINER")
                    {
                        // Scalar CONTAINER values are copied as-is; object values are scanned only
                        // for the ctNo field.
                        if (keyValuePair.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = keyValuePair.Value.ToString();
                        }
                        else
                        {
                            foreach (KeyValuePair<string, object> keyValuePair2 in (Dictionary<string, object>)keyValuePair.Value)
                            {
                                if (keyValuePair2.Key.ToString() == "ctNo")
                                    parrefstrMessage = keyValuePair2.Value.ToString();
                            }
                        }
                    }
                }
                if (str1 != "PASS")
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Runs the ProStockCheck operation, sending the container under the CONTAINER key rather
        /// than CT_NO. Example: PASS with DATA {proNo:""} returns true. PASS with DATA {proNo:"P1"}
        /// returns false. FAIL returns false whatever DATA holds.
        /// </summary>
        public bool IsContainerStock(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrContainerNo,
          ref string parrefstrMessage)
        {
            try
            {
                string str1 = (string)null;
                // Holds the proNo text taken from DATA; staying null means no DATA or no proNo
                // arrived, which counts as no entry.
                string str2 = (string)null;
                Dictionary<string, object> dictionary1 = new Dictionary<string, object>();
                dictionary1.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary1.Add("CLIENT_ID", (object)parstrClientID);
                dictionary1.Add("CONTAINER", (object)parstrContainerNo);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary1);
                string str3 = this.jsonpostsendreceive.JSON_PostData(parstrURL, "ProStockCheck", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(str3);
                if (obj == null)
                {
                    parrefstrMessage = str3;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str1 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "DATA")
                    {
                        // A scalar DATA value is taken as the proNo text itself; an object DATA
                        // contributes only its proNo field.
                        if (keyValuePair.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            str2 = keyValuePair.Value.ToString();
                        }
                        else
                        {
                            foreach (KeyValuePair<string, object> keyValuePair2 in (Dictionary<string, object>)keyValuePair.Value)
                            {
                                if (keyValuePair2.Key.ToString() == "proNo")
                                    str2 = keyValuePair2.Value.ToString();
                            }
                        }
                    }
                }
                // A failing RESULT returns false before proNo is looked at, so false alone does
                // not say which case occurred; parrefstrMessage carries the server MESSAGE either
                // way.
                if (str1 != "PASS")
                    return false;
                // True only when the proNo text is null or empty.
                if (str2 == null || str2.Length == 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Asks MstCreateEdiPallet to create a pallet for a container type, shop order and station.
        /// On PASS, parrefstrMessage becomes the DATA rows flattened to text; on failure it becomes
        /// the server MESSAGE.
        /// </summary>
        public bool MstCreateEdiPallet(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrCtTypeID,
          string parstrShoporer,
          string parstrStationID,
          ref string parrefstrMessage)
        {
            string str1 = "";
            string str2 = "";
            string str3 = "";
            // The request, post and parse all run before the try block, so exceptions thrown by
            // them reach the caller instead of becoming a false return.
            JSONPostSendReceiveClass jsonpostSendReceive = new JSONPostSendReceiveClass();
            Dictionary<string, object> dictionary1 = new Dictionary<string, object>();
            dictionary1.Add("LOGIN_ID", (object)parstrLoginID);
            dictionary1.Add("CLIENT_ID", (object)parstrClientID);
            dictionary1.Add("CTTYPEID", (object)parstrCtTypeID);
            dictionary1.Add("SHOPORDER", (object)parstrShoporer);
            dictionary1.Add("STATION_ID", (object)parstrStationID);
            string postdata = jsonpostSendReceive.JSON_ObjectString((object)dictionary1);
            string paraReceivedataString = jsonpostSendReceive.JSON_PostData(parstrURL, "MstCreateEdiPallet", postdata);
            object obj = jsonpostSendReceive.JSON_StringObject(paraReceivedataString);
            // dictionary1 is reused to hold the parsed reply, replacing the request fields it held
            // before.
            dictionary1 = jsonpostSendReceive.JSON_toDictionary((JObject)obj);
            try
            {
                foreach (KeyValuePair<string, object> keyValuePair1 in dictionary1)
                {
                    if (keyValuePair1.Key.ToString() == "RESULT")
                        str1 = keyValuePair1.Value.ToString();
                    else if (keyValuePair1.Key.ToString() == "MESSAGE")
                        str2 = keyValuePair1.Value.ToString();
                    else if (keyValuePair1.Key.ToString() == "DATA")
                    {
                        // DATA must be a list of objects. Each row becomes its pairs as
                        // "key:value," followed by ";". Example: rows {A:1,B:2} and {C:3} give
                        // "A:1,B:2,;C:3,;".
                        foreach (object obj1 in (List<object>)keyValuePair1.Value)
                        {
                            Dictionary<string, object> dictionary2 = (Dictionary<string, object>)obj1;
                            // An empty row ends the scan, so rows after it are left out of the
                            // result.
                            if (dictionary2.Count == 0)
                                break;
                            string str4 = "";
                            foreach (KeyValuePair<string, object> keyValuePair2 in dictionary2)
                                str4 = str4 + keyValuePair2.Key.ToString() + ":" + keyValuePair2.Value.ToString() + ",";
                            str3 = str3 + str4 + ";";
                        }
                    }
                }
                // ToUpper makes the RESULT check case-insensitive, using the current culture; str1
                // starts as "" so a missing RESULT also fails without throwing.
                if (str1.ToUpper() != "PASS")
                {
                    parrefstrMessage = str2;
                    return false;
                }
                // The flattened rows replace the message only on success; a PASS with no DATA
                // leaves an empty string.
                parrefstrMessage = str3;
            }
            catch (Exception ex)
            {
                // No " catch" suffix is added here, so exception text reads like a server message.
                parrefstrMessage = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Posts a ContainerOut request to take a list of SFCs out of container parstrCtNo. The
        /// SFCs travel as one bracketed string in the SFC field rather than as a JSON array, and
        /// only RESULT and MESSAGE are read back.
        /// </summary>
        public bool ContainerOut(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrCtNo,
          List<string> parstrSfcList,
          ref string parrefstrMessage)
        {
            string str1 = "";
            string str2 = "";
            // A null or empty list returns false with a fixed message before any request is built.
            if (parstrSfcList == null || parstrSfcList.Count <= 0)
            {
                parrefstrMessage = "SFC列表为空";
                return false;
            }
            // Each SFC is appended followed by a comma inside brackets; example: {"S1","S2"}
            // becomes "[S1,S2,]".
            string str3 = "[";
            foreach (string str4 in parstrSfcList)
                str3 = str3 + str4 + ",";
            string str5 = str3 + "]";
            JSONPostSendReceiveClass jsonpostSendReceive = new JSONPostSendReceiveClass();
            Dictionary<string, object> dictionary1 = new Dictionary<string, object>();
            dictionary1.Add("LOGIN_ID", (object)parstrLoginID);
            dictionary1.Add("CLIENT_ID", (object)parstrClientID);
            dictionary1.Add("CT_NO", (object)parstrCtNo);
            dictionary1.Add("SFC", (object)str5);
            string postdata = jsonpostSendReceive.JSON_ObjectString((object)dictionary1);
            // As in the pallet methods, posting and parsing happen outside the try, so their
            // exceptions go to the caller.
            string paraReceivedataString = jsonpostSendReceive.JSON_PostData(parstrURL, "ContainerOut", postdata);
            object obj = jsonpostSendReceive.JSON_StringObject(paraReceivedataString);
            dictionary1 = jsonpostSendReceive.JSON_toDictionary((JObject)obj);
            try
            {
                foreach (KeyValuePair<string, object> keyValuePair in dictionary1)
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str1 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        str2 = keyValuePair.Value.ToString();
                }
                // RESULT is compared case-insensitively; on success parrefstrMessage keeps the
                // caller's value, because only failures set it.
                if (str1.ToUpper() != "PASS")
                {
                    parrefstrMessage = str2;
                    return false;
                }
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks GetParentCtTypeByCtTypeId for the parent container type of a type within a project.
        /// DATA must hold exactly one row, which is returned in strMessage as "key|value;" pairs.
        /// Example: {ID:7,NAME:BOX} gives "ID|7;NAME|BOX;".
        /// </summary>
        public bool GetParentCtTypeByCtTypeId(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrCtTypeID,
          string parstrProjectID,
          ref string strMessage)
        {
            // Request and parse run before the try, so exceptions from them are not caught here.
            JSONPostSendReceiveClass jsonpostSendReceive = new JSONPostSendReceiveClass();
            Dictionary<string, object> dictionary1 = new Dictionary<string, object>();
            dictionary1.Add("LOGIN_ID", (object)parstrLoginID);
            dictionary1.Add("CLIENT_ID", (object)parstrClientID);
            dictionary1.Add("CTTYPEID", (object)parstrCtTypeID);
            dictionary1.Add("PROJECT_ID", (object)parstrProjectID);
            string postdata = jsonpostSendReceive.JSON_ObjectString((object)dictionary1);
            string paraReceivedataString = jsonpostSendReceive.JSON_PostData(parstrURL, "GetParentCtTypeByCtTypeId", postdata);
            object obj = jsonpostSendReceive.JSON_StringObject(paraReceivedataString);
            dictionary1 = jsonpostSendReceive.JSON_toDictionary((JObject)obj);
            string strResult = "";
            string str1 = "";
            try
            {
                foreach (KeyValuePair<string, object> keyValuePair1 in dictionary1)
                {
                    if (keyValuePair1.Key.ToString() == "RESULT")
                        strResult = keyValuePair1.Value.ToString();
                    else if (keyValuePair1.Key.ToString() == "MESSAGE")
                        strMessage = keyValuePair1.Value.ToString();
                    else if (keyValuePair1.Key.ToString() == "DATA")
                    {
                        // DATA is cast to a list, so a scalar or object DATA throws
                        // InvalidCastException and ends in the catch.
                        List<object> objectList = (List<object>)keyValuePair1.Value;
                        // No rows or several rows return false at once with a fixed message. The
                        // return happens inside the loop, so RESULT and any MESSAGE enumerated
                        // after DATA are never read.
                        if (objectList.Count <= 0)
                        {
                            strMessage = "没有找到上一级容器";
                            return false;
                        }
                        if (objectList.Count > 1)
                        {
                            strMessage = "找到多个上一级容器";
                            return false;
                        }
                        Dictionary<string, object> dictionary2 = (Dictionary<string, object>)objectList[0];
                        foreach (KeyValuePair<string, object> keyValuePair2 in dictionary2)
                            str1 = str1 + keyValuePair2.Key.ToString() + "|" + keyValuePair2.Value.ToString() + ";";
                    }
                }
                // On failure strMessage keeps the server MESSAGE if one arrived, and the formatted
                // row is discarded.
                if (strResult.ToUpper() != "PASS")
                    return false;
                strMessage = str1;
            }
            catch (Exception ex)
            {
                // The exception text is written to the console and also returned with an "error:"
                // prefix.
                Console.WriteLine("error:" + ex.Message);
                strMessage = "error:" + ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the SFC that replaced an old one through the FindNewSfcByo operation. NEWSFC may
        /// be a scalar, copied to parrefNewSFC directly, or an object whose newSfc field is used.
        /// If neither appears, parrefNewSFC keeps the caller's value. A true return therefore does
        /// not by itself show that parrefNewSFC was changed.
        /// </summary>
        public bool GetNewSfcByOldSFC(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrOldSFCNo,
          ref string parrefNewSFC,
          ref string parrefstrMessage)
        {
            try
            {
                string str1 = (string)null;
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary.Add("CLIENT_ID", (object)parstrClientID);
                dictionary.Add("OLDSFC", (object)parstrOldSFCNo);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary);
                string str2 = this.jsonpostsendreceive.JSON_PostData(parstrURL, "FindNewSfcByo", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(str2);
                if (obj == null)
                {
                    parrefstrMessage = str2;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str1 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "NEWSFC")
                    {
                        // Unlike the other methods, a scalar here is taken as the data value, not
                        // as a message.
                        if (keyValuePair.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefNewSFC = keyValuePair.Value.ToString();
                        }
                        else
                        {
                            foreach (KeyValuePair<string, object> keyValuePair2 in (Dictionary<string, object>)keyValuePair.Value)
                            {
                                if (keyValuePair2.Key.ToString() == "newSfc")
                                    parrefNewSFC = keyValuePair2.Value.ToString();
                            }
                        }
                    }
                }
                // Only an exact "PASS" succeeds; parrefstrMessage then holds the server MESSAGE,
                // not the new SFC.
                if (str1 != "PASS")
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Reads all keys of a container and returns them in parrefstrMessage as "name|value;"
        /// pairs. Example: KEYS [{name:WEIGHT,value:12},{name:LEN,value:3}] gives
        /// "WEIGHT|12;LEN|3;". Failures report the server MESSAGE or a scalar KEYS instead.
        /// </summary>
        public bool GetContainerKeys(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrContainerNo,
          ref string parrefstrMessage)
        {
            try
            {
                // Starts as "" so a PASS without KEYS returns true with an empty message.
                string str1 = "";
                string str2 = (string)null;
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary.Add("CLIENT_ID", (object)parstrClientID);
                dictionary.Add("CT_NO", (object)parstrContainerNo);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary);
                string str3 = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerKeys", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(str3);
                if (obj == null)
                {
                    parrefstrMessage = str3;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str2 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "KEYS")
                    {
                        if (keyValuePair.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = keyValuePair.Value.ToString();
                        }
                        else
                        {
                            foreach (object obj1 in (List<object>)keyValuePair.Value)
                            {
                                Dictionary<string, object> dictionary1 = (Dictionary<string, object>)obj1;
                                // The name is joined by string concatenation, where a null becomes
                                // empty text, while the value goes through ToString and throws on
                                // null; a missing field throws KeyNotFoundException.
                                str1 = str1 + dictionary1["name"] + "|" + dictionary1["value"].ToString() + ";";
                            }
                        }
                    }
                }
                if (str2 != "PASS")
                    return false;
                // The pairs overwrite the message only after RESULT passes.
                parrefstrMessage = str1;
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Overload of GetContainerKeys that returns the keys as a name-to-value dictionary instead
        /// of one string, trimming both names and values before storing them.
        /// </summary>
        public bool GetContainerKeys(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrContainerNo,
          ref Dictionary<string, string> dictMsg,
          ref string parrefstrMessage)
        {
            try
            {
                string str = (string)null;
                // dictMsg is replaced before the request, so the caller's old contents are dropped
                // even when the call fails, and a failure during the loop leaves the keys added so
                // far.
                dictMsg = new Dictionary<string, string>();
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary.Add("CLIENT_ID", (object)parstrClientID);
                dictionary.Add("CT_NO", (object)parstrContainerNo);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary);
                string paraReceivedataString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerKeys", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(paraReceivedataString);
                if (obj == null)
                {
                    // The raw reply goes back as the message when it cannot be parsed, with
                    // dictMsg empty.
                    parrefstrMessage = paraReceivedataString;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "KEYS")
                    {
                        if (keyValuePair.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = keyValuePair.Value.ToString();
                        }
                        else
                        {
                            foreach (object obj1 in (List<object>)keyValuePair.Value)
                            {
                                Dictionary<string, object> dictionary1 = (Dictionary<string, object>)obj1;
                                // Dictionary.Add throws ArgumentException on a repeated trimmed
                                // name, such as "WEIGHT" and "WEIGHT ", which the catch turns into
                                // a false return with a partly filled dictMsg.
                                dictMsg.Add(dictionary1["name"].ToString().Trim(), dictionary1["value"].ToString().Trim());
                            }
                        }
                    }
                }
                if (str != "PASS")
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Queries one column of an EDI table through getEDIValue, filtered by the given
        /// conditions, and returns every value as text in listValues. The table, column and
        /// conditions are packed into a single QU_PAR string instead of separate JSON fields.
        /// </summary>
        public bool GetEDIValue(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string strTableName,
          string strColumnName,
          Dictionary<string, string> dictCondition,
          ref List<string> listValues,
          ref string parrefstrMessage)
        {
            try
            {
                string str1 = (string)null;
                // The query text is "[EDI]." + table + "." + column + "≡", followed by each
                // condition as "key=value,". Example: table T, column C and conditions {A:1,B:2}
                // give "[EDI].T.C≡A=1,B=2,".
                string str2 = "[EDI]." + strTableName + "." + strColumnName + "≡";
                // The list is reset before validation, so even a rejected call leaves the caller
                // with an empty list.
                listValues = new List<string>();
                // At least one condition is required; a null or empty dictionary returns false
                // with a fixed message and no request is sent.
                if (dictCondition == null || dictCondition.Count <= 0)
                {
                    parrefstrMessage = "查询条件不能为空";
                    return false;
                }
                foreach (KeyValuePair<string, string> keyValuePair in dictCondition)
                    str2 = str2 + keyValuePair.Key + "=" + keyValuePair.Value + ",";
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary.Add("CLIENT_ID", (object)parstrClientID);
                dictionary.Add("QU_PAR", (object)str2);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary);
                string str3 = this.jsonpostsendreceive.JSON_PostData(parstrURL, "getEDIValue", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(str3);
                if (obj == null)
                {
                    parrefstrMessage = str3;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str1 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "COLUMN_VALUES")
                    {
                        // COLUMN_VALUES must be a list. Null items are stored as the text "NULL",
                        // so the list keeps one entry per returned value in server order.
                        foreach (object obj1 in (List<object>)keyValuePair.Value)
                        {
                            if (obj1 == null)
                                listValues.Add("NULL");
                            else
                                listValues.Add(obj1.ToString());
                        }
                    }
                }
                if (str1 != "PASS")
                    return false;
                // Values are also echoed to the console, but only when RESULT passes.
                foreach (string str4 in listValues)
                    Console.WriteLine(str4);
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Asks GetSfcCountByCtNo how many SFCs a container holds; the count comes back as text in
        /// parrefstrMessage. MESSAGE and SFCCOUNT both write that parameter, so it holds whichever
        /// is enumerated last, and a true return alone does not guarantee it holds the count.
        /// </summary>
        public bool GetSfcCountByCtNo(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrCtNO,
          ref string parrefstrMessage)
        {
            try
            {
                string str = (string)null;
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary.Add("CLIENT_ID", (object)parstrClientID);
                dictionary.Add("CT_NO", (object)parstrCtNO);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary);
                string paraReceivedataString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcCountByCtNo", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(paraReceivedataString);
                if (obj == null)
                {
                    parrefstrMessage = paraReceivedataString;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "SFCCOUNT")
                        parrefstrMessage = keyValuePair.Value.ToString();
                }
                if (str != "PASS")
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Same request fields and output format as MstCreateEdiPallet, sent to the
        /// MstFAICreateEdiPallet operation. On PASS the DATA rows come back as "key:value," pairs
        /// with each row ending in ";", and an empty row stops the scan.
        /// </summary>
        public bool MstFAICreateEdiPallet(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrCtTypeID,
          string parstrShoporer,
          string parstrStationID,
          ref string parrefstrMessage)
        {
            string str1 = "";
            string str2 = "";
            string str3 = "";
            // A new helper instance is used for this call, and the post and parse run before the
            // try, so their exceptions reach the caller.
            JSONPostSendReceiveClass jsonpostSendReceive = new JSONPostSendReceiveClass();
            Dictionary<string, object> dictionary1 = new Dictionary<string, object>();
            dictionary1.Add("LOGIN_ID", (object)parstrLoginID);
            dictionary1.Add("CLIENT_ID", (object)parstrClientID);
            dictionary1.Add("CTTYPEID", (object)parstrCtTypeID);
            dictionary1.Add("SHOPORDER", (object)parstrShoporer);
            dictionary1.Add("STATION_ID", (object)parstrStationID);
            string postdata = jsonpostSendReceive.JSON_ObjectString((object)dictionary1);
            string paraReceivedataString = jsonpostSendReceive.JSON_PostData(parstrURL, "MstFAICreateEdiPallet", postdata);
            object obj = jsonpostSendReceive.JSON_StringObject(paraReceivedataString);
            dictionary1 = jsonpostSendReceive.JSON_toDictionary((JObject)obj);
            try
            {
                foreach (KeyValuePair<string, object> keyValuePair1 in dictionary1)
                {
                    if (keyValuePair1.Key.ToString() == "RESULT")
                        str1 = keyValuePair1.Value.ToString();
                    else if (keyValuePair1.Key.ToString() == "MESSAGE")
                        str2 = keyValuePair1.Value.ToString();
                    else if (keyValuePair1.Key.ToString() == "DATA")
                    {
                        foreach (object obj1 in (List<object>)keyValuePair1.Value)
                        {
                            Dictionary<string, object> dictionary2 = (Dictionary<string, object>)obj1;
                            if (dictionary2.Count == 0)
                                break;
                            string str4 = "";
                            foreach (KeyValuePair<string, object> keyValuePair2 in dictionary2)
                                str4 = str4 + keyValuePair2.Key.ToString() + ":" + keyValuePair2.Value.ToString() + ",";
                            str3 = str3 + str4 + ";";
                        }
                    }
                }
                // Case-insensitive RESULT check; on failure the server MESSAGE replaces any rows
                // gathered so far.
                if (str1.ToUpper() != "PASS")
                {
                    parrefstrMessage = str2;
                    return false;
                }
                parrefstrMessage = str3;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves an SFC to another station through ChangeSfcStation, sending the target station as
        /// NEW_STATION_ID. Only RESULT and MESSAGE are read, and on success parrefstrMessage holds
        /// the server MESSAGE if one was sent.
        /// </summary>
        public bool ChangeSFCStation(
          string parstrURL,
          string parstrLoginID,
          string parstrClientID,
          string parstrSFC,
          string parstrStationID,
          ref string parrefstrMessage)
        {
            try
            {
                string str1 = (string)null;
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("LOGIN_ID", (object)parstrLoginID);
                dictionary.Add("CLIENT_ID", (object)parstrClientID);
                dictionary.Add("SFC", (object)parstrSFC);
                dictionary.Add("NEW_STATION_ID", (object)parstrStationID);
                string postdata = this.jsonpostsendreceive.JSON_ObjectString((object)dictionary);
                string str2 = this.jsonpostsendreceive.JSON_PostData(parstrURL, "ChangeSfcStation", postdata);
                object obj = this.jsonpostsendreceive.JSON_StringObject(str2);
                if (obj == null)
                {
                    parrefstrMessage = str2;
                    return false;
                }
                foreach (KeyValuePair<string, object> keyValuePair in this.jsonpostsendreceive.JSON_toDictionary((JObject)obj))
                {
                    if (keyValuePair.Key.ToString() == "RESULT")
                        str1 = keyValuePair.Value.ToString();
                    else if (keyValuePair.Key.ToString() == "MESSAGE")
                        parrefstrMessage = keyValuePair.Value.ToString();
                }
                // RESULT must equal "PASS" exactly; a missing RESULT leaves str1 null and fails.
                if (str1 != "PASS")
                    return false;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
            // Reached only when no exception occurred and RESULT passed.
            return true;
        }
    }
}
