/*
 * Wraps a set of remote operations as boolean methods of the partial JSON_RW_Class, and every
 * method follows the same round trip. A method puts LOGIN_ID, CLIENT_ID and its own arguments into
 * a string-keyed dictionary, serializes it with JSON_ObjectString, and posts it to the given URL
 * with JSON_PostData under a fixed operation name. It then parses the reply with JSON_StringObject
 * and JSON_toDictionary. The method returns true only when the reply's RESULT is exactly PASS, and
 * it copies MESSAGE, when present, into the ref message argument. A reply that doesn't parse puts
 * the raw reply text in the message, and a caught exception puts its text there. GetSfcKey and
 * GetSfcInfo2Dict also unpack a list field and a nested object into extra ref outputs.
 */
using System;
using System.Collections.Generic;
using JSONPostSendReceive_NameSpace;
using System.Windows.Forms;

namespace JSON_RW_DLL
{    
    public partial class JSON_RW_Class
    {
        #region MPCT DLL Function
        /// <summary>
        /// Asks the ChangeSfc operation to replace SFC with NEW_SFC and returns true only when the
        /// reply's RESULT is exactly PASS. The ref message is written only in three cases: the
        /// reply has a MESSAGE key, the reply can't be parsed, or an exception is caught. Whatever
        /// the caller put in the message before the call therefore survives a passing reply that
        /// has no MESSAGE.
        /// </summary>
        public bool ReplaceSFC(string g_strURL, string g_strLoginID, string g_strClientID, string strSFC, string strNewSFC, ref string parrefstrMessage)
        {
            try
            {
                // Stays null unless the reply has a RESULT key, so a reply without RESULT counts
                // as a failure at the PASS check below.
                string strResponse = null;

                // The keys are distinct literals, so Add can't throw for a duplicate here. A null
                // argument is stored as a null entry rather than rejected.
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", g_strLoginID);
                jj_dicsParm.Add("CLIENT_ID", g_strClientID);
                jj_dicsParm.Add("NEW_SFC", strNewSFC);
                jj_dicsParm.Add("SFC", strSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // The second argument, not the method name, selects the server operation. The
                // operation posted here is ChangeSfc, not ReplaceSFC.
                String jjson_get = jsonpostsendreceive.JSON_PostData(g_strURL, "ChangeSfc", jjson_string);
                // A null result means the reply text didn't become an object. The else branch then
                // hands that raw text back to the caller as the message.
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    // The explicit cast throws InvalidCastException when the parsed object is not
                    // a JObject, for example a top-level array, and the catch block turns that
                    // into false. The request dictionary variable is reused to hold the reply.
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    // Keys are compared with ordinal, case-sensitive equality, so keys such as
                    // result or Result are ignored. A null value under RESULT or MESSAGE makes
                    // ToString throw, which ends in the catch block.
                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {                        
                        // Any RESULT other than the exact text PASS fails, including pass, PASS
                        // with spaces around it, and a missing RESULT (null). MESSAGE was copied
                        // during the loop, so the caller still gets the server's reason.
                        return false;
                    }
                }
                else
                {
                    // If JSON_StringObject returns null for a reply such as an error page, that
                    // whole reply text becomes the caller's message.
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;

            }
            catch (Exception e)
            {
                // Exceptions from building, posting, parsing or reading the reply all land here.
                // Only e.Message is kept, without the exception type. Unlike most methods further
                // down, no " catch" suffix is added.
                parrefstrMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Sends SFC to GetDidBySfc. Only RESULT and MESSAGE are read from the reply, and any other
        /// field the server returns is discarded. The caller gets nothing beyond the bool and the
        /// message.
        /// </summary>
        public bool GetDidBySfc(string g_strURL, string g_strLoginID, string g_strClientID, string strSFC, ref string parrefstrMessage)
        {
            try
            {
                string strResponse = null;

                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", g_strLoginID);
                jj_dicsParm.Add("CLIENT_ID", g_strClientID);
                jj_dicsParm.Add("SFC", strSFC);
                
                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                String jjson_get = jsonpostsendreceive.JSON_PostData(g_strURL, "GetDidBySfc", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    // The cast and the key matching behave as in ReplaceSFC: a reply that isn't an
                    // object throws into the catch block, and keys must match RESULT and MESSAGE
                    // exactly.
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    // On a false return the message holds one of three things, depending on which
                    // stage failed: the server's MESSAGE, the raw reply text, or an exception
                    // message.
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;

            }
            catch (Exception e)
            {
                // The exception text replaces any message written earlier in the try block,
                // including a MESSAGE already read from the reply.
                parrefstrMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 激光切割後子編號/母編號檢測
        /// M21A、M1改造線AA測試站調用
        /// </summary>
        /// <param name="g_strURL"></param>
        /// <param name="g_strLoginID"></param>
        /// <param name="g_strClientID"></param>
        /// <param name="strSFC"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public bool CheckLaserCarvingSon(string g_strURL, string g_strLoginID, string g_strClientID, string strSFC, ref string parrefstrMessage)
        {
            // Posts SFC to CheckLaserCarvingSon with the same pass rule: true needs RESULT equal
            // to PASS, and the message holds MESSAGE, the raw reply or the exception text. This
            // method and the AAC and APF variants below send identical payloads and differ only in
            // the operation name. A change to the request shape has to be copied to all three by
            // hand.
            try
            { 
                string strResponse = null;

                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", g_strLoginID);
                jj_dicsParm.Add("CLIENT_ID", g_strClientID);
                jj_dicsParm.Add("SFC", strSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // The operation name is the only thing that makes this check differ from the AAC
                // and APF variants.
                String jjson_get = jsonpostsendreceive.JSON_PostData(g_strURL, "CheckLaserCarvingSon", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        // Reached when RESULT is anything other than PASS, including when the
                        // reply has no RESULT at all.
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                // Reached only when the reply parsed to an object and RESULT was exactly PASS.
                return true;

            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 專用激光切割後子編號/母編號檢測
        /// M1改造ACC測試站調用
        /// </summary>
        /// <param name="g_strURL"></param>
        /// <param name="g_strLoginID"></param>
        /// <param name="g_strClientID"></param>
        /// <param name="strSFC"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public bool CheckLaserCarvingSonForAAC(string g_strURL, string g_strLoginID, string g_strClientID, string strSFC, ref string parrefstrMessage)
        {
            // Same request and reply handling as CheckLaserCarvingSon, but the request is posted
            // to CheckLaserCarvingSonForAAC.
            try
            {
                string strResponse = null;

                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", g_strLoginID);
                jj_dicsParm.Add("CLIENT_ID", g_strClientID);
                jj_dicsParm.Add("SFC", strSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // The posted operation name is the literal here. Renaming the method doesn't
                // change which server operation is called.
                String jjson_get = jsonpostsendreceive.JSON_PostData(g_strURL, "CheckLaserCarvingSonForAAC", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;

            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message;
                return false;
            }
        }
        /// <summary>
        /// Third variant of the same check, posted to CheckLaserCarvingSonForAPF. A PASS reply with
        /// no MESSAGE returns true and leaves the caller's message untouched, so a non-empty
        /// message on return is not a failure sign.
        /// </summary>
        public bool CheckLaserCarvingSonForAPF(string g_strURL, string g_strLoginID, string g_strClientID, string strSFC, ref string parrefstrMessage)
        {
            try
            {
                string strResponse = null;

                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", g_strLoginID);
                jj_dicsParm.Add("CLIENT_ID", g_strClientID);
                jj_dicsParm.Add("SFC", strSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // The request payload is the same as in the two CheckLaserCarvingSon variants
                // above. Only this operation name differs.
                String jjson_get = jsonpostsendreceive.JSON_PostData(g_strURL, "CheckLaserCarvingSonForAPF", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                // As in the methods above, no " catch" suffix is appended, so exception text looks
                // like a plain message to the caller.
                parrefstrMessage = e.Message;
                return false;
            }
        }


        /// <summary>
        /// Sends one request to SerializableStartCollectComplete that carries the old SFC (OSFC),
        /// an array of new SFCs (NSFC), station, line, shop order and scheduling ID. The reply is
        /// handled like the others, with two differences: true is returned inside the parsed-reply
        /// branch, and the catch appends " catch" to the exception text.
        /// </summary>
        public bool SerializableStartCollectComplete(string parstrURL, string parstrLoginID,
            string parstrClientID, string parstrStationName, string parstrSchedulingID,
            string parstrShoporder, string parstrLine, string parstrOSFC, string[] parstrNSFC,
            ref string parrefstrMessage)
        {
            // Declared before the try rather than inside it. It is read only inside the try, so
            // the placement doesn't change behaviour.
            string strResponse = null;
            try
            {
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();

                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                // The station goes under STATION here, whereas other methods use STATION_NAME or
                // TO_STATION. The key must match what this particular operation expects.
                jj_dicsParm.Add("STATION", parstrStationName);
                jj_dicsParm.Add("LINE", parstrLine);
                jj_dicsParm.Add("SHOPORDER", parstrShoporder);
                jj_dicsParm.Add("SCHEDULING_ID", parstrSchedulingID);
                jj_dicsParm.Add("OSFC", parstrOSFC);
                // NSFC is the only non-string value in any request in this file. The array object
                // itself goes into the dictionary, and a null array is stored as null.
                jj_dicsParm.Add("NSFC", parstrNSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "SerializableStartCollectComplete", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    // From here on the request contents are gone, because the variable now holds
                    // the parsed reply.
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    // 根據 MPET 返回值，修改對應的值
                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }

                    // Reaching this line means RESULT was exactly PASS. The message holds MESSAGE,
                    // or the caller's earlier value if the reply had none.
                    return true;
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }
            }
            catch (Exception e)
            {
                // The " catch" suffix lets a caller tell exception text apart from server or
                // raw-reply text. For example, an exception whose message is Timeout yields
                // "Timeout catch".
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Posts LOGIN_ID, CLIENT_ID and SFC to CustSampFinish. The local dictTemp plays the same
        /// role as jj_dicsParm elsewhere: it holds the request first and the reply after parsing.
        /// </summary>
        public bool CustSampFinish(string parstrURL, string parstrLoginID,
            string parstrClientID, string parstrSFC, 
            ref string parrefstrMessage)
        {
            string strResponse = null;
            try
            {
                Dictionary<string, Object> dictTemp = new Dictionary<string, Object>();

                dictTemp.Add("LOGIN_ID", parstrLoginID);
                dictTemp.Add("CLIENT_ID", parstrClientID);
                dictTemp.Add("SFC", parstrSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(dictTemp);
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "CustSampFinish", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    // The cast throws when the parsed reply is not a JObject. The catch then
                    // reports that exception text with the " catch" suffix.
                    dictTemp = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    // 根據 MPET 返回值，修改對應的值
                    foreach (var item in dictTemp)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }

                    // True is returned from inside the parsed-reply branch. The outcome is the
                    // same as in methods that return after the if/else.
                    return true;
                }
                else
                {
                    // The raw reply text is returned unchanged, without the " catch" suffix, so
                    // the caller can tell a parse failure from an exception.
                    parrefstrMessage = jjson_get;
                    return false;
                }
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Same three-field request as CustSampFinish, posted to AgingTestLogCheck. It returns true
        /// only on an exact PASS and adds the " catch" suffix to exception text.
        /// </summary>
        public bool AgingTestLogCheck(string parstrURL, string parstrLoginID,
            string parstrClientID, string parstrSFC,
            ref string parrefstrMessage)
        {
            string strResponse = null;
            try
            {
                Dictionary<string, Object> dictTemp = new Dictionary<string, Object>();

                dictTemp.Add("LOGIN_ID", parstrLoginID);
                dictTemp.Add("CLIENT_ID", parstrClientID);
                dictTemp.Add("SFC", parstrSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(dictTemp);
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "AgingTestLogCheck", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    // Only RESULT and MESSAGE are taken from this reply. Any other field
                    // describing the log check is not passed back to the caller.
                    dictTemp = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    // 根據 MPET 返回值，修改對應的值
                    foreach (var item in dictTemp)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Adds STATION_NAME and PROJECT_NAME to the usual SFC request and posts it to
        /// CheckCustSampAllot. The station and project name are adjacent string parameters.
        /// Swapping them at a call site still compiles and sends each value under the other's key.
        /// </summary>
        public bool CheckCustSampAllot(  string parstrURL  ,string parstrLoginID, string parstrClientID, string parstrSFC,string parstrStationName,
            string parstrProjectName, ref string parrefstrMessage)
        {
            string strResponse = null;
            try
            {
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SFC", parstrSFC);
                jj_dicsParm.Add("STATION_NAME", parstrStationName);
                jj_dicsParm.Add("PROJECT_NAME", parstrProjectName);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // The posted operation is CheckCustSampAllot. The result is again only PASS or
                // not, plus MESSAGE.
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckCustSampAllot", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Sends only a shop order, under SHOPORDER, to GetShoporderMantissaWare. The name the
        /// server sees is the literal in the post call below, which is spelled differently from
        /// this method's name.
        /// </summary>
        public bool GetShoporderMatissaWare(string parstrURL,string parstrLoginID, string parstrClientID,string parstrSHOPORDER,
            ref string parrefstrMessage)
        {
            string strResponse = null;
            try
            {
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SHOPORDER", parstrSHOPORDER);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // Only RESULT and MESSAGE are read back. No shop-order data is returned to the
                // caller beyond those two.
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "GetShoporderMantissaWare", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Sends the station argument under TO_STATION and passes TYPE through as given. The
        /// server's verdict comes back only as PASS or not, plus MESSAGE.
        /// </summary>
        public bool StationJumpJudge(  string parstrURL ,string parstrLoginID, string parstrClientID,string parstrSFC,
            string parstrStationName, string parstrTYPE, ref string parrefstrMessage)
        {
            string strResponse = null;
            try
            {
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SFC", parstrSFC);
                jj_dicsParm.Add("TO_STATION", parstrStationName);
                jj_dicsParm.Add("TYPE", parstrTYPE);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // StationJumpJudge is the posted operation. A non-PASS RESULT returns false, with
                // the server's reason in the message if it sent one.
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "StationJumpJudge", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Posts SFC to SfcShoporderUnbinding. Whether the unbinding counts as done is judged only
        /// by RESULT being exactly PASS.
        /// </summary>
        public bool SfcShoporderUnbinding(  string parstrURL , string parstrLoginID,string parstrClientID,string parstrSFC,ref string parrefstrMessage)
        {
            string strResponse = null;
            try
            {
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SFC", parstrSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // The only inputs are the login ID, client ID and SFC. No shop order is sent, so
                // the server decides which binding to remove from the SFC alone.
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "SfcShoporderUnbinding", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Sends SFC and EQUIPMENT_NO to CheckEquipmentUseQty. No quantity is read back, only
        /// RESULT and MESSAGE.
        /// </summary>
        public bool CheckEquipmentUseQty( string parstrURL , string parstrLoginID, string parstrClientID,string parstrSFC, string parstrEquipmentNo,ref string parrefstrMessage)
        {
            string strResponse = null;
            try
            {
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SFC", parstrSFC);
                // EQUIPMENT_NO is the only key in this file that carries the equipment number. A
                // null argument is sent as a null entry.
                jj_dicsParm.Add("EQUIPMENT_NO", parstrEquipmentNo);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckEquipmentUseQty", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Posts SFC to CheckOA3Status and returns true from inside the parsed-reply branch. The
        /// outcome is the same as in the methods that return after the if/else.
        /// </summary>
        public bool CheckOA3Status(string parstrURL, string parstrLoginID, 
            string parstrClientID, string parstrSFC,
            ref string parrefstrMessage)
        {
            string strResponse = null;
            try
            {
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SFC", parstrSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // Only LOGIN_ID, CLIENT_ID and SFC are sent to CheckOA3Status.
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckOA3Status", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    // 根據 MPET 返回值，修改對應的值
                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// Posts SFC to the operation named AddSamplingOaTree. That literal, not this method's
        /// name, is what the server sees.
        /// </summary>
        public bool AddSamplingOa3(string parstrURL, string parstrLoginID,
            string parstrClientID, string parstrSFC,
            ref string parrefstrMessage)
        {
            string strResponse = null;
            try
            {
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SFC", parstrSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // The request shape is identical to CheckOA3Status. Only the operation name
                // differs.
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "AddSamplingOaTree", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    // 根據 MPET 返回值，修改對應的值
                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }

                    return true;
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }


        /// <summary>
        /// rework 產生新的shopOrder + 新的SFC 
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrLoginID"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="sfc"></param>
        /// <param name="shoporder"></param>
        /// <param name="stationname"></param>
        /// <param name="parrefstrInfo"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public bool GetSfcKey(string parstrURL, string parstrLoginID, string parstrClientID,string sfc,string shoporder,string stationname,
            ref string parrefstrInfo, ref string parrefstrMessage)
        {
            // Posts SFC, SHOPORDER and STATION to GetSfcKey. Besides RESULT and MESSAGE, it
            // unpacks SFCKEY_LIST into parrefstrInfo as name:customData pairs joined by "|".
            // parrefstrInfo is appended to, not reset, so its starting value matters. With entries
            // {name A, customData 1} and {name B, customData 2}, a null start gives A:1|B:2, an
            // empty-string start gives |A:1|B:2, and a start of X gives X|A:1|B:2.
            try
            {
                string strFuncResult = null;
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, object>();

                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SFC", sfc);
                jj_dicsParm.Add("SHOPORDER", shoporder);
                jj_dicsParm.Add("STATION", stationname);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // The station is sent under STATION here, as in SerializableStartCollectComplete.
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcKey", jjson_string);

                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);
                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strFuncResult = item.Value.ToString();
                        }
                        // 判斷key == MESSAGE
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                        // 判斷key == SFCKEY_LIST
                        else if (item.Key.ToString() == "SFCKEY_LIST")
                        {
                            // A JValue means the field holds a single scalar, such as null or a
                            // text, instead of a list, and its text goes into the message.
                            // Dictionary order decides whether MESSAGE or SFCKEY_LIST is read
                            // last, so either can end up in the message.
                            if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                            {
                                parrefstrMessage = item.Value.ToString();
                            }
                            else
                            {
                                // Any other shape is cast directly. If JSON_toDictionary produced
                                // something other than List<Object> holding Dictionary<string,
                                // Object> elements, the cast throws and the catch reports the
                                // exception text.
                                List<Object> jj_list1 = (List<Object>)(item.Value);
                                foreach (Object tempObj in jj_list1)
                                {
                                    // An empty element ends the whole loop with break, so no later
                                    // entries are added, even filled ones. Each non-empty element
                                    // must hold both name and customData, or the indexer throws
                                    // KeyNotFoundException.
                                    Dictionary<string, Object> jj_list2 = (Dictionary<string, Object>)tempObj;
                                    //解析子項目
                                    if (jj_list2.Count == 0)
                                        break;
                                    else
                                    {
                                        // The first pair is written without a separator only when
                                        // the caller passed null. Otherwise every pair is prefixed
                                        // with "|".
                                        if (parrefstrInfo == null)
                                        {
                                            parrefstrInfo = jj_list2["name"].ToString() + ":" + jj_list2["customData"].ToString();
                                        }
                                        else
                                        {
                                            parrefstrInfo = parrefstrInfo + "|" + jj_list2["name"].ToString() + ":" + jj_list2["customData"].ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strFuncResult != "PASS")
                    {
                        // Pairs already collected stay in parrefstrInfo when RESULT is not PASS,
                        // and also when an exception stops the loop part-way. Callers should not
                        // rely on it after a false return.
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                // On an exception the message is replaced, but parrefstrInfo keeps whatever pairs
                // were appended before the failure.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        // GetSfcInfo2Dict mod S2020RE4 AA 訓機
        public bool GetSfcInfo2Dict(string parstrURL, string parstrLoginID, 
            string parstrClientID, string parstrSFC,
            ref Dictionary<string, string> dictSFCInfo,
            ref string parrefstrMessage)
        {
            //解決當 Btn 鈕按下太快時，會發生 「集合已經修改；可能無法執行列舉盤點。」錯誤訊息
            JSONPostSendReceiveClass jsonpostsendreceive = new JSONPostSendReceiveClass();
            // The ref dictionary is replaced before the try, so the caller's previous dictionary
            // object is never modified. A false return leaves this new dictionary empty or partly
            // filled. The local jsonpostsendreceive declared just above hides the class-level
            // member of that name for the rest of the method, so this call uses its own instance.
            dictSFCInfo = new Dictionary<string, string>();  
          
            try
            {
                string strFuncResult = null;
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, object>();

                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SFC", parstrSFC);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // The posted operation is GetSfcInfo, not GetSfcInfo2Dict. Only LOGIN_ID,
                // CLIENT_ID and SFC are sent.
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcInfo", jjson_string); 
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);
                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strFuncResult = item.Value.ToString();
                        }
                        // 判斷key == MESSAGE
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "SFC")
                        {
                            // The SFC field must be a Dictionary<string, Object> in the parsed
                            // reply, or the cast throws. Nested values are flattened with
                            // ToString, so a nested list arrives as its ToString text rather than
                            // its contents. A null nested value throws and stops the copy
                            // part-way.
                            Dictionary<string, Object > jj_SFCDic = (Dictionary<string, Object>)item.Value;
                            foreach (string strKey in jj_SFCDic.Keys)
                            {
                                // The indexer overwrites rather than throws on a repeated key. For
                                // example, a nested numeric field 123 is stored as the string
                                // "123".
                                dictSFCInfo[strKey] = jj_SFCDic[strKey].ToString();
                            }
                        }                       
                    }                    
                    // Fields already copied into dictSFCInfo stay there when RESULT is not PASS.
                    if (strFuncResult != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // dictSFCInfo is not cleared here, so it may hold the fields copied before the
                // exception.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }


        /// <summary>
        /// GetContainerSfcKeySum 作為SP訓機關站卡控@3C-Ex共線
        /// </summary>
        /// <param name="parstrURL">URL</param>
        /// <param name="parstrLoginID">Login ID</param>
        /// <param name="parstrClientID">Client ID</param>
        /// <param name="parstrCT_NO">Container NO</param>
        /// <param name="parstrNameValue">KeyName Value</param>
        /// <param name="parrefstrMessage">執行結果</param>
        /// <returns></returns>
        public bool GetContainerSfcKeySum(string parstrURL, string parstrLoginID,
            string parstrClientID, string parstrCT_NO, string parstrNameValue,           
            ref string parrefstrMessage)
        {
            // Sends the container number (CT_NO) and KEY_NAME to GetContainerSfcKeySum. The sum
            // comes back through the message argument, since there is no separate output. MESSAGE
            // and SUM_VALUE both write that same ref string, so the one read later wins. A reply
            // of MESSAGE OK followed by SUM_VALUE 42 leaves 42, while the reverse order leaves OK.
            try
            {
                string strFuncResult = null;
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, object>();

                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("CT_NO", parstrCT_NO);
                jj_dicsParm.Add("KEY_NAME", parstrNameValue);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerSfcKeySum", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);
                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strFuncResult = item.Value.ToString();
                        }
                        // 判斷key == MESSAGE
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                        // 判斷key == SUM_VALUE
                        else if (item.Key.ToString() == "SUM_VALUE")
                        {
                            // The sum arrives as the value's ToString text, so callers must parse
                            // it themselves. On a failing RESULT the message may still hold a sum
                            // rather than a reason.
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strFuncResult != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                // Reached only on an exact PASS. The caller then reads the sum, or MESSAGE if that
                // came last, from parrefstrMessage.
                return true;
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        /// <summary>
        /// instracx check dpk
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrLoginID"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="parstrSFC"></param>
        /// <param name="parstrShoporder"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public bool CheckBriveriaDpk(string parstrURL, string parstrLoginID,
            string parstrClientID, string parstrSFC, string parstrShoporder,
            ref string parrefstrMessage)
        {
            // Posts SFC and SHOPORDER to CheckBriveriaDpk. Only RESULT and MESSAGE are read, and
            // the method returns true only for an exact PASS.
            try
            {
                string strFuncResult = null;
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, object>();

                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SFC", parstrSFC); 
                jj_dicsParm.Add("SHOPORDER", parstrShoporder);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                // CheckBriveriaDpk is the operation name sent. The shop order goes under
                // SHOPORDER, as in GetSfcKey.
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckBriveriaDpk", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);
                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strFuncResult = item.Value.ToString();
                        }
                        // 判斷key == MESSAGE
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strFuncResult != "PASS")
                    {
                        return false;
                    }
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                // The " catch" suffix marks exception text, as in the other methods from
                // SerializableStartCollectComplete on.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }

        // 新增SamplingCount
        public bool SamplingCount(string parstrURL, string parstrLoginID,
            string parstrClientID, string parstrshoporder,string parstrline, string parstrStationName,
            string parstrresult,string parstrsfc,
            ref string parrefstrMessage)
        {
            // Sends shop order, line, station, the sampling result and SFC to SamplingCount, seven
            // keys in all with the login and client IDs. The caller's sampling result travels as
            // SAMPLING_RESULT and is unrelated to the reply's RESULT key. Only the reply's RESULT
            // decides the return value.
            string strResponse = null;
            try
            {
                Dictionary<string, Object> jj_dicsParm = new Dictionary<string, Object>();
                jj_dicsParm.Add("LOGIN_ID", parstrLoginID);
                jj_dicsParm.Add("CLIENT_ID", parstrClientID);
                jj_dicsParm.Add("SHOPORDER", parstrshoporder);
                jj_dicsParm.Add("LINE", parstrline);
                jj_dicsParm.Add("STATION_NAME", parstrStationName);
                // SAMPLING_RESULT is passed as given. Any value is sent, and the server's reply
                // RESULT alone decides success.
                jj_dicsParm.Add("SAMPLING_RESULT", parstrresult);
                jj_dicsParm.Add("SFC", parstrsfc);

                String jjson_string = jsonpostsendreceive.JSON_ObjectString(jj_dicsParm);
                String jjson_get = jsonpostsendreceive.JSON_PostData(parstrURL, "SamplingCount", jjson_string);
                Object jobj = jsonpostsendreceive.JSON_StringObject(jjson_get);
                if (jobj != null)
                {
                    jj_dicsParm = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jobj);

                    // 根據 MPET 返回值，修改對應的值
                    foreach (var item in jj_dicsParm)
                    {
                        // 判斷key == RESULT
                        if (item.Key.ToString() == "RESULT")
                        {
                            strResponse = item.Value.ToString();
                        }
                        else if (item.Key.ToString() == "MESSAGE")
                        {
                            parrefstrMessage = item.Value.ToString();
                        }
                    }

                    // if string is not equal PASS,that means fail
                    if (strResponse != "PASS")
                    {
                        return false;
                    }

                    // True comes back only for an exact PASS. A MESSAGE in the reply is still
                    // copied to the caller on success.
                    return true;
                }
                else
                {
                    parrefstrMessage = jjson_get;
                    return false;
                }
            }
            catch (Exception e)
            {
                // All exceptions, including a failed cast of the reply, end here with the " catch"
                // suffix and a false return.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
        }


        #endregion

    }
}
