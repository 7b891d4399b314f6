/*
 * Wraps a set of JSON request/reply calls on a partial class. Each public method copies its
 * arguments into a Dictionary, has the jsonpostsendreceive helper serialize it and post it to the
 * given URL under a fixed operation name, then turns the reply back into a Dictionary and scans
 * its keys. RESULT alone decides the bool: only the exact text "PASS" counts as success. MESSAGE
 * and call-specific keys are copied into ref strings. Any exception is caught and turned into
 * false, with its text placed in the message or number ref string. The methods share no state with
 * each other apart from that helper field.
 */
using System;
using System.Collections.Generic;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// Posts LOGIN_ID, CLIENT_ID and SFC under "FindAccessoriesByIng" and reads RESULT, MESSAGE
        /// and SFCKEY_LIST from the reply. SFCKEY_LIST is either a plain value, copied as-is, or a
        /// list of objects that are flattened into one string. Returns true only when RESULT is
        /// "PASS". The ref strings are still filled from the reply when the result is a failure,
        /// because RESULT is tested only after every key has been read.
        /// </summary>
        public bool GetSFCUploadData_HXS(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, ref string parrefGetCustomNameValue, ref string parrefstrMessage)
        {
            // Stays null if the reply has no RESULT key, so the "PASS" test at the end fails and
            // the method returns false.
            string strResult = null;

            try
            {
                Dictionary<string, object> target = new Dictionary<string, object>();

                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("SFC", parstrSFC);

                // The Dictionary keys become the JSON property names, so their exact spelling and
                // case must match what the server expects.
                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "FindAccessoriesByIng", strPost);

                // A null parse result means the reply could not be used as JSON. In that case the
                // raw reply text is handed back as the message, so the caller sees whatever the
                // server or transport returned.
                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                // This is the only failure path that reports the raw reply instead of a MESSAGE
                // field or an exception text.
                if (retObject == null)
                {
                    parrefstrMessage = strRecv;
                    return false;
                }

                // The cast throws InvalidCastException if the parsed reply is not a JSON object,
                // for example a top-level array. That exception lands in the catch below and the
                // method returns false. Nested values are then read as List<object> or
                // Dictionary<string, object>, as the casts further down assume.
                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                // Keys are compared with ==, which is case-sensitive. A key sent as "result" or
                // "Message" is ignored, and RESULT would then stay null.
                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "SFCKEY_LIST")
                    {
                        // The scalar and array cases are told apart by comparing the runtime type
                        // name as text. A single JSON value lands here as a JValue and is copied
                        // unchanged, replacing any earlier content.
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefGetCustomNameValue = item.Value.ToString();
                        }
                        else
                        {
                            // Any shape other than a scalar is assumed to be a list. A nested
                            // object here would fail the cast and end in the catch with false.
                            List<object> list = (List<object>)(item.Value);


                            foreach (object a in list)
                            {
                                // Each list element must be an object carrying "name", "value",
                                // "rule" and "keyBydpn". A missing key throws
                                // KeyNotFoundException, which is caught, so the whole call fails.
                                Dictionary<string, object> rusult = (Dictionary<string, object>)a;
                                // An empty object ends the loop, so any entries after it are not
                                // read even if they hold data.
                                if (rusult.Count == 0)
                                    break;

                                // The null test decides whether a separator is needed. If the
                                // caller passes in a non-null string, the entries are appended to
                                // it with a leading "|" instead of replacing it.
                                if (parrefGetCustomNameValue == null)
                                {
                                    // Each entry is written as name:value,rule,keyBydpn and
                                    // entries are joined by "|". Example: two entries {A,1,r,k}
                                    // and {B,2,s,m} with a null starting value give
                                    // "A:1,r,k|B:2,s,m".
                                    parrefGetCustomNameValue = rusult["name"].ToString() + ":" + rusult["value"].ToString()+ "," + rusult["rule"].ToString()+ "," + rusult["keyBydpn"].ToString();
                                }
                                else
                                {
                                    parrefGetCustomNameValue = parrefGetCustomNameValue + "|" + rusult["name"].ToString() + ":" + rusult["value"].ToString() + "," + rusult["rule"].ToString() + "," + rusult["keyBydpn"].ToString();
                                }
                            }
                        }
                    }
                }

                // This check runs only after the loop, so MESSAGE and the custom value are already
                // set when false is returned here.
                if (strResult != "PASS")
                    return false;
            }
            catch (Exception ex)
            {
                // The " catch" suffix lets a caller tell a local exception apart from a MESSAGE
                // sent by the server.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends LOGIN_ID, CLIENT_ID and SFC under "getLaserCarvingSon" and returns the
        /// LASERCONTENT text through parrefGetCustomNameValue. Success and message handling work
        /// the same way as in GetSFCUploadData_HXS. If the reply has no LASERCONTENT key, the
        /// caller's ref value is left unchanged.
        /// </summary>
        public bool GetLaserInfoBySFC(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, ref string parrefGetCustomNameValue, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> target = new Dictionary<string, object>();

                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("SFC", parstrSFC);

                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                // The operation name is the only thing that selects the server action.
                // GetLaserCarvingSonForAPF builds the same payload and differs only here.
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "getLaserCarvingSon", strPost);

                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    parrefstrMessage = strRecv;
                    return false;
                }

                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "LASERCONTENT")
                    {
                        // ToString is applied to whatever value arrives. A nested object or array
                        // would therefore be returned as its text form rather than being parsed.
                        parrefGetCustomNameValue = item.Value.ToString();
                    }
                }

                // A reply that carries LASERCONTENT but no "PASS" result still returns false, with
                // the content already copied out.
                if (strResult != "PASS")
                    return false;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same request and reply handling as GetLaserInfoBySFC, posted under the operation name
        /// "getLaserCarvingSonForAPF".
        /// </summary>
        public bool GetLaserCarvingSonForAPF(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, ref string parrefGetCustomNameValue, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> target = new Dictionary<string, object>();

                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("SFC", parstrSFC);

                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                // Operation names are passed exactly as written; their case differs between calls
                // and is kept as given.
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "getLaserCarvingSonForAPF", strPost);

                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    parrefstrMessage = strRecv;
                    return false;
                }

                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "LASERCONTENT")
                    {
                        parrefGetCustomNameValue = item.Value.ToString();
                    }
                }

                if (strResult != "PASS")
                    return false;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Like GetLaserInfoBySFC, but posted under "GetLaserCarvingSonForAAC". It also copies SKU
        /// and DATE from the reply into their own ref strings. Each of the three outputs keeps the
        /// caller's value when its key is absent.
        /// </summary>
        public bool GetLaserCarvingSonForAAC(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, ref string parrefGetCustomNameValue, ref string parrefGetSKU, ref string parrefGetDate, ref string parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> target = new Dictionary<string, object>();

                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("SFC", parstrSFC);

                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                // Apart from the extra keys read below, only this operation name sets this call
                // apart from the other laser lookups.
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "GetLaserCarvingSonForAAC", strPost);

                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    parrefstrMessage = strRecv;
                    return false;
                }

                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "LASERCONTENT")
                    {
                        parrefGetCustomNameValue = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "SKU")
                    {
                        // DATE is copied as text through ToString, so its format is whatever the
                        // parsed value prints as; the code does no date parsing.
                        parrefGetSKU = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "DATE")
                    {
                        parrefGetDate = item.Value.ToString();
                    }
                }

                if (strResult != "PASS")
                    return false;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }
        /// <summary>
        /// Convenience overload that forwards every argument to the full SerializableData and
        /// passes null for strNeedSfcExist, so NEED_SFC_EXIST is never sent from here.
        /// </summary>
        public bool SerializableData(String parstrURL,
                                     String parstrLoginID,
                                     String parstrClientID,
                                     String parstrSFC,
                                     String strarrSFCState,
                                     String parstrStationID,
                                     String parstrScheduling_ID,
                                     int BoardCount,
                                     string[] strarrNewSFCList,
                                     ref String parrefstrMessage)
        {
            // The null here, in the strNeedSfcExist position, fails the trim test in the full
            // overload, which leaves the key out of the request.
            return SerializableData(parstrURL,
                             parstrLoginID,
                             parstrClientID,
                             parstrSFC,
                             strarrSFCState,
                             parstrStationID,
                             parstrScheduling_ID,
                             BoardCount,
                             strarrNewSFCList,
                             null,
                             ref parrefstrMessage);
        }

        /// <summary>
        /// Posts an SFC together with station, scheduling, board count and new SFC list data under
        /// "Serializable". Only RESULT and MESSAGE are read back. SFC_STATE and NEED_SFC_EXIST are
        /// optional and are added only when they hold text.
        /// </summary>
        public bool SerializableData(String parstrURL,
                                     String parstrLoginID,
                                     String parstrClientID,
                                     String parstrSFC,
                                     String strarrSFCState,
                                     String parstrStationID,
                                     String parstrScheduling_ID,
                                     int BoardCount,
                                     string[] strarrNewSFCList,
                                     String strNeedSfcExist,
                                     ref String parrefstrMessage)
        {
            string strResult = null;

            try
            {
                Dictionary<string, object> target = new Dictionary<string, object>();

                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("SFC", parstrSFC);
                target.Add("STATION_ID", parstrStationID);
                target.Add("SCHEDULING_ID", parstrScheduling_ID);
                // BOARD_COUNT is sent as a JSON number, not as a string.
                target.Add("BOARD_COUNT", BoardCount);
                // The array goes into the payload as-is; its serialized form depends on the
                // helper.
                target.Add("NEW_SFC_LIST", strarrNewSFCList);
                // Despite its name, strarrSFCState is a single string. An empty or null value
                // leaves SFC_STATE out of the request entirely rather than sending an empty value.
                if (strarrSFCState != null && strarrSFCState.Length > 0)
                    target.Add("SFC_STATE", strarrSFCState);

                // Trim means a whitespace-only value such as "  " is treated the same as null and
                // is omitted.
                if (strNeedSfcExist != null && strNeedSfcExist.Trim() != string.Empty)
                    target.Add("NEED_SFC_EXIST", strNeedSfcExist);
                

                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                // The same target Dictionary is later replaced by the parsed reply, so the request
                // content is no longer available after this point.
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "Serializable", strPost);
                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    parrefstrMessage = strRecv;
                    return false;
                }

                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                }

                if (strResult != "PASS")
                    return false;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }


        /// <summary>
        /// Requests a generated number under "CreateNumbers" with SFC and order fields, plus a VAR
        /// list holding a single NAME "LINE" entry. The result comes back in retNumber. Unlike the
        /// other methods, failures also report through retNumber: it receives the raw reply, the
        /// server MESSAGE or the exception text, and there is no separate message parameter.
        /// </summary>
        public bool getCreateNumbers
          (String parstrURL,
           String parstrLoginID,
           String parstrClientID,
           String parstrSFC,
           String parstrNumberStore,
           String parstrModel,
           int iOneCount,
           String parstrShoporder,
           String parstrProjectID,
           String parstrProductID,
           String @var,
           ref    String retNumber)
        {


            string strResult = null;
            // Clearing retNumber first means a reply without MESSAGE returns null rather than the
            // caller's old value.
            retNumber = null;
            try
            {
                //post
                Dictionary<string, object> target = new Dictionary<string, object>();


                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("NUMBER_STORE", parstrNumberStore);
                target.Add("MODEL", parstrModel);
                target.Add("SFC", parstrSFC);
                target.Add("SHOPORDER", parstrShoporder);
                target.Add("PROJECT_ID", parstrProjectID);
                target.Add("PRODUCT_ID", parstrProductID);





                // VAR is sent as a JSON array of objects shaped by VARINFO. Here it holds exactly
                // one item, with NAME "LINE" and VALUE taken from the var argument.
                List<VARINFO> lficc = new List<VARINFO>();
                VARINFO fn = new VARINFO();
                fn.NAME = "LINE";
                fn.VALUE = @var;
                lficc.Add(fn);

                // The list object itself is added, so the helper's serializer decides how
                // VARINFO's NAME and VALUE appear in the JSON.
                target.Add("VAR",lficc);

                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                string strRecv = null;
                // The same operation name is used by every CreateNumbers overload; only the
                // payload keys differ.
                strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "CreateNumbers", strPost);






                //讀json
                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                // Unparseable replies put the raw text in retNumber, so callers must check the
                // bool before using retNumber as a number.
                if (retObject == null)
                {
                    retNumber = strRecv;
                    return false;
                }

                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        // A scalar MESSAGE, typically an error or a single value, is copied
                        // directly.
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            retNumber = item.Value.ToString();
                        }
                        else
                        {
                            // A list MESSAGE is read as a list of objects.
                            List<object> list = (List<object>)(item.Value);


                            foreach (object a in list)
                            {

                                Dictionary<string, object> rusult = (Dictionary<string, object>)a;
                                // Every value of every object is assigned in turn, so retNumber
                                // ends up holding the last value enumerated from the last object.
                                // Example: [{"a":"1"},{"b":"2"}] yields "2".
                                foreach (KeyValuePair<String, Object> item1 in rusult)
                                {
                                    retNumber = item1.Value.ToString();
                                }
                            }
                        }

                    }
                }

                if (strResult != "PASS")
                    return false;

            }
            catch (Exception ex)
            {
                // No " catch" suffix is added here, so an exception text and a server message look
                // alike in retNumber.
                retNumber = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requests iOneCount numbers from the number store under "CreateNumbers". The extra
        /// variables come from the caller's line Dictionary, which is wrapped as the only element
        /// of VAR. The five optional string fields are added only when non-empty. Returned numbers
        /// are joined with ";" into retNumber.
        /// </summary>
        public bool CreateNumbers
           (String parstrURL,
            String parstrLoginID,
            String parstrClientID,
            String parstrNumberStore,
            String parstrModel,
            int iOneCount,
            String parstrShoporder,
            String parstrProjectID,
            String parstrProductID,
            String parstrShoporderID,
            String parstrStationID,
            Dictionary<string, object> line,
            ref    String retNumber)
        {

            string strResult = null;

            // Starts from an empty string rather than null, so a "PASS" reply without MESSAGE
            // yields "".
            retNumber = "";
            try
            {
                //post
                Dictionary<string, object> target = new Dictionary<string, object>();



                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("NUMBER_STORE", parstrNumberStore);
                target.Add("MODEL", parstrModel);
                // NUM carries the requested count as a JSON number; the code here does not check
                // its range.
                target.Add("NUM", iOneCount);

                // The caller's Dictionary is added by reference into a one-item list. Its keys
                // become the property names of the single VAR object.
                List<Dictionary<string, object>> tmp = new List<Dictionary<string, object>>();
                tmp.Add(line);

                target.Add("VAR", tmp);
                // Calling .Length requires these strings to be non-null. A null one throws
                // NullReferenceException, which the catch turns into false with the exception text
                // in retNumber. Empty strings simply omit their keys.
                if (parstrShoporder.Length > 0)
                {
                    target.Add("SHOPORDER", parstrShoporder);
                }
                if (parstrProjectID.Length > 0)
                {
                    target.Add("PROJECT_ID", parstrProjectID);
                }
                if (parstrProductID.Length > 0)
                {
                    target.Add("PRODUCT_ID", parstrProductID);
                }
                if (parstrShoporderID.Length > 0)
                {
                    target.Add("SHOPORDER_ID", parstrShoporderID);
                }
                if (parstrStationID.Length > 0)
                {
                    target.Add("STATION_ID", parstrStationID);
                }

                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                // Passing a literal null for line or parstrRemark is ambiguous between the
                // 13-argument overloads and will not compile without a cast.
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "CreateNumbers", strPost);

                //讀json
                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    retNumber = strRecv;
                    return false;
                }

                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        // A scalar MESSAGE is usually the text to show on failure; it is copied
                        // unchanged.
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            retNumber = item.Value.ToString();
                        }
                        else
                        {
                            // count tracks the position in the list so that only entries after the
                            // first get a ";" prefix.
                            List<object> list = (List<object>)(item.Value);
                            int count = 0;
                            foreach (object a in list)
                            {

                                Dictionary<string, object> rusult = (Dictionary<string, object>)a;
                                // Each list item must be an object holding a key equal to the
                                // NUMBER_STORE value sent. A missing key throws, and the catch
                                // replaces retNumber with the exception text.
                                if (count == 0)
                                {
                                    // Example: NUMBER_STORE "SN" and MESSAGE
                                    // [{"SN":"A1"},{"SN":"A2"}] give retNumber "A1;A2". An empty
                                    // list leaves it at "".
                                    retNumber = (rusult[parstrNumberStore]).ToString();
                                }
                                else
                                {
                                    retNumber += ";" + (rusult[parstrNumberStore]).ToString();
                                }
                                count++;
                            }
                        }

                    }
                }

                // On failure retNumber holds the server's MESSAGE, or whatever the loop built, so
                // it must not be used as a number when false is returned.
                if (strResult != "PASS")
                    return false;

            }
            catch (Exception ex)
            {
                // retNumber doubles as the error channel, replacing any partially joined numbers.
                retNumber = ex.Message;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same as the line-based CreateNumbers above, but it can also send a REMARK. REMARK is
        /// included only when parstrRemark holds something other than whitespace.
        /// </summary>
        public bool CreateNumbers
          (String parstrURL,
           String parstrLoginID,
           String parstrClientID,
           String parstrNumberStore,
           String parstrModel,
           int iOneCount,
           String parstrShoporder,
           String parstrProjectID,
           String parstrProductID,
           String parstrShoporderID,
           String parstrStationID,
           Dictionary<string, object> line,
           String parstrRemark,
           ref String retNumber)
        {

            string strResult = null;

            retNumber = "";
            try
            {
                //post
                Dictionary<string, object> target = new Dictionary<string, object>();



                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("NUMBER_STORE", parstrNumberStore);
                target.Add("MODEL", parstrModel);
                target.Add("NUM", iOneCount);

                List<Dictionary<string, object>> tmp = new List<Dictionary<string, object>>();
                tmp.Add(line);

                target.Add("VAR", tmp);
                if (parstrShoporder.Length > 0)
                {
                    target.Add("SHOPORDER", parstrShoporder);
                }
                if (parstrProjectID.Length > 0)
                {
                    target.Add("PROJECT_ID", parstrProjectID);
                }
                if (parstrProductID.Length > 0)
                {
                    target.Add("PRODUCT_ID", parstrProductID);
                }
                if (parstrShoporderID.Length > 0)
                {
                    target.Add("SHOPORDER_ID", parstrShoporderID);
                }
                if (parstrStationID.Length > 0)
                {
                    target.Add("STATION_ID", parstrStationID);
                }
                // Unlike the Length checks above, this test accepts null, so a null remark is
                // simply left out instead of throwing.
                if (!String.IsNullOrWhiteSpace(parstrRemark))
                {
                    target.Add("REMARK", parstrRemark);
                }

                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "CreateNumbers", strPost);

                //讀json
                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    retNumber = strRecv;
                    return false;
                }

                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            retNumber = item.Value.ToString();
                        }
                        else
                        {
                            List<object> list = (List<object>)(item.Value);
                            int count = 0;
                            foreach (object a in list)
                            {

                                Dictionary<string, object> rusult = (Dictionary<string, object>)a;
                                if (count == 0)
                                {
                                    retNumber = (rusult[parstrNumberStore]).ToString();
                                }
                                else
                                {
                                    retNumber += ";" + (rusult[parstrNumberStore]).ToString();
                                }
                                count++;
                            }
                        }

                    }
                }

                if (strResult != "PASS")
                    return false;

            }
            catch (Exception ex)
            {
                retNumber = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// CreateNumbers without the VAR field. It sends the store, model, count and any non-empty
        /// order and station fields, and joins the returned numbers with ";" exactly as the other
        /// overloads do.
        /// </summary>
        public bool CreateNumbers
           (String parstrURL,
            String parstrLoginID,
            String parstrClientID,
            String parstrNumberStore,
            String parstrModel,
            int iOneCount,
            String parstrShoporder,
            String parstrProjectID,
            String parstrProductID,
            String parstrShoporderID,
            String parstrStationID,
            ref    String retNumber)
        {

            string strResult = null;

            retNumber = "";
            try
            {
                //post
                Dictionary<string, object> target = new Dictionary<string, object>();


                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("NUMBER_STORE", parstrNumberStore);
                target.Add("MODEL", parstrModel);
                target.Add("NUM", iOneCount);
                // Null strings in these optional fields throw inside the try and come back as
                // false, with the exception message in retNumber.
                if (parstrShoporder.Length > 0)
                {
                    target.Add("SHOPORDER", parstrShoporder);
                }
                if (parstrProjectID.Length > 0)
                {
                    target.Add("PROJECT_ID", parstrProjectID);
                }
                if (parstrProductID.Length > 0)
                {
                    target.Add("PRODUCT_ID", parstrProductID);
                }
                if (parstrShoporderID.Length > 0)
                {
                    target.Add("SHOPORDER_ID", parstrShoporderID);
                }
                if (parstrStationID.Length > 0)
                {
                    target.Add("STATION_ID", parstrStationID);
                }
                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "CreateNumbers", strPost);





                //讀json
                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    retNumber = strRecv;
                    return false;
                }

                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            retNumber = item.Value.ToString();
                        }
                        else
                        {
                            List<object> list = (List<object>)(item.Value);
                            int count = 0;
                            foreach (object a in list)
                            {

                                Dictionary<string, object> rusult = (Dictionary<string, object>)a;
                                if (count == 0)
                                {
                                    retNumber = (rusult[parstrNumberStore]).ToString();
                                }
                                else
                                {
                                    retNumber += ";" + (rusult[parstrNumberStore]).ToString();
                                }
                                count++;
                            }
                        }

                    }
                }

                if (strResult != "PASS")
                    return false;

            }
            catch (Exception ex)
            {
                retNumber = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// The same as the overload without VAR, plus an optional REMARK. This overload differs
        /// from the line-based remark overload only in having no line Dictionary.
        /// </summary>
        public bool CreateNumbers
         (String parstrURL,
          String parstrLoginID,
          String parstrClientID,
          String parstrNumberStore,
          String parstrModel,
          int iOneCount,
          String parstrShoporder,
          String parstrProjectID,
          String parstrProductID,
          String parstrShoporderID,
          String parstrStationID,
          String parstrRemark,
          ref    String retNumber)
        {

            string strResult = null;

            retNumber = "";
            try
            {
                //post
                Dictionary<string, object> target = new Dictionary<string, object>();


                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("NUMBER_STORE", parstrNumberStore);
                target.Add("MODEL", parstrModel);
                target.Add("NUM", iOneCount);
                if (parstrShoporder.Length > 0)
                {
                    target.Add("SHOPORDER", parstrShoporder);
                }
                if (parstrProjectID.Length > 0)
                {
                    target.Add("PROJECT_ID", parstrProjectID);
                }
                if (parstrProductID.Length > 0)
                {
                    target.Add("PRODUCT_ID", parstrProductID);
                }
                if (parstrShoporderID.Length > 0)
                {
                    target.Add("SHOPORDER_ID", parstrShoporderID);
                }
                if (parstrStationID.Length > 0)
                {
                    target.Add("STATION_ID", parstrStationID);
                }
                // Whitespace-only remarks are dropped, so a REMARK key never carries blank text.
                if (!String.IsNullOrWhiteSpace(parstrRemark))
                {
                    target.Add("REMARK", parstrRemark);
                }
                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "CreateNumbers", strPost);





                //讀json
                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    retNumber = strRecv;
                    return false;
                }

                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            retNumber = item.Value.ToString();
                        }
                        else
                        {
                            List<object> list = (List<object>)(item.Value);
                            int count = 0;
                            foreach (object a in list)
                            {

                                Dictionary<string, object> rusult = (Dictionary<string, object>)a;
                                if (count == 0)
                                {
                                    retNumber = (rusult[parstrNumberStore]).ToString();
                                }
                                else
                                {
                                    retNumber += ";" + (rusult[parstrNumberStore]).ToString();
                                }
                                count++;
                            }
                        }

                    }
                }

                if (strResult != "PASS")
                    return false;

            }
            catch (Exception ex)
            {
                retNumber = ex.Message;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Looks up a shop order under "GetShoporderInfo" and reads its LOAD entry. A LOAD object
        /// supplies both the id and the name. A scalar LOAD is treated as the name only, leaving
        /// parrefstrMeterielID as the caller passed it.
        /// </summary>
        public bool getMeterielID(String parstrURL,
                                  String parstrLoginID,
                                  String parstrClientID,
                                  String parstrShoporder,
                                  ref String parrefstrMeterielID,
                                  ref String parrefstrMeterielName,
                                  ref String parrefstrMessage)
        {
            try
            {
                // It is declared inside the try block here, but it is still null until a RESULT
                // key is read, so a reply without RESULT returns false.
                String strResult = null;

                //POST
                Dictionary<string, object> target = new Dictionary<string, object>();

                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("SHOPORDER", parstrShoporder);


                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                // The request carries only login, client and shop order. Everything else comes
                // back from the server.
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "GetShoporderInfo", strPost); ;

                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    parrefstrMessage = strRecv;
                    return false;
                }


                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "LOAD")
                    {
                        // A plain value in LOAD is stored as the name. The caller cannot tell this
                        // case from a full object by the outputs alone.
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMeterielName = item.Value.ToString();
                        }
                        else
                        {
                            // An object LOAD must arrive as Dictionary<string, object>; any other
                            // shape fails the cast and ends in the catch.
                            Dictionary<string, object> targetLoad = (Dictionary<string, object>)item.Value;

                            foreach (KeyValuePair<String, Object> loadItem in targetLoad)
                            {
                                // Only lowercase "id" and "name" are matched. Other keys in LOAD
                                // are ignored, and a missing key leaves the matching ref string
                                // unchanged.
                                if (loadItem.Key.ToString() == "id")
                                {
                                    parrefstrMeterielID = loadItem.Value.ToString();
                                }
                                if (loadItem.Key.ToString() == "name")
                                {
                                    parrefstrMeterielName = loadItem.Value.ToString();
                                }

                            }
                        }
                    }
                }

                // The ID and name outputs may already have been written when this returns false.
                if (strResult != "PASS")
                    return false;

            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Binds a material load to an SFC by posting "Binding" with SFC, shop order, station, load
        /// id, line, project, multiple and scheduling id. Only RESULT and MESSAGE are read back.
        /// Every field is sent as given, even when null or empty.
        /// </summary>
        public bool BindingMeteriel(String parstrURL,
                                   String parstrLoginID,
                                   String parstrClientID,
                                   String parstrProjectName,
                                   String parstrShoporder,
                                   String parstrSchedulingID,
                                   String parstrStationName,
                                   String parstrMeterielID,
                                   String parstrLine,
                                   String parstrSFC,
                                   String parstrBindingMultiple,
                                   ref String parrefstrMessage)
        {
            try
            {
                String strResult = null;

                //POST
                Dictionary<string, object> target = new Dictionary<string, object>();

                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("SFC", parstrSFC);
                target.Add("SHOP_ORDER", parstrShoporder);
                target.Add("STATION", parstrStationName);
                target.Add("LOAD_ID", parstrMeterielID);
                target.Add("LINE", parstrLine);
                target.Add("PROJECT_NAME", parstrProjectName);

                // The multiple is passed through as a string; no number parsing is done on this
                // side.
                target.Add("MULTIPLE", parstrBindingMultiple);
                target.Add("SCHEDULING_ID", parstrSchedulingID);


                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                // SplitBindingMeteriel sends an identical payload, and this operation name is the
                // only difference between the two calls.
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "Binding", strPost);

                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    parrefstrMessage = strRecv;
                    return false;
                }


                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                }

                if (strResult != "PASS")
                    return false;

            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same payload and reply handling as BindingMeteriel, posted under "SplitBinding" instead
        /// of "Binding".
        /// </summary>
        public bool SplitBindingMeteriel(String parstrURL,
                                       String parstrLoginID,
                                       String parstrClientID,
                                       String parstrProjectName,
                                       String parstrShoporder,
                                       String parstrSchedulingID,
                                       String parstrStationName,
                                       String parstrMeterielID,
                                       String parstrLine,
                                       String parstrSFC,
                                       String parstrBindingMultiple,
                                       ref String parrefstrMessage)
        {
            try
            {
                String strResult = null;

                //POST
                Dictionary<string, object> target = new Dictionary<string, object>();

                target.Add("LOGIN_ID", parstrLoginID);
                target.Add("CLIENT_ID", parstrClientID);
                target.Add("SFC", parstrSFC);
                target.Add("SHOP_ORDER", parstrShoporder);
                target.Add("STATION", parstrStationName);
                target.Add("LOAD_ID", parstrMeterielID);
                target.Add("LINE", parstrLine);
                target.Add("PROJECT_NAME", parstrProjectName);

                target.Add("MULTIPLE", parstrBindingMultiple);

                target.Add("SCHEDULING_ID", parstrSchedulingID);
                string strPost = jsonpostsendreceive.JSON_ObjectString(target);
                // Success still depends only on RESULT being "PASS", and the server's MESSAGE is
                // returned as-is in parrefstrMessage.
                string strRecv = jsonpostsendreceive.JSON_PostData(parstrURL, "SplitBinding", strPost);

                System.Object retObject = jsonpostsendreceive.JSON_StringObject(strRecv);

                if (retObject == null)
                {
                    parrefstrMessage = strRecv;
                    return false;
                }


                target = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)retObject);

                foreach (KeyValuePair<String, Object> item in target)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                }

                if (strResult != "PASS")
                    return false;

            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }
    }
}
