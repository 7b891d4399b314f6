/*
 * Wraps a set of server calls, one per public method, each of which builds a request dictionary
 * holding LOGIN_ID, CLIENT_ID and call-specific fields, serializes it through the shared
 * jsonpostsendreceive field, posts it under an action name and parses the reply text back into a
 * dictionary. In the reply, RESULT and MESSAGE are common keys: most methods return true only when
 * RESULT equals "PASS", and MESSAGE is copied into the caller's message argument. Payload keys
 * such as DATA, KEYS, SNS or PACKS are walked as lists of rows and reduced to ref string or list
 * outputs. Ten methods catch exceptions and report them through the message argument. GetSFCByASS,
 * both weight methods, GetNewSfcSerialze and the two container methods have no try block, and some
 * of them show a Windows Forms message box instead of filling the message. No method here keeps
 * state between calls other than using that field.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using JSONPostSendReceive_NameSpace;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// Looks up the rows stored for one SFC and flattens them into parrefstrInfo as
        /// "name:value" pairs joined by "|". One "oldSfcN:value" pair follows for each distinct
        /// non-blank sfc value seen in those rows. The text is appended to whatever parrefstrInfo
        /// already holds, so a fresh result needs null passed in. The return value depends only on
        /// RESULT being "PASS", but the outputs are written while the reply is walked, whatever
        /// RESULT turns out to be.
        /// </summary>
        public bool GetSfcKeyBySfc(string parstrURL, string parstrLoginID, string parstrClientID, string sfc, ref string parrefstrInfo, ref string parrefstrMessage)
        {
            try
            {
                string result = null;
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", parstrLoginID);
                aDictionary.Add("CLIENT_ID", parstrClientID);
                aDictionary.Add("SFC", sfc);

                // The request dictionary is serialized here; the same local is reused further down
                // to hold the parsed reply, so the request fields are gone once the reply is
                // converted.
                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                string strsend = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcKeyBySfc", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                // A null from JSON_StringObject is treated as an unreadable reply: the raw reply
                // text becomes the message so the caller can see what came back.
                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                // The cast assumes the reply's root is a JSON object; anything else throws
                // InvalidCastException, which the catch turns into a false return with the
                // exception text plus " catch".
                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


                // Keys are matched by exact, case-sensitive comparison, and unknown keys are
                // ignored. RESULT is only recorded here and judged after the loop, so a DATA entry
                // handled later can still overwrite the message taken from MESSAGE.
                foreach (KeyValuePair<String, Object> kvp in aDictionary)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        result = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "DATA")
                    {
                        // DATA arrives either as a scalar JValue or as a list of row dictionaries.
                        // The scalar case is taken as explanatory text and copied into the
                        // message, not into the info output.
                        if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = kvp.Value.ToString();

                        }
                        else
                        {
                            // Collects distinct trimmed sfc values in first-seen order, so the
                            // oldSfc index follows row order; rows with sfc "A", "B", "A" give
                            // oldSfc0:A and oldSfc1:B.
                            List<string> strChildSfcLists = new List<string>();
                            // The conversion is expected to have turned JSON arrays into
                            // List<object> and objects into Dictionary<string, object>. A DATA
                            // list whose items are not objects fails the row cast and ends in the
                            // catch.
                            List<object> array = (List<object>)(kvp.Value);


                            foreach (object item in array)
                            {
                                Dictionary<string, object> array2 = (Dictionary<string, object>)item;

                                // An empty row ends the scan, so rows after it are not read; the
                                // sfc values already collected are still appended below.
                                if (array2.Count == 0)
                                    break;

                                //取得SFC
                                if (!string.IsNullOrWhiteSpace(array2["sfc"].ToString().Trim()))
                                {
                                    // The comparison uses the trimmed value, so "A " and "A" count
                                    // as one entry.
                                    if (!strChildSfcLists.Contains(array2["sfc"].ToString().Trim()))
                                        strChildSfcLists.Add(array2["sfc"].ToString().Trim());
                                }

                                // Only null, not an empty string, counts as "nothing yet": with
                                // parrefstrInfo equal to "", the first pair is written as
                                // "|N1:V1". Every row needs "sfc", "name" and "value" keys, and a
                                // missing key throws KeyNotFoundException into the catch. Trace:
                                // rows {sfc:"A",name:"N1",value:"V1"} and
                                // {sfc:"A",name:"N2",value:"V2"}, starting from null, give
                                // "N1:V1|N2:V2", and the loop below adds "|oldSfc0:A".
                                if (parrefstrInfo == null)
                                    parrefstrInfo = array2["name"].ToString() + ":" + array2["value"].ToString();
                                else
                                    parrefstrInfo = parrefstrInfo + "|" + array2["name"].ToString() + ":" + array2["value"].ToString();

                            }

                            //combine new features, combine old SFC(s).


                            for (int i = 0; i < strChildSfcLists.Count; i++)
                            {
                                // Adds one oldSfcN pair per collected SFC, with N being its
                                // zero-based position in the distinct list. This check treats a
                                // blank or whitespace value as empty, unlike the null-only check
                                // used for the rows.
                                if (string.IsNullOrWhiteSpace(parrefstrInfo))
                                {
                                    parrefstrInfo = "oldSfc" + (i).ToString() + ":" + strChildSfcLists[i];
                                }
                                else
                                {
                                    parrefstrInfo = parrefstrInfo + "|oldSfc" + (i).ToString() + ":" + strChildSfcLists[i];
                                }
                            }
                        }
                    }
                }
                // A reply without RESULT leaves result null, which also fails this test.
                if (result != "PASS")
                    return false;

            }
            catch (Exception ex)
            {
                // The " catch" suffix marks the message as exception text rather than the server's
                // MESSAGE field.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }

            return true;
        }






        /// <summary>
        /// Get paste time control value by project and product.
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrLoginID"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="parstrProjectID"></param>
        /// <param name="parstrProductID"></param>
        /// <param name="parrefstrInfo"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public bool GetPasteTimeByProjectID(string parstrURL, string parstrLoginID, string parstrClientID, string parstrProjectID, string parstrProductID, ref string parrefstrInfo, ref string parrefstrMessage)
        {
            // Sends the project and product ids and searches the DATA rows for the one whose NAME
            // is "PasteTimeControl". Its VALUE becomes parrefstrInfo, and an empty VALUE is mapped
            // to "0", so callers get "0" rather than an empty string.
            try
            {
                string result = null;
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", parstrLoginID);
                aDictionary.Add("CLIENT_ID", parstrClientID);
                aDictionary.Add("PROJECT_ID", parstrProjectID);
                aDictionary.Add("PRODUCT_ID", parstrProductID);

                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                // The action sent is GetCustomData. The narrowing to the PasteTimeControl entry
                // happens on the client side, in the loop below.
                string strsend = jsonpostsendreceive.JSON_PostData(parstrURL, "GetCustomData", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


                foreach (KeyValuePair<String, Object> kvp in aDictionary)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        result = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "DATA")
                    {
                        // This is the same scalar-versus-list split as in GetSfcKeyBySfc: a scalar
                        // DATA becomes the message and no value is searched.
                        if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = kvp.Value.ToString();

                        }
                        else
                        {
                            List<object> array = (List<object>)(kvp.Value);


                            foreach (object item in array)
                            {
                                // This lookup reads upper-case NAME and VALUE keys. There is no
                                // empty-row break, so a row lacking NAME, including an empty one,
                                // throws KeyNotFoundException and is reported through the catch.
                                Dictionary<string, object> array2 = (Dictionary<string, object>)item;


                                // The first matching row wins, and the method returns true at once
                                // without consulting RESULT. If no row matches, parrefstrInfo
                                // keeps the caller's value and the outcome falls to the RESULT
                                // check.
                                if (array2["NAME"].ToString() == "PasteTimeControl")
                                {
                                    if (string.IsNullOrEmpty(array2["VALUE"].ToString()))
                                        parrefstrInfo = "0";
                                    else
                                        parrefstrInfo = array2["VALUE"].ToString();

                                    return true;
                                }

                            }
                        }
                    }
                }
                if (result != "PASS")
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
        /// Asks GetSfcLogBySSS for the log entries of one SFC, shop order and station, and returns
        /// the first LOG_DATETIME that is not empty, as the text the parsed value yields. Rows with
        /// an empty timestamp are skipped rather than ending the search.
        /// </summary>
        public bool GetStationFinishTime(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, string parstrShoporder, string parstrStationName, ref string parrefstrInfo, ref string parrefstrMessage)
        {
            try
            {
                string result = null;
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", parstrLoginID);
                aDictionary.Add("CLIENT_ID", parstrClientID);
                aDictionary.Add("SFC", parstrSFC);
                aDictionary.Add("SHOPORDER", parstrShoporder);
                aDictionary.Add("LOG_STATION", parstrStationName);

                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                string strsend = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcLogBySSS", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


                foreach (KeyValuePair<String, Object> kvp in aDictionary)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        result = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "DATA")
                    {
                        if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = kvp.Value.ToString();

                        }
                        else
                        {
                            // A scalar DATA, handled just above, fills the message, and the list
                            // branch is then skipped.
                            List<object> array = (List<object>)(kvp.Value);


                            foreach (object item in array)
                            {
                                Dictionary<string, object> array2 = (Dictionary<string, object>)item;

                                // A row without LOG_DATETIME throws KeyNotFoundException, which is
                                // caught below. A hit returns true before RESULT is looked at.
                                // With no hit, the method returns true only on PASS and leaves
                                // parrefstrInfo unchanged.
                                if (!string.IsNullOrEmpty(array2["LOG_DATETIME"].ToString()))
                                {
                                    parrefstrInfo = array2["LOG_DATETIME"].ToString();

                                    return true;
                                }
                            }
                        }
                    }
                }
                if (result != "PASS")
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
        /// Sends only the SFC, with the login and client ids, to the UpdateSfcState action, and
        /// reports success purely from RESULT. No other reply key is read.
        /// </summary>
        public bool UpdateSfcState(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC, ref string parrefstrMessage)
        {
            try
            {
                string result = null;
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", parstrLoginID);
                aDictionary.Add("CLIENT_ID", parstrClientID);
                aDictionary.Add("SFC", parstrSFC);

                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                string strsend = jsonpostsendreceive.JSON_PostData(parstrURL, "UpdateSfcState", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


                foreach (KeyValuePair<String, Object> kvp in aDictionary)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        result = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                }
                // A parsed reply that lacks RESULT fails here as well, since null is not "PASS".
                if (result != "PASS")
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
        /// By Sfc return feature
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrLoginID"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="parstrName"></param>
        /// <param name="parstrValue"></param>
        /// <param name="parrResultValue"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public bool SecquenceSFCToCustomValue(string parstrURL, string parstrLoginID, string parstrClientID, string parstrName, string parstrValue, ref string parrResultValue, ref string parrefstrMessage)
        {
            // parstrName is never sent; only parstrValue goes out, under the SFC key. The name is
            // used locally to pick a row from SFCKEY_LIST, and the "value" of the first row whose
            // "name" equals it exactly (case-sensitive) becomes parrResultValue.
            try
            {
                string result = null;
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", parstrLoginID);
                aDictionary.Add("CLIENT_ID", parstrClientID);
                aDictionary.Add("SFC", parstrValue);

                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                // GetSfcKey is a different action from GetSfcKeyBySfc, which is used in the first
                // method. Its reply is read from SFCKEY_LIST rather than DATA.
                string strsend = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcKey", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


                foreach (KeyValuePair<String, Object> kvp in aDictionary)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        result = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "SFCKEY_LIST")
                    {
                        if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = kvp.Value.ToString();

                        }
                        else
                        {
                            List<object> array = (List<object>)(kvp.Value);


                            foreach (object item in array)
                            {
                                Dictionary<string, object> array2 = (Dictionary<string, object>)item;

                                // An empty row stops the scan, so rows after it are never
                                // compared. With no match, the method returns true on PASS and
                                // parrResultValue keeps its previous value.
                                if (array2.Count == 0)
                                    break;

                                if (array2["name"].ToString() == parstrName)
                                {
                                    parrResultValue = array2["value"].ToString();
                                    return true;

                                }
                            }
                        }
                    }
                }
                if (result != "PASS")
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
        /// 通过ASS码获取SFC
        /// </summary>
        /// <param name="g_strURL"></param>
        /// <param name="g_strLoginID"></param>
        /// <param name="g_strClientID"></param>
        /// <param name="parstrKeyValue"></param>
        /// <param name="strReturnSFC"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public bool GetSFCByASS(string g_strURL, string g_strLoginID, string g_strClientID, string parstrKeyValue, ref string strReturnSFC, ref string strMessage)
        {
            // Has no try block, so network, parse and cast exceptions propagate to the caller. An
            // unparseable reply or a non-PASS result is shown in a modal error box, which blocks
            // until the user closes it.
            string result = null;
            Dictionary<string, object> aDictionary = new Dictionary<string, object>();
            aDictionary.Add("LOGIN_ID", g_strLoginID);
            aDictionary.Add("CLIENT_ID", g_strClientID);
            // The value to look up goes under KEY_VALUE, and the reply's KEYS list is searched for
            // the SFC it belongs to.
            aDictionary.Add("KEY_VALUE", parstrKeyValue);

            string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

            string strsend = jsonpostsendreceive.JSON_PostData(g_strURL, "GetSfcKeyByValue", rs);
            object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

            if (teststring == null)
            {
                // The raw reply is shown in a message box instead of being stored, so strMessage
                // stays as the caller passed it.
                System.Windows.Forms.MessageBox.Show(strsend, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


            foreach (KeyValuePair<String, Object> kvp in aDictionary)
            {
                if (kvp.Key.ToString() == "RESULT")
                    result = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "MESSAGE")
                    strMessage = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "KEYS")
                {
                    // A scalar KEYS or an empty KEYS list returns false with no box shown, before
                    // RESULT is read. strMessage then holds the server's MESSAGE only if that key
                    // was met earlier in the loop.
                    if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                    {
                        return false;

                    }
                    else
                    {
                        List<object> arrayKeyDatas = (List<object>)(kvp.Value);

                        if (arrayKeyDatas.Count == 0)
                            return false;

                        foreach (object itemKeyData in arrayKeyDatas)
                        {
                            // Only the first row is used: its "sfc" becomes strReturnSFC and true
                            // is returned immediately. An empty first row breaks out and leaves
                            // the decision to the RESULT check below.
                            Dictionary<string, object> array2 = (Dictionary<string, object>)itemKeyData;

                            if (array2.Count == 0)
                                break;

                            strReturnSFC = array2["sfc"].ToString();

                            return true;



                        }
                    }
                }
            }
            if (result != "PASS")
            {
                // The box shows strMessage, which is the server's MESSAGE or, if none was sent,
                // the value the caller passed in.
                System.Windows.Forms.MessageBox.Show(strMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Posts one SFC to TotalSfcWeight and copies the reply's UPPER_LIMIT, TOTAL_WEIGHT,
        /// LOWER_LIMIT and MATERIAL_WEIGHT into the matching ref strings as text. No numeric
        /// parsing or comparison against the limits happens here. Each output is written only if
        /// its key is present; otherwise it keeps the caller's value. A non-PASS result returns
        /// false without a box, while an unparseable reply shows one, and exceptions propagate.
        /// </summary>
        public bool TotalSfcWeight(string g_strURL, string g_strLoginID, string g_strClientID, string parstrSFC, ref string UPPER_LIMIT, ref string TOTAL_WEIGHT, ref string LOWER_LIMIT, ref string MATERIAL_WEIGHT, ref string strMessage)
        {
            string result = null;
            Dictionary<string, object> aDictionary = new Dictionary<string, object>();
            aDictionary.Add("LOGIN_ID", g_strLoginID);
            aDictionary.Add("CLIENT_ID", g_strClientID);
            aDictionary.Add("SFC", parstrSFC);


            string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

            string strsend = jsonpostsendreceive.JSON_PostData(g_strURL, "TotalSfcWeight", rs);
            object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

            if (teststring == null)
            {
                System.Windows.Forms.MessageBox.Show(strsend, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


            foreach (KeyValuePair<String, Object> kvp in aDictionary)
            {
                // The outputs are written as the keys are met, so they may hold the server's
                // figures even when false is returned for a non-PASS RESULT.
                if (kvp.Key.ToString() == "RESULT")
                    result = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "MESSAGE")
                    strMessage = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "UPPER_LIMIT")
                    UPPER_LIMIT = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "TOTAL_WEIGHT")
                    TOTAL_WEIGHT = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "LOWER_LIMIT")
                    LOWER_LIMIT = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "MATERIAL_WEIGHT")
                    MATERIAL_WEIGHT = kvp.Value.ToString();

            }
            if (result != "PASS")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 礼品称重
        /// </summary>
        /// <param name="g_strURL"></param>
        /// <param name="g_strLoginID"></param>
        /// <param name="g_strClientID"></param>
        /// <param name="parstrSFC"></param>
        /// <param name="UPPER_LIMIT"></param>
        /// <param name="TOTAL_WEIGHT"></param>
        /// <param name="LOWER_LIMIT"></param>
        /// <param name="MATERIAL_WEIGHT"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public bool TotalSfcWeight_Gift(string g_strURL, string g_strLoginID, string g_strClientID, string parstrSFC, ref string UPPER_LIMIT, ref string TOTAL_WEIGHT, ref string LOWER_LIMIT, ref string MATERIAL_WEIGHT, ref string strMessage)
        {
            // Follows the same flow and fills the same outputs as TotalSfcWeight; only the action
            // name sent differs, GiftSfcWeight.
            string result = null;
            Dictionary<string, object> aDictionary = new Dictionary<string, object>();
            aDictionary.Add("LOGIN_ID", g_strLoginID);
            aDictionary.Add("CLIENT_ID", g_strClientID);
            aDictionary.Add("SFC", parstrSFC);


            string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

            string strsend = jsonpostsendreceive.JSON_PostData(g_strURL, "GiftSfcWeight", rs);
            object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

            if (teststring == null)
            {
                System.Windows.Forms.MessageBox.Show(strsend, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


            foreach (KeyValuePair<String, Object> kvp in aDictionary)
            {
                if (kvp.Key.ToString() == "RESULT")
                    result = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "MESSAGE")
                    strMessage = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "UPPER_LIMIT")
                    UPPER_LIMIT = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "TOTAL_WEIGHT")
                    TOTAL_WEIGHT = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "LOWER_LIMIT")
                    LOWER_LIMIT = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "MATERIAL_WEIGHT")
                    MATERIAL_WEIGHT = kvp.Value.ToString();

            }
            if (result != "PASS")
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// 通过新SFC获取旧SFC
        /// </summary>
        /// <param name="g_strURL"></param>
        /// <param name="g_strLoginID"></param>
        /// <param name="g_strClientID"></param>
        /// <param name="parstrSFC"></param>
        /// <param name="strReturnSFC"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public bool GetNewSfcSerialze(string g_strURL, string g_strLoginID, string g_strClientID, string parstrSFC, ref string strReturnSFC, ref string strMessage)
        {
            // Sends the SFC under NEW_SFC and returns the "oldSfc" field of the first DATA row in
            // strReturnSFC. A scalar or empty DATA returns false at once. An empty first row falls
            // through to the RESULT check, where PASS still yields true with strReturnSFC
            // unchanged. A non-PASS result shows no box.
            string result = null;
            Dictionary<string, object> aDictionary = new Dictionary<string, object>();
            aDictionary.Add("LOGIN_ID", g_strLoginID);
            aDictionary.Add("CLIENT_ID", g_strClientID);
            aDictionary.Add("NEW_SFC", parstrSFC);


            string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

            string strsend = jsonpostsendreceive.JSON_PostData(g_strURL, "GetNewSfcSerialze", rs);
            object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

            if (teststring == null)
            {
                System.Windows.Forms.MessageBox.Show(strsend, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


            foreach (KeyValuePair<String, Object> kvp in aDictionary)
            {
                if (kvp.Key.ToString() == "RESULT")
                    result = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "MESSAGE")
                    strMessage = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "DATA")
                {
                    if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                    {
                        return false;

                    }
                    else
                    {
                        List<object> array = (List<object>)(kvp.Value);

                        if (array.Count == 0)
                            return false;

                        foreach (object item in array)
                        {
                            Dictionary<string, object> array2 = (Dictionary<string, object>)item;

                            if (array2.Count == 0)
                                break;



                            // A first row without "oldSfc" throws KeyNotFoundException, which
                            // reaches the caller because nothing here catches it.
                            strReturnSFC = array2["oldSfc"].ToString();

                            return true;
                        }
                    }
                }
            }
            if (result != "PASS")
                return false;

            return true;
        }


        /// <summary>
        /// 获取栈板里的SFC
        /// </summary>
        /// <param name="g_strURL"></param>
        /// <param name="g_strLoginID"></param>
        /// <param name="g_strClientID"></param>
        /// <param name="ctno"></param>
        /// <param name="strReturnSFCs"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public bool GetContainerSFC(string g_strURL, string g_strLoginID, string g_strClientID, string ctno, ref string strReturnSFCs, ref string strMessage)
        {
            // Fetches the serial numbers held for one CT_NO via GetEvritraContainerSn and appends
            // each one, followed by a comma, to strReturnSFCs. For example, SNS ["S1","S2"] with
            // an empty starting value gives "S1,S2,". The string is appended to rather than
            // replaced, so a non-empty value passed in stays at the front.
            string result = null;
            Dictionary<string, object> aDictionary = new Dictionary<string, object>();
            aDictionary.Add("LOGIN_ID", g_strLoginID);
            aDictionary.Add("CLIENT_ID", g_strClientID);
            aDictionary.Add("CT_NO", ctno);

            string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

            string strsend = jsonpostsendreceive.JSON_PostData(g_strURL, "GetEvritraContainerSn", rs);
            object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

            if (teststring == null)
            {
                System.Windows.Forms.MessageBox.Show(strsend, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


            foreach (KeyValuePair<String, Object> kvp in aDictionary)
            {
                if (kvp.Key.ToString() == "RESULT")
                    result = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "MESSAGE")
                    strMessage = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "SNS")
                {
                    if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                    {
                        return false;

                    }
                    else
                    {
                        List<object> array = (List<object>)(kvp.Value);

                        // A scalar or empty SNS returns false before RESULT is read and without a
                        // message box, unlike the non-PASS path below.
                        if (array.Count == 0)
                            return false;

                        if (array.Count > 0)
                        {
                            foreach (object item in array)
                            {
                                // Concatenating null with a string yields the string in C#, so a
                                // null starting value behaves like an empty one; each item is
                                // written with ToString.
                                strReturnSFCs = strReturnSFCs + item.ToString() + ",";
                            }
                        }
                        else
                            strReturnSFCs = "";
                    }
                }
            }
            // The box shows strMessage and false is returned, but strReturnSFCs may already hold
            // serials appended above.
            if (result != "PASS")
            {
                System.Windows.Forms.MessageBox.Show(strMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取栈板里的SFC和检核码
        /// </summary>
        /// <param name="g_strURL"></param>
        /// <param name="g_strLoginID"></param>
        /// <param name="g_strClientID"></param>
        /// <param name="ctno"></param>
        /// <param name="strReturnSFCs"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public bool GetContainerSFCsandChkNum(string g_strURL, string g_strLoginID, string g_strClientID, string ctno, ref string strReturnSFCs, ref string strMessage)
        {
            // Reads PACKS, a list of two-element lists, and joins each pair as "first-second",
            // with "|" between pairs. For example, PACKS [["S1","C1"],["S2","C2"]] gives
            // "S1-C1|S2-C2". If strReturnSFCs is already non-empty, the first pair is appended
            // after a "|". A non-PASS result returns false without a box.
            string result = null;
            Dictionary<string, object> aDictionary = new Dictionary<string, object>();
            aDictionary.Add("LOGIN_ID", g_strLoginID);
            aDictionary.Add("CLIENT_ID", g_strClientID);
            aDictionary.Add("CT_NO", ctno);

            string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

            string strsend = jsonpostsendreceive.JSON_PostData(g_strURL, "GetContainerSfcsAndChkNumber", rs);
            object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

            if (teststring == null)
            {
                System.Windows.Forms.MessageBox.Show(strsend, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);


            foreach (KeyValuePair<String, Object> kvp in aDictionary)
            {
                if (kvp.Key.ToString() == "RESULT")
                    result = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "MESSAGE")
                    strMessage = kvp.Value.ToString();
                else if (kvp.Key.ToString() == "PACKS")
                {
                    // A scalar PACKS or an empty PACKS list returns false before RESULT is read.
                    if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                    {
                        return false;

                    }
                    else
                    {
                        List<object> array = (List<object>)(kvp.Value);

                        if (array.Count == 0)
                            return false;

                        if (array.Count > 0)
                        {
                            foreach (object item1 in array)
                            {
                                // Each entry must itself be a list with at least two items, and
                                // items past the second are ignored. A shorter list throws
                                // ArgumentOutOfRangeException, and a non-list entry throws
                                // InvalidCastException; both reach the caller.
                                List<object> array1 = (List<object>)item1;
                                if (string.IsNullOrEmpty(strReturnSFCs))
                                {
                                    strReturnSFCs = array1[0].ToString() + "-" + array1[1].ToString();
                                }
                                else
                                {
                                    strReturnSFCs = strReturnSFCs + "|" + array1[0].ToString() + "-" + array1[1].ToString();
                                }
                            }
                        }
                    }
                }
            }
            if (result != "PASS")
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// 检查客户料号是否存在BOM
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrLoginID"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="parstrCusPN"></param>
        /// <param name="parstrbomcom"></param>
        /// <param name="strResult"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public bool CheckCusPNExistsBOM(string parstrURL, string parstrLoginID, string parstrClientID, string parstrCusPN, string parstrbomcom, ref string strResult, ref string parrefstrMessage)
        {
            // Returns true for any reply that parses, whatever its RESULT, and hands the server's
            // verdict back in strResult for the caller to read. False means only that the exchange
            // itself failed: either an unparseable reply, with the raw text in the message, or an
            // exception, with its text plus " catch".
            try
            {
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", parstrLoginID);
                aDictionary.Add("CLIENT_ID", parstrClientID);
                // The customer part number goes out under the key MATEIAL_NO and the component
                // under BOM_COMPONET, spelled exactly as written here.
                aDictionary.Add("MATEIAL_NO", parstrCusPN);
                aDictionary.Add("BOM_COMPONET", parstrbomcom);

                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                string strsend = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckMainMaterial", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);

                foreach (KeyValuePair<String, Object> kvp in aDictionary)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        strResult = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();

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
        /// 检查工单是否存在芯片影印列
        /// </summary>
        /// <param name="parstrURL"></param>
        /// <param name="parstrLoginID"></param>
        /// <param name="parstrClientID"></param>
        /// <param name="parstrshoporder"></param>
        /// <param name="parrefstrMessage"></param>
        /// <returns></returns>
        public bool CheckBOMPNForPrint(string parstrURL, string parstrLoginID, string parstrClientID, string parstrshoporder,  ref string parrefstrMessage)
        {
            // Sends a shop order to GetPrintByClientPn and succeeds only on PASS. Both MESSAGE and
            // ClientPn are written into parrefstrMessage, so the caller sees whichever of the two
            // the loop meets later. The message argument is the only way ClientPn is handed back.
            string result = null;
            try
            {
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", parstrLoginID);
                aDictionary.Add("CLIENT_ID", parstrClientID);
                aDictionary.Add("SHOPORDER", parstrshoporder);

                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                string strsend = jsonpostsendreceive.JSON_PostData(parstrURL, "GetPrintByClientPn", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);

                foreach (KeyValuePair<String, Object> kvp in aDictionary)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        result = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "ClientPn")
                        parrefstrMessage = kvp.Value.ToString();

                }
                if (result != "PASS")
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
        /// Sends an SFC and a remark to the Freeze action and succeeds only when RESULT is "PASS".
        /// </summary>
        public bool Freeze(string g_strURL, string g_strLoginID, string g_strClientID, string strSFC, string strREMARK, ref string parrefstrMessage)
        {
            try
            {
                string result = null;
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", g_strLoginID);
                aDictionary.Add("CLIENT_ID", g_strClientID);
                aDictionary.Add("REMARK", strREMARK);
                aDictionary.Add("SFC", strSFC);

                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                string strsend = jsonpostsendreceive.JSON_PostData(g_strURL, "Freeze", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);

                foreach (KeyValuePair<string, Object> kvp in aDictionary)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        result = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                }

                if (result != "PASS")
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // Unlike the earlier methods, this catch stores the bare exception text without
                // the " catch" suffix.
                parrefstrMessage = ex.Message;
                return false;
            }

        }


        /// <summary>
        /// Asks for the material names of one scheduling id and station and adds each one to
        /// lstStationName. The list is added to, not cleared, so names from earlier calls stay in
        /// it. A null list throws NullReferenceException, which the catch turns into false.
        /// </summary>
        public bool GetStationMateriel(string g_strURL, string g_strLoginID, string g_strClientID, string strSCHEDULING_ID, string strSTATION_NAME, ref List<string> lstStationName, ref string parrefstrMessage)
        {
            try
            {
                string result = null;
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", g_strLoginID);
                aDictionary.Add("CLIENT_ID", g_strClientID);
                aDictionary.Add("SCHEDULING_ID", strSCHEDULING_ID);
                aDictionary.Add("STATION_NAME", strSTATION_NAME);

                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                string strsend = jsonpostsendreceive.JSON_PostData(g_strURL, "GetStationMateriel", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);

                foreach (KeyValuePair<string, Object> kvp in aDictionary)
                {
                    // RESULT is recorded here and judged after the loop. MESSAGE and
                    // MATERIAL_NAMES are tested with separate ifs, and a key can match at most one
                    // of them.
                    if (kvp.Key.ToString() == "RESULT")
                        result = kvp.Value.ToString();
                    else
                    {
                        if (kvp.Key.ToString() == "MESSAGE")
                            parrefstrMessage = kvp.Value.ToString();
                        if (kvp.Key.ToString() == "MATERIAL_NAMES")
                        {
                            // There is no scalar check on MATERIAL_NAMES: if the value is not a
                            // list, the cast throws and the catch returns false with the exception
                            // text. Names are added even if RESULT later turns out not to be PASS.
                            List<object> array = (List<object>)(kvp.Value);
                            foreach (object item in array)
                            {
                                lstStationName.Add(item.ToString());
                            }
                        }
                    }
                }

                if (result != "PASS")
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message;
                return false;
            }

        }


        /// <summary>
        /// Posts the scheduling id, station and material name to the AddLoadCall action. Success
        /// depends only on RESULT equal to "PASS", and an exception's bare text becomes the
        /// message.
        /// </summary>
        public bool AddLoadCall(string g_strURL, string g_strLoginID, string g_strClientID, string strSCHEDULING_ID, string strSTATION_NAME, string strMATERIAL_NAME, ref string parrefstrMessage)
        {
            try
            {
                string result = null;
                Dictionary<string, object> aDictionary = new Dictionary<string, object>();
                aDictionary.Add("LOGIN_ID", g_strLoginID);
                aDictionary.Add("CLIENT_ID", g_strClientID);
                aDictionary.Add("SCHEDULING_ID", strSCHEDULING_ID);
                aDictionary.Add("STATION_NAME", strSTATION_NAME);
                aDictionary.Add("MATERIAL_NAME", strMATERIAL_NAME);

                string rs = this.jsonpostsendreceive.JSON_ObjectString(aDictionary);

                string strsend = jsonpostsendreceive.JSON_PostData(g_strURL, "AddLoadCall", rs);
                object teststring = jsonpostsendreceive.JSON_StringObject(strsend);

                if (teststring == null)
                {
                    parrefstrMessage = strsend;
                    return false;
                }

                aDictionary = jsonpostsendreceive.JSON_toDictionary((JObject)teststring);

                foreach (KeyValuePair<string, Object> kvp in aDictionary)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        result = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                }

                if (result != "PASS")
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                parrefstrMessage = ex.Message;
                return false;
            }
        }
    }
}
