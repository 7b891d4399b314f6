/*
 * Wraps JSON web-service calls for shop-order counts, station check configuration and container
 * handling (create, open, pack, unpack, clear, list, type lookup) behind bool-returning methods of
 * the partial class JSON_RW_Class. Each method takes the same path. It builds a string-keyed
 * dictionary of request fields and serializes it with the jsonpostsendreceive helper. It then
 * posts the text to parstrURL under a named service, parses the reply into a JObject and then a
 * dictionary, and scans that dictionary for RESULT, MESSAGE and any payload key. Results come back
 * through ref parameters, and parrefstrMessage carries the server MESSAGE, the raw reply when
 * parsing fails, or an exception message ending in " catch". A method returns true only when
 * RESULT is exactly "PASS". Ref values written during the scan stay written when it returns false.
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
        /// Reads the input, fail and pass (OUT_QTY) counts for a shop order from the
        /// GetSfcSsCountTotal service. The three quantities come back as strings exactly as the
        /// server sent them, and a quantity is left untouched if its key is missing from the reply.
        /// Returns true only when RESULT equals "PASS". As in the other methods here, a thrown
        /// exception is reported in parrefstrMessage and the method returns false.
        /// </summary>
        public bool getShoporderQty(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationName,
                                    string parstrShoporderName, ref string parrefstrInputQty, ref string parrefstrFAILQty,
                                    ref string parrefstrPASSQty, ref string parrefstrMessage)
        {
            // Any exception from posting, parsing or casting is caught here; see the method
            // comment for what the caller then sees.
            try
            {
                string strRESULT = null;

                // The request identifies the shop order by SHOPORDER together with login, client
                // and station. Once the request is serialized, this variable is reused to hold the
                // parsed reply.
                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("STATION_NAME", parstrStationName);
                dictMASTER.Add("SHOPORDER", parstrShoporderName);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                // The second argument picks the service, and the body is the JSON text built from
                // dictMASTER just above.
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcSsCountTotal", strJsonString);

                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                // A reply that cannot be turned into an object gives null here, and the unparsed
                // reply text then becomes the message, so the caller still sees what came back.
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                // The cast requires the top-level reply to be a JSON object. An array or scalar
                // reply makes it throw an InvalidCastException, which ends in the catch.
                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                // Keys are compared exactly and case-sensitively, and any other key in the reply
                // is ignored. A quantity whose key is absent keeps the value the caller passed in.
                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        // A null value here would throw on ToString, which turns the whole call
                        // into a failure through the catch.
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "FAIL_QTY")
                    {
                        parrefstrFAILQty = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "OUT_QTY")
                    {
                        parrefstrPASSQty = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "IN_QTY")
                    {
                        parrefstrInputQty = kvMain.Value.ToString();
                    }

                }

                // If the reply has no RESULT key, strRESULT stays null and this test fails, even
                // though some quantities may already have been copied out.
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

        /// <summary>
        /// Asks GetStationCheckConfig for the scan-check rules of one SFC at a station and flattens
        /// the rows of DATA into parrefGetCustomNameValue. The result is a string of '|'-separated
        /// records whose fields are joined by ':'. Only rows with CHECK_TYPE "4" or "1" contribute.
        /// A scalar DATA is returned as it stands.
        /// </summary>
        public bool GetCheckUploadKey(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID,
                                        string parstrSFC, ref string parrefGetCustomNameValue, ref string parrefstrMessage)
        {
            string strRESULT = null;

            try
            {
                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("STATION_ID", parstrStationID);
                dictMASTER.Add("SFC", parstrSFC);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);

                // GetCheckUploadKey and GetCheckUploadKey_BRIVERIA post identical requests to this
                // service and differ only in how they join fields.
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationCheckConfig", strJsonString);
                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                // As in every method here, an unparseable reply is handed back raw in
                // parrefstrMessage.
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "DATA")
                    {
                        // The type is tested by comparing its full name as a string. A single JSON
                        // value such as a string is copied through verbatim, replacing any value
                        // the caller passed in.
                        if (kvMain.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefGetCustomNameValue = kvMain.Value.ToString();
                        }
                        else
                        {
                            // Any non-scalar DATA is cast to a list of rows. A value of another
                            // shape, such as a JSON object, throws here and the method fails
                            // through the catch.
                            List<Object> listData = (List<Object>)kvMain.Value;
                            foreach (Object objData in listData)
                            {
                                Dictionary<string, Object> dictData = (Dictionary<string, Object>)objData;
                                // An empty row ends the whole scan, so every row after it is
                                // dropped, not just skipped.
                                if (dictData.Count == 0)
                                {
                                    break;
                                }

                                // Each key read from a row must be present, or the indexer throws
                                // KeyNotFoundException and the call fails. Rows whose CHECK_TYPE
                                // is neither "4" nor "1" add nothing.
                                if (dictData["CHECK_TYPE"].ToString() == "4")
                                {
                                    // The first record is written bare and later ones get a
                                    // leading '|'. Because the test is for null, a non-null
                                    // starting value from the caller is appended to. Example: a
                                    // type 4 row with RULE R1, SCAN_MESSAGE M and SCAN_COUNT 2
                                    // gives "SN_CHECK_TYPE4:R1:M:2".
                                    if (parrefGetCustomNameValue == null)
                                    {
                                        parrefGetCustomNameValue = "SN_CHECK_TYPE4:" + dictData["RULE"].ToString() + ":"
                                                                                    + dictData["SCAN_MESSAGE"].ToString() + ":"
                                                                                    + dictData["SCAN_COUNT"].ToString();
                                    }
                                    else
                                    {
                                        parrefGetCustomNameValue = parrefGetCustomNameValue + "|SN_CHECK_TYPE4:" + dictData["RULE"].ToString() + ":"
                                                                                            + dictData["SCAN_MESSAGE"].ToString() + ":"
                                                                                            + dictData["SCAN_COUNT"].ToString();
                                    }
                                }
                                else if (dictData["CHECK_TYPE"].ToString() == "1")
                                {
                                    // Type 1 records have no prefix and carry PARAM1, VALUE,
                                    // SCAN_MESSAGE and SCAN_COUNT. Example: after the type 4
                                    // record above, a row P, V, N, 1 makes the result
                                    // "SN_CHECK_TYPE4:R1:M:2|P:V:N:1". Colons inside values are
                                    // not escaped, so splitting on ':' would break such a value
                                    // apart.
                                    if (parrefGetCustomNameValue == null)
                                    {
                                        parrefGetCustomNameValue = dictData["PARAM1"].ToString() + ":"
                                                                 + dictData["VALUE"].ToString() + ":"
                                                                 + dictData["SCAN_MESSAGE"].ToString() + ":"
                                                                 + dictData["SCAN_COUNT"].ToString();
                                    }
                                    else
                                    {
                                        parrefGetCustomNameValue = parrefGetCustomNameValue + "|" + dictData["PARAM1"].ToString() + ":"
                                                                                            + dictData["VALUE"].ToString() + ":"
                                                                                            + dictData["SCAN_MESSAGE"].ToString() + ":"
                                                                                            + dictData["SCAN_COUNT"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }

                // Records built from DATA stay in parrefGetCustomNameValue even when this returns
                // false.
                if (strRESULT != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // KeyNotFoundException and InvalidCastException from the row handling above also
                // land here. A malformed row is therefore reported like any other failure, with "
                // catch" appended to the exception text.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the same GetStationCheckConfig request and walks DATA with the same rules as
        /// GetCheckUploadKey: the stop at the first empty row, the CHECK_TYPE "4"/"1" filter and
        /// '|' between records. The difference is that fields inside a record are joined with '※'
        /// instead of ':'. A value that itself contains a colon therefore stays whole when the
        /// record is split on '※'.
        /// </summary>
        public bool GetCheckUploadKey_BRIVERIA(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID,
                                       string parstrSFC, ref string parrefGetCustomNameValue, ref string parrefstrMessage)
        {
            string strRESULT = null;

            try
            {
                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("STATION_ID", parstrStationID);
                dictMASTER.Add("SFC", parstrSFC);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);

                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationCheckConfig", strJsonString);
                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "DATA")
                    {
                        // A scalar DATA is still copied through unchanged, so it contains no '※'
                        // separators.
                        if (kvMain.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefGetCustomNameValue = kvMain.Value.ToString();
                        }
                        else
                        {
                            List<Object> listData = (List<Object>)kvMain.Value;
                            foreach (Object objData in listData)
                            {
                                Dictionary<string, Object> dictData = (Dictionary<string, Object>)objData;
                                if (dictData.Count == 0)
                                {
                                    // As in the ':' variant, an empty row stops the scan and later
                                    // rows are lost.
                                    break;
                                }

                                if (dictData["CHECK_TYPE"].ToString() == "4")
                                {
                                    if (parrefGetCustomNameValue == null)
                                    {
                                        // The colon directly after the SN_CHECK_TYPE4 prefix is
                                        // kept; only the separators between fields change.
                                        // Example: RULE R1, SCAN_MESSAGE M and SCAN_COUNT 2 give
                                        // "SN_CHECK_TYPE4:R1※M※2".
                                        parrefGetCustomNameValue = "SN_CHECK_TYPE4:" + dictData["RULE"].ToString() + "※"
                                                                                    + dictData["SCAN_MESSAGE"].ToString() + "※"
                                                                                    + dictData["SCAN_COUNT"].ToString();
                                    }
                                    else
                                    {
                                        parrefGetCustomNameValue = parrefGetCustomNameValue + "|SN_CHECK_TYPE4:" + dictData["RULE"].ToString() + "※"
                                                                                            + dictData["SCAN_MESSAGE"].ToString() + "※"
                                                                                            + dictData["SCAN_COUNT"].ToString();
                                    }
                                }
                                else if (dictData["CHECK_TYPE"].ToString() == "1")
                                {
                                    if (parrefGetCustomNameValue == null)
                                    {
                                        // Type 1 record layout:
                                        // PARAM1※VALUE※SCAN_MESSAGE※SCAN_COUNT, preceded by '|'
                                        // when earlier records exist. Example: P, V, N, 1 gives
                                        // "P※V※N※1".
                                        parrefGetCustomNameValue = dictData["PARAM1"].ToString() + "※"
                                                                 + dictData["VALUE"].ToString() + "※"
                                                                 + dictData["SCAN_MESSAGE"].ToString() + "※"
                                                                 + dictData["SCAN_COUNT"].ToString();
                                    }
                                    else
                                    {
                                        parrefGetCustomNameValue = parrefGetCustomNameValue + "|" + dictData["PARAM1"].ToString() + "※"
                                                                                            + dictData["VALUE"].ToString() + "※"
                                                                                            + dictData["SCAN_MESSAGE"].ToString() + "※"
                                                                                            + dictData["SCAN_COUNT"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }

                // A missing RESULT counts as failure here too, whatever was gathered from DATA.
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

        /// <summary>
        /// Posts the same four request fields as GetCheckUploadKey, but to
        /// GetStationCheckConfigSub. Every row before the first empty one is formatted the same
        /// way, with no CHECK_TYPE filter and no SN_CHECK_TYPE4 prefix, as
        /// PARAM1:VALUE:SCAN_MESSAGE:SCAN_COUNT, and records are joined by '|'.
        /// </summary>
        public bool GetCheckUploadSubKey(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID,
                                        string parstrSFC, ref string parrefGetCustomNameValue, ref string parrefstrMessage)
        {
            string strRESULT = null;

            try
            {
                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("STATION_ID", parstrStationID);
                dictMASTER.Add("SFC", parstrSFC);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);

                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationCheckConfigSub", strJsonString);
                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "DATA")
                    {
                        if (kvMain.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefGetCustomNameValue = kvMain.Value.ToString();
                        }
                        else
                        {
                            List<Object> listData = (List<Object>)kvMain.Value;
                            foreach (Object objData in listData)
                            {
                                Dictionary<string, Object> dictData = (Dictionary<string, Object>)objData;
                                // An empty row ends the scan here as well.
                                if (dictData.Count == 0)
                                {
                                    break;
                                }

                                // No CHECK_TYPE is read, so each row must carry all four keys.
                                // Example: rows (P1,V1,M1,3) and (P2,V2,M2,0) give
                                // "P1:V1:M1:3|P2:V2:M2:0", appended to any non-null value the
                                // caller supplied.
                                if (parrefGetCustomNameValue == null)
                                {
                                    parrefGetCustomNameValue = dictData["PARAM1"].ToString() + ":"
                                                             + dictData["VALUE"].ToString() + ":"
                                                             + dictData["SCAN_MESSAGE"].ToString() + ":"
                                                             + dictData["SCAN_COUNT"].ToString();
                                }
                                else
                                {
                                    parrefGetCustomNameValue = parrefGetCustomNameValue + "|" + dictData["PARAM1"].ToString() + ":"
                                                                                        + dictData["VALUE"].ToString() + ":"
                                                                                        + dictData["SCAN_MESSAGE"].ToString() + ":"
                                                                                        + dictData["SCAN_COUNT"].ToString();
                                }

                            }
                        }
                    }
                }

                // Only an exact "PASS" counts as success, so a lower-case or padded value fails.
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

        /// <summary>
        /// Posts OpenContainer for container CT_NO with NEED_SERIALIZE "1" and reads back only
        /// RESULT and MESSAGE. OpenContainerToF and OpenContainerToW send the same fields plus
        /// SERIALIZE_SFC_STATE, which this method leaves out entirely.
        /// </summary>
        public bool OpenContainer(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainerNo);
                dictMASTER.Add("NEED_SERIALIZE", "1");

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "OpenContainer", strJsonString);

                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                // Any payload besides RESULT and MESSAGE is ignored.
                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                }

                // If the reply has no MESSAGE key, parrefstrMessage keeps the caller's value on
                // both success and failure.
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

        /// <summary>
        /// Same as OpenContainer apart from the extra SERIALIZE_SFC_STATE field, set to "F".
        /// </summary>
        public bool OpenContainerToF(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainerNo);
                dictMASTER.Add("NEED_SERIALIZE", "1");
                // Like NEED_SERIALIZE, this value is a fixed string, not taken from a parameter.
                dictMASTER.Add("SERIALIZE_SFC_STATE", "F");

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "OpenContainer", strJsonString);

                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                }

                // Without a RESULT key the open counts as failed.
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

        /// <summary>
        /// Same as OpenContainerToF apart from the SERIALIZE_SFC_STATE value "W". All three open
        /// methods post to the same OpenContainer service name.
        /// </summary>
        public bool OpenContainerToW(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainerNo);
                dictMASTER.Add("NEED_SERIALIZE", "1");
                // This is the only field that differs from the "F" variant.
                dictMASTER.Add("SERIALIZE_SFC_STATE", "W");

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "OpenContainer", strJsonString);

                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                }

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

        /// <summary>
        /// Lists the SFCs packed in container CT_NO through GetContainerSfcs and returns the
        /// 'child' value of each PACKS row in parrefGetSFCList, joined by '|'. An empty PACKS list
        /// makes the call fail with a fixed message even when RESULT is "PASS".
        /// </summary>
        public bool GetContainerSFCs(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo,
                                    ref string parrefGetSFCList, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainerNo);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerSfcs", strJsonString);

                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "PACKS")
                    {
                        // A scalar PACKS goes into parrefstrMessage, the same parameter MESSAGE
                        // writes to. Whichever of the two keys is enumerated later is what the
                        // caller receives.
                        if (kvMain.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = kvMain.Value.ToString();
                        }
                        else
                        {
                            List<Object> listData = (List<Object>)kvMain.Value;
                            // This return happens inside the scan, before RESULT is checked, so an
                            // empty container always fails. A MESSAGE key not yet reached is never
                            // read.
                            if (listData.Count == 0)
                            {
                                // The fixed text replaces any server MESSAGE already copied into
                                // parrefstrMessage.
                                parrefstrMessage = "此容器没有装入任何产品";
                                return false;
                            }

                            // Unlike the check-config methods, an empty row does not stop the
                            // scan. A row without 'child' throws KeyNotFoundException and the call
                            // fails through the catch.
                            foreach (Object objData in listData)
                            {
                                Dictionary<string, Object> dictData = (Dictionary<string, Object>)objData;

                                // Example: rows with child S1, S2 and S3 give "S1|S2|S3". A
                                // non-null list passed in by the caller is extended, not replaced.
                                if (parrefGetSFCList == null)
                                {
                                    parrefGetSFCList = dictData["child"].ToString();
                                }
                                else
                                {
                                    parrefGetSFCList = parrefGetSFCList + "|" + dictData["child"].ToString();
                                }
                            }
                        }
                    }
                }

                // The SFC list may be filled even when RESULT is not "PASS".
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

        /// <summary>
        /// Asks the CreateContainer service to create container CT_NO with type CT_TYPE_ID for a
        /// shop order. Only pass or fail and MESSAGE come back.
        /// </summary>
        public bool CreateContainer(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo,
                                   string parstrCTTpyeID, string parstrShoporder, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainerNo);
                dictMASTER.Add("CT_TYPE_ID", parstrCTTpyeID);
                dictMASTER.Add("SHOPORDER", parstrShoporder);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                // Request and service name are the same as in CreateContainer_JC except that this
                // one sends no REUSE field.
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "CreateContainer", strJsonString);
                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                }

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

        /// <summary>
        /// Sends the same CreateContainer request as CreateContainer plus a REUSE field passed
        /// through verbatim from parstrReuse. The reply is read the same way, for RESULT and
        /// MESSAGE only.
        /// </summary>
        public bool CreateContainer_JC(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo,
                                   string parstrCTTpyeID, string parstrShoporder, string parstrReuse, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainerNo);
                dictMASTER.Add("CT_TYPE_ID", parstrCTTpyeID);
                dictMASTER.Add("SHOPORDER", parstrShoporder);
                dictMASTER.Add("REUSE", parstrReuse);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "CreateContainer", strJsonString);
                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                }

                // Success needs RESULT exactly "PASS"; MESSAGE is copied out either way when
                // present.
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

        /// <summary>
        /// Packs one SFC into container CT_NO through ContainerPacking and reports in
        /// getSFCContainerNo the container number the reply gives in DATA.
        /// </summary>
        public bool PackingContainer(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo, string parstrSFC, ref string getSFCContainerNo, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainerNo);
                dictMASTER.Add("SFC", parstrSFC);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "ContainerPacking", strJsonString);

                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "DATA")
                    {
                        // A scalar DATA is used directly as the container number.
                        if (kvMain.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            getSFCContainerNo = kvMain.Value.ToString();
                        }
                        else
                        {
                            List<Object> listData = (List<Object>)kvMain.Value;
                            // Each non-empty row overwrites getSFCContainerNo, so with several
                            // rows the last ctNo wins. Example: rows with ctNo C1 then C2 leave
                            // "C2". An empty row ends the scan and keeps the value from the rows
                            // before it.
                            foreach (Object objData in listData)
                            {
                                Dictionary<string, Object> dictData = (Dictionary<string, Object>)objData;
                                if (dictData.Count == 0)
                                {
                                    break;
                                }

                                // ctNo is camel-case and must be present in every row read, or the
                                // call fails through the catch.
                                getSFCContainerNo = dictData["ctNo"].ToString();
                            }
                        }
                    }
                }

                // getSFCContainerNo may already hold a value when this returns false.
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

        /// <summary>
        /// Posts ContainerClear for CT_NO and reports only whether RESULT is "PASS", along with any
        /// MESSAGE.
        /// </summary>
        public bool ClearContainer(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainerNo);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "ContainerClear", strJsonString);
                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                }

                // Without a RESULT key the clear counts as failed.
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

        /// <summary>
        /// Posts ContainerOut with a container number and one SFC. The reply is read for RESULT and
        /// MESSAGE only.
        /// </summary>
        public bool OutContainer(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo, string parstrSFC, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainerNo);
                dictMASTER.Add("SFC", parstrSFC);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "ContainerOut", strJsonString);

                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                }

                // MESSAGE, if present, has already been copied out whether or not this branch is
                // taken.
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

        /// <summary>
        /// Looks up a container type by CT_TYPE_NAME, PROJECT_ID and PRODUCT_ID through
        /// GetContainerType. It returns the id and libraryName fields of the CT_TYPE object in the
        /// reply.
        /// </summary>
        public bool GetContainerIDLibrary(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerName, string parstrProjectID, string parstrProductID, ref string parrefstrContainerID, ref string parrefstrLibraryName, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                // GetContainerpackLvevel and GetContainerType post to the same service keyed by
                // CT_NO instead of these three fields.
                dictMASTER.Add("CT_TYPE_NAME", parstrContainerName);
                dictMASTER.Add("PROJECT_ID", parstrProjectID);
                dictMASTER.Add("PRODUCT_ID", parstrProductID);

                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerType", strJsonString);
                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "CT_TYPE")
                    {
                        // A scalar CT_TYPE goes into parrefstrMessage and competes with MESSAGE
                        // for that parameter.
                        if (kvMain.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = kvMain.Value.ToString();
                        }
                        else
                        {
                            // A CT_TYPE that is neither a scalar nor a dictionary makes this cast
                            // throw, ending in the catch.
                            Dictionary<string, Object> dictData = (Dictionary<string, Object>)kvMain.Value;
                            foreach (KeyValuePair<string, Object> kvData in dictData)
                            {
                                // Keys are camel-case and compared exactly. A missing id or
                                // libraryName leaves that ref parameter as the caller passed it,
                                // and the method can still return true.
                                if (kvData.Key == "id")
                                {
                                    parrefstrContainerID = kvData.Value.ToString();
                                }
                                if (kvData.Key == "libraryName")
                                {
                                    parrefstrLibraryName = kvData.Value.ToString();
                                }
                            }
                        }
                    }
                }
                // A missing RESULT key counts as failure even if both values were found.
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

        /// <summary>
        /// Posts GetContainerType for one container number and returns the CT_TYPE field
        /// packLvevel, spelled exactly so, through parrefstrMessage instead of a separate
        /// parameter.
        /// </summary>
        public bool GetContainerpackLvevel(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainer, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainer);


                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerType", strJsonString);
                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "CT_TYPE")
                    {
                        // Here too a scalar CT_TYPE is written into parrefstrMessage, so it can
                        // overwrite or be overwritten by MESSAGE.
                        if (kvMain.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = kvMain.Value.ToString();
                        }
                        else
                        {
                            Dictionary<string, Object> dictData = (Dictionary<string, Object>)kvMain.Value;
                            foreach (KeyValuePair<string, Object> kvData in dictData)
                            {
                                // MESSAGE and packLvevel both write parrefstrMessage, so if
                                // MESSAGE is enumerated after CT_TYPE it replaces the level. If
                                // packLvevel is absent, the caller gets MESSAGE or its own
                                // starting value.
                                if (kvData.Key == "packLvevel")
                                {
                                    parrefstrMessage = kvData.Value.ToString();
                                }
                            }
                        }
                    }
                }
                // On true, parrefstrMessage holds whichever of these values was written last.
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


        /// <summary>
        /// Posts GetContainerType for one container number and hands back the whole CT_TYPE object
        /// in dictMsg, leaving it to the caller to pick fields out.
        /// </summary>
        public bool GetContainerType(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainer, ref Dictionary<string, Object> dictMsg, ref string parrefstrMessage)
        {
            try
            {
                string strRESULT = null;

                Dictionary<string, Object> dictMASTER = new Dictionary<string, Object>();
                dictMASTER.Add("LOGIN_ID", parstrLoginID);
                dictMASTER.Add("CLIENT_ID", parstrClientID);
                dictMASTER.Add("CT_NO", parstrContainer);


                string strJsonString = jsonpostsendreceive.JSON_ObjectString(dictMASTER);
                string strReceive = jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerType", strJsonString);
                object objMain = jsonpostsendreceive.JSON_StringObject(strReceive);
                if (objMain == null)
                {
                    parrefstrMessage = strReceive;
                    return false;
                }

                dictMASTER = jsonpostsendreceive.JSON_toDictionary((JObject)objMain);

                foreach (KeyValuePair<string, Object> kvMain in dictMASTER)
                {
                    if (kvMain.Key.ToString() == "RESULT")
                    {
                        strRESULT = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = kvMain.Value.ToString();
                    }
                    else if (kvMain.Key.ToString() == "CT_TYPE")
                    {
                        if (kvMain.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = kvMain.Value.ToString();
                        }
                        else
                        {
                            // dictMsg is repointed to the dictionary built from the reply; the
                            // caller's original instance is neither filled nor changed. If CT_TYPE
                            // is absent or scalar, dictMsg keeps its incoming reference.
                            dictMsg = (Dictionary<string, Object>)kvMain.Value;
                        }
                    }

                }
                // dictMsg may have been replaced even when this returns false.
                if (strRESULT != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Casting or conversion errors from the CT_TYPE handling end here as a false
                // result with the exception text plus " catch".
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }
    }
}
