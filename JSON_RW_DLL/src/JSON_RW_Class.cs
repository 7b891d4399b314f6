/*
 * Wraps a set of remote calls that each build a JSON request from caller fields, post it through
 * jsonpostsendreceive to a named operation at parstrURL, and flatten the reply into delimited
 * strings returned through ref parameters. Every public method follows the same sequence: build a
 * Dictionary of upper-case keys, serialize it, post it, parse the reply back into a dictionary,
 * then read RESULT, MESSAGE and one list key (DATA, CONFIG_LIST or LABELS). A method returns true
 * only when the reply's RESULT is PASS, and any exception is caught and reported through the
 * message parameter with " catch" appended. The label method also writes returned file bytes into
 * the startup folder, using GetPathInsideFolder to keep each name inside that folder, and pairs
 * each file with a printer port read from an ini file.
 */
using System;
using System.Collections.Generic;
using JSONPostSendReceive_NameSpace;
using System.Windows.Forms;
using System.IO;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// Resolves strFileName against strBaseFolder and returns the absolute path only if it
        /// stays inside that folder; otherwise it throws IOException. The base is given exactly one
        /// trailing separator so that a sibling such as C:\AppOther cannot pass the prefix test for
        /// C:\App. Example: base C:\App with name P1-a.lbl gives C:\App\P1-a.lbl, while ..\a.lbl
        /// resolves to C:\a.lbl, which lacks the C:\App\ prefix and throws. A rooted name makes
        /// Path.Combine return it unchanged, so it is rejected unless it already points inside the
        /// base. The comparison ignores case.
        /// </summary>
        private static string GetPathInsideFolder(string strBaseFolder, string strFileName)
        {
            // GetFullPath collapses ., .. and relative parts of the base before trimming, so the
            // prefix used in the check is in the same form as the resolved candidate path.
            string strBaseFull = Path.GetFullPath(strBaseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                                    + Path.DirectorySeparatorChar;
            string strFullPath = Path.GetFullPath(Path.Combine(strBaseFull, strFileName));
            if (!strFullPath.StartsWith(strBaseFull, StringComparison.OrdinalIgnoreCase))
            {
                // The message includes the rejected name; in getPortLabelbyStationID this
                // exception is caught and becomes the returned message with " catch" appended.
                throw new IOException("Invalid label file name: " + strFileName);
            }
            return strFullPath;
        }

        /// <summary>
        /// getCustomDatabyID
        /// </summary>
        public bool getCustomDatabyID(string parstrURL, string parstrLoginID, string parstrClientID
                                        , string parstrShoporder, string parstrProjectID, string parstrProductID, string parstrStation_ID
                                        , string parstrModuleID, string parstrContainerID
                                        , ref string parrefstrGetCustomData, ref string parrefstrMessage)
        {
            // Sends GetCustomData with LOGIN_ID and CLIENT_ID always and each of the six optional
            // identifiers only when non-empty, then flattens the DATA list into NAME≡VALUE≡REMARK
            // entries joined by |. strResult starts null, so a reply without a RESULT key yields
            // false. The message parameter is not cleared here, so a reply without a MESSAGE key
            // leaves the caller's previous text in place.
            string strResult = null;
            // Cleared first so an early false return or a reply without DATA leaves null rather
            // than the caller's old value; in the list branch, null also marks that no entry has
            // been appended yet.
            parrefstrGetCustomData = null;

            try
            {
                Dictionary<string, object> dicSortedParams = new Dictionary<string, object>();
                dicSortedParams.Add("LOGIN_ID", parstrLoginID);
                dicSortedParams.Add("CLIENT_ID", parstrClientID);
                // Each optional field is tested with Length, so an empty string omits the key,
                // while a null argument throws NullReferenceException, which the catch turns into
                // a false return carrying the exception message.
                if (parstrShoporder.Length != 0)
                {
                    dicSortedParams.Add("SHOPORDER", parstrShoporder);
                }

                if (parstrProjectID.Length != 0)
                {
                    dicSortedParams.Add("PROJECT_ID", parstrProjectID);
                }

                if (parstrProductID.Length != 0)
                {
                    dicSortedParams.Add("PRODUCT_ID", parstrProductID);
                }

                if (parstrStation_ID.Length != 0)
                {
                    dicSortedParams.Add("STATION_ID", parstrStation_ID);
                }

                if (parstrModuleID.Length != 0)
                {
                    dicSortedParams.Add("MODULE_ID", parstrModuleID);
                }

                if (parstrContainerID.Length != 0)
                {
                    dicSortedParams.Add("CONTAINER_ID", parstrContainerID);
                }

                // The dictionary is serialized into the request body and posted to the
                // GetCustomData operation; pullresult keeps the raw reply text so it can be
                // reported if it does not parse.
                string PostData = jsonpostsendreceive.JSON_ObjectString(dicSortedParams);
                string pullresult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetCustomData", PostData);



                Object jsonObject = jsonpostsendreceive.JSON_StringObject(pullresult);

                // When the parse yields null, the raw reply text is handed back as the message and
                // the method returns false without touching the data output.
                if (jsonObject == null)
                {
                    parrefstrMessage = pullresult;
                    return false;
                }

                // The parsed object is cast to JObject, so a reply whose top level is not an
                // object throws InvalidCastException and lands in the catch. The request
                // dictionary variable is reused to hold the reply's top-level keys.
                dicSortedParams = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jsonObject);
                // Keys are matched exactly and case-sensitively, and any other top-level key is
                // ignored; each recognized key writes its own variable, so the order of keys in
                // the reply does not change the outcome.
                foreach (KeyValuePair<string, object> item in dicSortedParams)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "DATA")
                    {
                        // DATA arrives either as a scalar JValue, whose text is returned as is, or
                        // as a list; the list branch casts to List<object> and each element to
                        // Dictionary<string, object>, so any other shape throws and is reported
                        // through the catch.
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrGetCustomData = item.Value.ToString();
                        }
                        else
                        {
                            List<object> listdata = (List<object>)item.Value;

                            foreach (Object dataitem in listdata)
                            {
                                Dictionary<string, object> dicdataitem = (Dictionary<string, object>)dataitem;
                                // An empty element stops the loop, so entries after it are not
                                // appended even if they hold data.
                                if (dicdataitem.Count == 0) break;

                                // Example: elements {NAME:A, VALUE:1, REMARK:x} and {NAME:B,
                                // VALUE:2, REMARK:} give A≡1≡x on the first pass and A≡1≡x|B≡2≡
                                // after the second. A missing NAME, VALUE or REMARK key throws
                                // KeyNotFoundException, ending in the catch with the data output
                                // holding whatever was built so far.
                                if (parrefstrGetCustomData == null)
                                {
                                    parrefstrGetCustomData = dicdataitem["NAME"].ToString() + "≡" + dicdataitem["VALUE"].ToString() +
                                                                "≡" + dicdataitem["REMARK"].ToString();
                                }
                                else
                                {
                                    parrefstrGetCustomData = parrefstrGetCustomData + "|" +  dicdataitem["NAME"].ToString() + "≡" + dicdataitem["VALUE"].ToString() +
                                                                "≡" + dicdataitem["REMARK"].ToString();
                                }
                            }
                        }
                    }
                }
                // The data output may already be filled when this returns false; only a RESULT of
                // exactly PASS, compared case-sensitively, yields true.
                if (strResult != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Every exception, whether from the post helper, a cast or a dictionary lookup, is
                // reported as its message with " catch" appended, and the data output keeps any
                // partial text built before the throw.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
            return true;
        }


        /// <summary>
        /// getCustomDatabySFC
        /// </summary>
        public bool getCustomDatabySFC(string parstrURL, string parstrLoginID, string parstrClientID
                                       , string parstrSFC
                                       , ref string parrefstrGetCustomData, ref string parrefstrMessage)
        {
            // Same reply handling as getCustomDatabyID, but only LOGIN_ID, CLIENT_ID and SFC are
            // posted, to GetCustomDataBySfc; all three keys are always added as given, so an empty
            // SFC is sent rather than omitted.
            string strResult = null;
            parrefstrGetCustomData = null;

            try
            {
                Dictionary<string, object> dicSortedParams = new Dictionary<string, object>();
                dicSortedParams.Add("LOGIN_ID", parstrLoginID);
                dicSortedParams.Add("CLIENT_ID", parstrClientID);
                dicSortedParams.Add("SFC", parstrSFC);
                
                string PostData = jsonpostsendreceive.JSON_ObjectString(dicSortedParams);
                // The operation name and the smaller key set are the only request differences from
                // getCustomDatabyID; the DATA handling below produces the same NAME≡VALUE≡REMARK
                // format.
                string pullresult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetCustomDataBySfc", PostData);

                Object jsonObject = jsonpostsendreceive.JSON_StringObject(pullresult);

                if (jsonObject == null)
                {
                    parrefstrMessage = pullresult;
                    return false;
                }

                dicSortedParams = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jsonObject);
                foreach (KeyValuePair<string, object> item in dicSortedParams)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "DATA")
                    {
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrGetCustomData = item.Value.ToString();
                        }
                        else
                        {
                            List<object> listdata = (List<object>)item.Value;

                            foreach (Object dataitem in listdata)
                            {
                                Dictionary<string, object> dicdataitem = (Dictionary<string, object>)dataitem;
                                // An empty element ends the list early here as well, so later
                                // entries are dropped from the output.
                                if (dicdataitem.Count == 0) break;

                                if (parrefstrGetCustomData == null)
                                {
                                    parrefstrGetCustomData = dicdataitem["NAME"].ToString() + "≡" + dicdataitem["VALUE"].ToString() +
                                                                "≡" + dicdataitem["REMARK"].ToString();
                                }
                                else
                                {
                                    // Entries are joined with | and fields with ≡, so two elements
                                    // give NAME≡VALUE≡REMARK|NAME≡VALUE≡REMARK.
                                    parrefstrGetCustomData = parrefstrGetCustomData + "|" +  dicdataitem["NAME"].ToString() + "≡" + dicdataitem["VALUE"].ToString() +
                                                                "≡" + dicdataitem["REMARK"].ToString();
                                }
                            }
                        }
                    }
                }
                if (strResult != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions end the call with false and the exception text plus " catch" as the
                // message.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
            return true;
        }

        /// <summary>
        /// getScanDatabyStationID
        /// </summary>
        public bool getScanDatabyStationID(string parstrURL, string parstrLoginID, string parstrClientID
                                            , string parstrStationID, string parstrShoporder
                                            , ref string parrefstrScanData, ref string parrefstrMessage)
        {
            // Posts LOGIN_ID, CLIENT_ID, STATION_ID and SHOPORDER to FindConfigByKey and reads the
            // list from CONFIG_LIST instead of DATA. Each element becomes six colon-separated
            // fields in the order keyName, rule, remark, keyBydpn, isFinish, repeatCount, and
            // entries are joined with |.
            string strResult = null;
            parrefstrScanData = null;

            try
            {
                Dictionary<string, object> dicSortedParams = new Dictionary<string, object>();
                dicSortedParams.Add("LOGIN_ID", parstrLoginID);
                dicSortedParams.Add("CLIENT_ID", parstrClientID);
                dicSortedParams.Add("STATION_ID", parstrStationID);
                dicSortedParams.Add("SHOPORDER", parstrShoporder);

                string PostData = jsonpostsendreceive.JSON_ObjectString(dicSortedParams);
                // This is the only method here that posts to FindConfigByKey; the key-part
                // variants below all use GetKeypartConfig or GetStationKeyConfig.
                string pullresult = jsonpostsendreceive.JSON_PostData(parstrURL, "FindConfigByKey", PostData);

                Object jsonObject = jsonpostsendreceive.JSON_StringObject(pullresult);

                if (jsonObject == null)
                {
                    parrefstrMessage = pullresult;
                    return false;
                }

                dicSortedParams = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jsonObject);
                foreach (KeyValuePair<string, object> item in dicSortedParams)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "CONFIG_LIST")
                    {
                        // A scalar CONFIG_LIST is returned as its text instead of being formatted
                        // into fields.
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrScanData = item.Value.ToString();
                        }
                        else
                        {
                            List<object> listdata = (List<object>)item.Value;

                            foreach (Object dataitem in listdata)
                            {
                                Dictionary<string, object> dicdataitem = (Dictionary<string, object>)dataitem;
                                if (dicdataitem.Count == 0) break;

                                // Example: {keyName:K1, rule:R1, remark:, keyBydpn:N, isFinish:Y,
                                // repeatCount:1} gives K1:R1::N:Y:1; an empty remark leaves two
                                // adjacent colons, so every later field keeps its position.
                                if (parrefstrScanData == null)
                                {
                                    parrefstrScanData = dicdataitem["keyName"].ToString() + ":" +
                                                            dicdataitem["rule"].ToString() +
                                                            ":" + dicdataitem["remark"].ToString()
                                                            + ":" + dicdataitem["keyBydpn"].ToString()
                                                            + ":" + dicdataitem["isFinish"].ToString()
                                                            + ":" + dicdataitem["repeatCount"].ToString();
                                }
                                else
                                {
                                    parrefstrScanData = parrefstrScanData + "|" + dicdataitem["keyName"].ToString() + ":" +
                                                            dicdataitem["rule"].ToString() +
                                                            ":" + dicdataitem["remark"].ToString()
                                                            + ":" + dicdataitem["keyBydpn"].ToString()
                                                            + ":" + dicdataitem["isFinish"].ToString()
                                                            + ":" + dicdataitem["repeatCount"].ToString();
                                }
                            }
                        }
                    }
                }
                // RESULT decides the return value independently of whether CONFIG_LIST was present
                // or formatted.
                if (strResult != "PASS")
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
        /// getScanDatabyStationID_New
        /// </summary>
        public bool getScanDatabyStationID_New(string parstrURL, string parstrLoginID, string parstrClientID
                                               , string parstrSFC
                                                , string parstrStationID, string parstrShoporder
                                                , ref string parrefstrScanData, ref string parrefstrMessage)
        {
            // Posts LOGIN_ID, CLIENT_ID, SFC, STATION_ID and SHOPORDER to GetKeypartConfig and
            // formats each CONFIG_LIST element like getScanDatabyStationID plus a seventh field,
            // id, at the end.
            string strResult = null;
            parrefstrScanData = null;

            try
            {

                Dictionary<string, object> dicSortedParams = new Dictionary<string, object>();
                dicSortedParams.Add("LOGIN_ID", parstrLoginID);
                dicSortedParams.Add("CLIENT_ID", parstrClientID);
                dicSortedParams.Add("SFC", parstrSFC);
                dicSortedParams.Add("STATION_ID", parstrStationID);
                dicSortedParams.Add("SHOPORDER", parstrShoporder);

                string PostData = jsonpostsendreceive.JSON_ObjectString(dicSortedParams);
                string pullresult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetKeypartConfig", PostData);

                Object jsonObject = jsonpostsendreceive.JSON_StringObject(pullresult);

                if (jsonObject == null)
                {
                    parrefstrMessage = pullresult;
                    return false;
                }

                dicSortedParams = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jsonObject);
                foreach (KeyValuePair<string, object> item in dicSortedParams)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "CONFIG_LIST")
                    {
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrScanData = item.Value.ToString();
                        }
                        else
                        {
                            List<object> listdata = (List<object>)item.Value;

                            foreach (Object dataitem in listdata)
                            {
                                Dictionary<string, object> dicdataitem = (Dictionary<string, object>)dataitem;
                                // An element missing the id key, or any other of the seven, throws
                                // KeyNotFoundException, which makes the whole call return false
                                // even if earlier elements were already formatted.
                                if (dicdataitem.Count == 0) break;

                                
                                if (parrefstrScanData == null)
                                {
                                    // Example: the element from getScanDatabyStationID with id 42
                                    // gives K1:R1::N:Y:1:42; a second element is appended after a
                                    // |.
                                    parrefstrScanData = dicdataitem["keyName"].ToString() + ":" +
                                                            dicdataitem["rule"].ToString() +
                                                            ":" + dicdataitem["remark"].ToString()
                                                            + ":" + dicdataitem["keyBydpn"].ToString()
                                                            + ":" + dicdataitem["isFinish"].ToString()
                                                            + ":" + dicdataitem["repeatCount"].ToString()
                                                            + ":" + dicdataitem["id"].ToString();
                                }
                                else
                                {
                                    parrefstrScanData = parrefstrScanData + "|" + dicdataitem["keyName"].ToString() + ":" +
                                                            dicdataitem["rule"].ToString() +
                                                            ":" + dicdataitem["remark"].ToString()
                                                            + ":" + dicdataitem["keyBydpn"].ToString()
                                                            + ":" + dicdataitem["isFinish"].ToString()
                                                            + ":" + dicdataitem["repeatCount"].ToString()
                                                            + ":" + dicdataitem["id"].ToString();
                                }
                            }
                        }
                    }
                }
                if (strResult != "PASS")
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
        /// Sends the same request to the same GetKeypartConfig operation as
        /// getScanDatabyStationID_New and reads the same seven fields, but separates fields with ※
        /// instead of a colon while still joining entries with |. Example: K1※R1※※N※Y※1※42. It
        /// returns true only for RESULT PASS and reports exceptions through parrefstrMessage with "
        /// catch" appended.
        /// </summary>
        public bool getScanDatabyStationID_BRIVERIA(string parstrURL, string parstrLoginID, string parstrClientID
                                               , string parstrSFC
                                                , string parstrStationID, string parstrShoporder
                                                , ref string parrefstrScanData, ref string parrefstrMessage)
        {
            string strResult = null;
            parrefstrScanData = null;

            try
            {

                Dictionary<string, object> dicSortedParams = new Dictionary<string, object>();
                dicSortedParams.Add("LOGIN_ID", parstrLoginID);
                dicSortedParams.Add("CLIENT_ID", parstrClientID);
                dicSortedParams.Add("SFC", parstrSFC);
                dicSortedParams.Add("STATION_ID", parstrStationID);
                dicSortedParams.Add("SHOPORDER", parstrShoporder);

                string PostData = jsonpostsendreceive.JSON_ObjectString(dicSortedParams);
                string pullresult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetKeypartConfig", PostData);

                Object jsonObject = jsonpostsendreceive.JSON_StringObject(pullresult);

                if (jsonObject == null)
                {
                    parrefstrMessage = pullresult;
                    return false;
                }

                dicSortedParams = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jsonObject);
                foreach (KeyValuePair<string, object> item in dicSortedParams)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "CONFIG_LIST")
                    {
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrScanData = item.Value.ToString();
                        }
                        else
                        {
                            List<object> listdata = (List<object>)item.Value;

                            foreach (Object dataitem in listdata)
                            {
                                Dictionary<string, object> dicdataitem = (Dictionary<string, object>)dataitem;
                                // An empty element stops formatting here too, leaving only the
                                // entries before it.
                                if (dicdataitem.Count == 0) break;


                                if (parrefstrScanData == null)
                                {
                                    // Because ※ separates the fields, a colon inside any value
                                    // stays within its field when the result is split on ※.
                                    parrefstrScanData = dicdataitem["keyName"].ToString() + "※" +
                                                            dicdataitem["rule"].ToString() +
                                                            "※" + dicdataitem["remark"].ToString()
                                                            + "※" + dicdataitem["keyBydpn"].ToString()
                                                            + "※" + dicdataitem["isFinish"].ToString()
                                                            + "※" + dicdataitem["repeatCount"].ToString()
                                                            + "※" + dicdataitem["id"].ToString();
                                }
                                else
                                {
                                    parrefstrScanData = parrefstrScanData + "|" + dicdataitem["keyName"].ToString() + "※" +
                                                            dicdataitem["rule"].ToString() +
                                                            "※" + dicdataitem["remark"].ToString()
                                                            + "※" + dicdataitem["keyBydpn"].ToString()
                                                            + "※" + dicdataitem["isFinish"].ToString()
                                                            + "※" + dicdataitem["repeatCount"].ToString()
                                                            + "※" + dicdataitem["id"].ToString();
                                }
                            }
                        }
                    }
                }
                if (strResult != "PASS")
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
        /// Posts all nine keys, LOGIN_ID, CLIENT_ID, SFC, STATION_NAME, STATION_ID, SHOPORDER,
        /// BOX_NUMBER, PRODUCT and PROJECT, to GetStationKeyConfig. Each CONFIG_LIST element
        /// becomes eight ※-separated fields, the seven used by getScanDatabyStationID_BRIVERIA
        /// followed by description, and entries are joined with |.
        /// </summary>
        public bool GetStationKeyConfig(string parstrURL, string parstrLoginID, string parstrClientID
                                              , string parstrSFC
                                               , string parstrStationName, string parstrStationID, string parstrShoporder
                                               , string parstrBoxNO, string parstrProduct, string parstrProject
                                               , ref string parrefstrScanData, ref string parrefstrMessage)
        {
            string strResult = null;
            parrefstrScanData = null;

            try
            {

                // Unlike getCustomDatabyID, no field is skipped when empty; every parameter is
                // added under its key as given.
                Dictionary<string, object> dicSortedParams = new Dictionary<string, object>();
                dicSortedParams.Add("LOGIN_ID", parstrLoginID);
                dicSortedParams.Add("CLIENT_ID", parstrClientID);
                dicSortedParams.Add("SFC", parstrSFC);
                dicSortedParams.Add("STATION_NAME", parstrStationName);
                dicSortedParams.Add("STATION_ID", parstrStationID);
                dicSortedParams.Add("SHOPORDER", parstrShoporder);
                dicSortedParams.Add("BOX_NUMBER", parstrBoxNO);
                dicSortedParams.Add("PRODUCT", parstrProduct);
                dicSortedParams.Add("PROJECT", parstrProject);

                string PostData = jsonpostsendreceive.JSON_ObjectString(dicSortedParams);
                string pullresult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationKeyConfig", PostData);

                Object jsonObject = jsonpostsendreceive.JSON_StringObject(pullresult);

                if (jsonObject == null)
                {
                    parrefstrMessage = pullresult;
                    return false;
                }

                dicSortedParams = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jsonObject);
                foreach (KeyValuePair<string, object> item in dicSortedParams)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "CONFIG_LIST")
                    {
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrScanData = item.Value.ToString();
                        }
                        else
                        {
                            List<object> listdata = (List<object>)item.Value;

                            foreach (Object dataitem in listdata)
                            {
                                Dictionary<string, object> dicdataitem = (Dictionary<string, object>)dataitem;
                                if (dicdataitem.Count == 0) break;


                                if (parrefstrScanData == null)
                                {
                                    // Example: keyName K1, rule R1, empty remark, keyBydpn N,
                                    // isFinish Y, repeatCount 1, id 42, description D gives
                                    // K1※R1※※N※Y※1※42※D. An element without description throws
                                    // KeyNotFoundException and the call returns false.
                                    parrefstrScanData = dicdataitem["keyName"].ToString() + "※" +
                                                            dicdataitem["rule"].ToString() +
                                                            "※" + dicdataitem["remark"].ToString()
                                                            + "※" + dicdataitem["keyBydpn"].ToString()
                                                            + "※" + dicdataitem["isFinish"].ToString()
                                                            + "※" + dicdataitem["repeatCount"].ToString()
                                                            + "※" + dicdataitem["id"].ToString()
                                                            + "※" + dicdataitem["description"].ToString();
                                }
                                else
                                {
                                    parrefstrScanData = parrefstrScanData + "|" + dicdataitem["keyName"].ToString() + "※" +
                                                            dicdataitem["rule"].ToString() +
                                                            "※" + dicdataitem["remark"].ToString()
                                                            + "※" + dicdataitem["keyBydpn"].ToString()
                                                            + "※" + dicdataitem["isFinish"].ToString()
                                                            + "※" + dicdataitem["repeatCount"].ToString()
                                                            + "※" + dicdataitem["id"].ToString()
                                                             + "※" + dicdataitem["description"].ToString();
                                }
                            }
                        }
                    }
                }
                // A non-PASS RESULT returns false even though parrefstrScanData may already hold
                // the formatted list.
                if (strResult != "PASS")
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
        /// getDIMRulebyStationID
        /// </summary>
        public bool getDIMRulebyStationID(string parstrURL, string parstrLoginID, string parstrClientID
                                               , string parstrSFC
                                                , string parstrStationID, string parstrShoporder
                                                , ref string parrefstrScanData, ref string parrefstrMessage)
        {
            // Posts the same five keys to GetKeypartConfig as getScanDatabyStationID_New, but
            // instead of joining every CONFIG_LIST element it keeps only the first element whose
            // keyName equals the literal compared below, formatted as seven ※-separated fields.
            // When no element matches, the output stays null yet the method still returns true if
            // RESULT is PASS.
            string strResult = null;
            parrefstrScanData = null;

            try
            {

                Dictionary<string, object> dicSortedParams = new Dictionary<string, object>();
                dicSortedParams.Add("LOGIN_ID", parstrLoginID);
                dicSortedParams.Add("CLIENT_ID", parstrClientID);
                dicSortedParams.Add("SFC", parstrSFC);
                dicSortedParams.Add("STATION_ID", parstrStationID);
                dicSortedParams.Add("SHOPORDER", parstrShoporder);

                string PostData = jsonpostsendreceive.JSON_ObjectString(dicSortedParams);
                string pullresult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetKeypartConfig", PostData);

                Object jsonObject = jsonpostsendreceive.JSON_StringObject(pullresult);

                if (jsonObject == null)
                {
                    parrefstrMessage = pullresult;
                    return false;
                }

                dicSortedParams = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jsonObject);
                foreach (KeyValuePair<string, object> item in dicSortedParams)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "CONFIG_LIST")
                    {
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrScanData = item.Value.ToString();
                        }
                        else
                        {
                            List<object> listdata = (List<object>)item.Value;

                            foreach (Object dataitem in listdata)
                            {
                                Dictionary<string, object> dicdataitem = (Dictionary<string, object>)dataitem;
                                // An empty element ends the search, so a matching element after it
                                // is never found.
                                if (dicdataitem.Count == 0) break;


                                // Elements before the match are only inspected, never appended;
                                // the comparison is exact and case-sensitive, and each element
                                // must have a keyName key or the lookup throws.
                                if (dicdataitem["keyName"].ToString() == "内存")
                                {
                                    parrefstrScanData = dicdataitem["keyName"].ToString() + "※" +
                                                            dicdataitem["rule"].ToString() +
                                                            "※" + dicdataitem["remark"].ToString()
                                                            + "※" + dicdataitem["keyBydpn"].ToString()
                                                            + "※" + dicdataitem["isFinish"].ToString()
                                                            + "※" + dicdataitem["repeatCount"].ToString()
                                                            + "※" + dicdataitem["id"].ToString();
                                    // Leaves the element loop at the first match so a later
                                    // matching element cannot overwrite the output; the outer loop
                                    // over reply keys continues, so RESULT and MESSAGE are still
                                    // read.
                                    break;
                                }
                             }
                        }
                    }
                }
                if (strResult != "PASS")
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
        /// getScanDatabyStationName_New
        /// </summary>
        public bool getScanDatabyStationName_New(string parstrURL, string parstrLoginID, string parstrClientID
                                             , string parstrSFC
                                              , string parstrStationName, string parstrShoporder
                                              , ref string parrefstrScanData, ref string parrefstrMessage)
        {
            // Same flow and output format as getScanDatabyStationID_New, seven colon-separated
            // fields per entry joined with |, except that the station is sent as STATION_NAME
            // rather than STATION_ID.
            string strResult = null;
            parrefstrScanData = null;

            try
            {

                Dictionary<string, object> dicSortedParams = new Dictionary<string, object>();
                dicSortedParams.Add("LOGIN_ID", parstrLoginID);
                dicSortedParams.Add("CLIENT_ID", parstrClientID);
                dicSortedParams.Add("SFC", parstrSFC);
                dicSortedParams.Add("STATION_NAME", parstrStationName);
                dicSortedParams.Add("SHOPORDER", parstrShoporder);

                string PostData = jsonpostsendreceive.JSON_ObjectString(dicSortedParams);
                string pullresult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetKeypartConfig", PostData);

                Object jsonObject = jsonpostsendreceive.JSON_StringObject(pullresult);

                if (jsonObject == null)
                {
                    parrefstrMessage = pullresult;
                    return false;
                }

                dicSortedParams = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jsonObject);
                foreach (KeyValuePair<string, object> item in dicSortedParams)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "CONFIG_LIST")
                    {
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrScanData = item.Value.ToString();
                        }
                        else
                        {
                            List<object> listdata = (List<object>)item.Value;

                            foreach (Object dataitem in listdata)
                            {
                                Dictionary<string, object> dicdataitem = (Dictionary<string, object>)dataitem;
                                if (dicdataitem.Count == 0) break;


                                // Output here matches getScanDatabyStationID_New field for field,
                                // so results from both methods split the same way.
                                if (parrefstrScanData == null)
                                {
                                    parrefstrScanData = dicdataitem["keyName"].ToString() + ":" +
                                                            dicdataitem["rule"].ToString() +
                                                            ":" + dicdataitem["remark"].ToString()
                                                            + ":" + dicdataitem["keyBydpn"].ToString()
                                                            + ":" + dicdataitem["isFinish"].ToString()
                                                            + ":" + dicdataitem["repeatCount"].ToString()
                                                            + ":" + dicdataitem["id"].ToString();
                                }
                                else
                                {
                                    parrefstrScanData = parrefstrScanData + "|" + dicdataitem["keyName"].ToString() + ":" +
                                                            dicdataitem["rule"].ToString() +
                                                            ":" + dicdataitem["remark"].ToString()
                                                            + ":" + dicdataitem["keyBydpn"].ToString()
                                                            + ":" + dicdataitem["isFinish"].ToString()
                                                            + ":" + dicdataitem["repeatCount"].ToString()
                                                            + ":" + dicdataitem["id"].ToString();
                                }
                            }
                        }
                    }
                }
                if (strResult != "PASS")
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
        /// getPortLabelbyStationID
        /// </summary>
        public bool getPortLabelbyStationID(string parstrURL, string parstrLoginID, string parstrClientID
                                            , string parstrStationID, string parstrProduct, string parstrLabelName
                                            , ref string parrefstrGetPortLabelName, ref string parrefstrMessage)
        {
            // Asks GetStationLabelData for label files, writes each returned file into the
            // application startup folder as product-filename, and returns port#name pairs joined
            // by ;. Example with labels a.lbl and b.lbl, product P and ini ports p1 and p2:
            // p1#P-a.lbl;p2#P-b.lbl.
            string strResult = null;
            parrefstrGetPortLabelName = null;
            // Holds the status returned by iniRead.IniReadValue; only the value for PrintPort1 is
            // checked.
            int iResult = 0;

            try
            {
                Dictionary<string, object> dicSortedParams = new Dictionary<string, object>();
                dicSortedParams.Add("LOGIN_ID", parstrLoginID);
                dicSortedParams.Add("CLIENT_ID", parstrClientID);
                // STATION_ID and LABEL_REMARK are omitted when empty; parstrProduct is never sent
                // and only prefixes the local file names and returned entries. A null station or
                // label name throws on Length and ends in the catch.
                if (parstrStationID.Length > 0)
                {
                    dicSortedParams.Add("STATION_ID", parstrStationID);
                }

                if (parstrLabelName.Length > 0)
                {
                    dicSortedParams.Add("LABEL_REMARK", parstrLabelName);

                }

                string PostData = jsonpostsendreceive.JSON_ObjectString(dicSortedParams);
                string pullresult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationLabelData", PostData);

                Object jsonObject = jsonpostsendreceive.JSON_StringObject(pullresult);

                if (jsonObject == null)
                {
                    parrefstrMessage = pullresult;
                    return false;
                }

                dicSortedParams = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)jsonObject);
                // Label files are written while LABELS is processed, so they exist on disk even
                // when the method then returns false because RESULT is not PASS.
                foreach (KeyValuePair<string, object> item in dicSortedParams)
                {
                    if (item.Key.ToString() == "RESULT")
                    {
                        strResult = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = item.Value.ToString();
                    }
                    else if (item.Key.ToString() == "LABELS")
                    {
                        // Both arrays stay null when LABELS is a scalar, in which case its text is
                        // returned directly and no ini read or file write happens.
                        string[] strarPrinterPort = null;
                        string[] strarLocalFileName = null;
                        if (item.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrGetPortLabelName = item.Value.ToString();
                        }
                        else
                        {
                            List<object> listdata = (List<object>)item.Value;
                            // Fixed at ten port slots; the output loop indexes this array by label
                            // position, so an eleventh label throws IndexOutOfRangeException
                            // there, after all files have been written, and the call returns false
                            // through the catch.
                            strarPrinterPort = new string[10];
                            // The ini file is read only when at least one label came back; for an
                            // empty list no port is read, no file is written and the output stays
                            // null.
                            if (listdata.Count > 0)
                            {
                                iniRead.IniFile("\\cfg\\localConfig.ini");
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort1", ref strarPrinterPort[0]);
                                // A zero status for PrintPort1 aborts with false before any label
                                // file is written; the message is the fixed text set here,
                                // replacing any server MESSAGE read earlier.
                                if (iResult == 0)
                                {
                                    parrefstrMessage = "没有配置打印机端口，请点击右下角的扳手按钮配置打印机端口";
                                    return false;
                                }
                                // Statuses for the remaining ports are overwritten without being
                                // checked, and slots 2 through 9 are all read from the PrintPort3
                                // key, so they receive the same value.
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort2", ref strarPrinterPort[1]);
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strarPrinterPort[2]);
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strarPrinterPort[3]);
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strarPrinterPort[4]);
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strarPrinterPort[5]);
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strarPrinterPort[6]);
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strarPrinterPort[7]);
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strarPrinterPort[8]);
                                iResult = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strarPrinterPort[9]);
                                
                            }
                            // Sized to the full list; if an empty element stops the loop below,
                            // the later slots stay null and the output loop still emits an entry
                            // for each, such as p2#P- with no file name part.
                            strarLocalFileName = new string[listdata.Count];
                            int jj = 0;
                            foreach (Object dataitem in listdata)
                            {
                                Dictionary<string, object> dicdataitem = (Dictionary<string, object>)dataitem;
                                if (dicdataitem.Count == 0) break;

                                // Each label element must carry FILE_NAME and a DATA list of
                                // numbers, one per byte; a missing key throws and the call returns
                                // false.
                                strarLocalFileName[jj] = dicdataitem["FILE_NAME"].ToString();
                                List<object> listoneLothFile = (List<object>)dicdataitem["DATA"];

                                byte[] arData = new byte[listoneLothFile.Count];
                                for (int m = 0; m < listoneLothFile.Count; m++)
                                {
                                    // Negative numbers are reduced to their low eight bits, so -1
                                    // becomes 255 and -128 becomes 128; non-negative numbers are
                                    // parsed as bytes, so 0 to 255 pass unchanged, 256 throws
                                    // OverflowException and non-numeric text throws
                                    // FormatException, both ending in the catch.
                                    if (int.Parse(listoneLothFile[m].ToString()) < 0)
                                    {
                                        arData[m] = (byte)(0xFF & (int.Parse(listoneLothFile[m].ToString())));
                                    }
                                    else
                                    {
                                        arData[m] = byte.Parse(listoneLothFile[m].ToString());
                                    }
                                }

                                // The name is prefixed with the product and checked by
                                // GetPathInsideFolder, so a FILE_NAME containing .. or a rooted
                                // path throws IOException instead of writing outside the startup
                                // folder; FileMode.Create overwrites an existing file of the same
                                // name.
                                FileStream fileStream = new FileStream(GetPathInsideFolder(System.Windows.Forms.Application.StartupPath,
                                        parstrProduct + "-" + strarLocalFileName[jj]), FileMode.Create);
                                fileStream.Write(arData, 0, arData.Length);
                                fileStream.Close();
                                // jj keeps the file names aligned with list positions so the
                                // output loop can pair name ki with port slot ki.
                                jj++;
                            }
                            // Runs over listdata.Count rather than the number of files actually
                            // written, pairing label ki with port slot ki in order.
                            for (int ki = 0; ki < listdata.Count; ki++)
                            {
                                if (ki == 0)
                                {
                                    // The first entry starts the string and later ones are
                                    // prefixed with ;, giving the product-prefixed file name but
                                    // not the startup folder path.
                                    parrefstrGetPortLabelName = strarPrinterPort[ki] + "#" + parstrProduct + "-" + strarLocalFileName[ki];

                                }
                                else
                                {
                                    String strTmpPrintPort = strarPrinterPort[ki];
                                    String strTmpLocalFileName = strarLocalFileName[ki];
                                    parrefstrGetPortLabelName = parrefstrGetPortLabelName + ";"
                                        + strTmpPrintPort + "#" + parstrProduct + "-" + strTmpLocalFileName;
                                }
                            }
                        }
                    }
                }
                // RESULT is checked only after every reply key, including LABELS, has been
                // handled.
                if (strResult != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the ini reads, the byte conversion, the path check or the file
                // write all end here as false with the exception text plus " catch".
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
            return true;
        }
    }
}
