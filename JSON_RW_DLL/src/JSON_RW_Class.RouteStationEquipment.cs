/*
 * Wraps a set of server operations for stations, routes, containers, shop orders, SFC keys and
 * equipment, each called as one JSON request and reply. Every method follows the same path. It
 * builds a dictionary that starts with LOGIN_ID and CLIENT_ID and adds its own fields, serializes
 * it with the jsonpostsendreceive helper, and posts it to parstrURL under an operation name. It
 * then parses the reply into a dictionary and walks its top-level keys for RESULT, MESSAGE and any
 * payload it needs. A call succeeds only when RESULT is exactly "PASS". Results come back through
 * ref strings or by filling the ComboBoxes passed in. The methods share no state apart from the
 * helper, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JSONPostSendReceive_NameSpace;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// Sends one station id to the GetAboutStationByStationId operation and returns true only
        /// when RESULT is exactly "PASS". When the reply holds a NEXTPASS object, its "id" is
        /// written to parresstrPassID. parrefstrMessage gets the server's MESSAGE, the raw reply
        /// when it can't be parsed, or the exception text followed by " catch".
        /// </summary>
        public bool getPASSbyStationID(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID,
                                            ref string parresstrPassID, ref string parrefstrMessage)
        {
            try
            {
                string resultvalue = null;
                string strSendJson = null;
                string strReceiveJson = null;
                // keyValues serves twice: first as the request body, then, from the parse step on,
                // as the top-level fields of the reply.
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                // LOGIN_ID and CLIENT_ID lead every request built in this class; the remaining
                // keys are the ones the named operation expects.
                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                keyValues.Add("STATION_ID", parstrStationID);
                // The steps must run in this order: serialize, post with the operation name, then
                // parse the reply text into an object for the key walk.
                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);
                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "GetAboutStationByStationId", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                // When the helper yields no object, the raw reply text is handed back as the
                // message and the key walk is skipped, so the caller still sees what came back.
                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                // The cast assumes the reply's top level is a JSON object; any other top-level
                // shape makes the cast throw, and the catch reports it with the " catch" suffix.
                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                // Each key is tested against every name on each pass. There is no early return in
                // this loop, so the order of keys in the reply has no effect here.
                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "NEXTPASS")
                    {
                        // JValue is Newtonsoft's scalar type, which covers JSON null. A scalar
                        // NEXTPASS therefore means there is no next pass object, and
                        // parresstrPassID keeps the value the caller passed in.
                        if (keyValue.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            // The cast relies on nested objects in the reply arriving as
                            // Dictionary<string, object>. Any other type throws and ends in the
                            // catch with false.
                            Dictionary<string, object> tmpKeyValues = (Dictionary<string, object>)keyValue.Value;
                            foreach (KeyValuePair<string, object> tmpkeyValue in tmpKeyValues)
                            {
                                // The match is case-sensitive on lower-case "id"; GetSFCRouteID
                                // reads its nested route object with upper-case "ID".
                                if (tmpkeyValue.Key.ToString() == "id")
                                {
                                    parresstrPassID = tmpkeyValue.Value.ToString();
                                    break;
                                }
                            }
                        }
                    }
                }

                // A reply with no RESULT key leaves resultvalue null, which also fails. A failing
                // call may still have filled parresstrPassID and the message before reaching this
                // check.
                if (resultvalue != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The " catch" suffix lets the caller tell an exception's text apart from a
                // MESSAGE sent by the server.
                parrefstrMessage = ex.Message + " catch";
                return false;
            }
            return true;
        }
           
        /// <summary>
        /// Posts one container number to RelieveContainerKey. The bool and parrefstrMessage are the
        /// only results; no payload is read from the reply.
        /// </summary>
        public bool ClearContainerKey(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo, ref string parrefstrMessage)
        {
            try
            {
                string resultvalue = null;
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                // The container number travels under the key CT_NO, the same key StopContainer
                // uses.
                keyValues.Add("CT_NO", parstrContainerNo);
                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);
                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "RelieveContainerKey", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                }

                // Only the exact text "PASS" counts as success; any other RESULT, or none at all,
                // returns false with the server's MESSAGE, if one was sent, already in
                // parrefstrMessage.
                if (resultvalue != "PASS")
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
        /// Posts a container number and an optional remark to BlankOutContainer and reports success
        /// or failure the same way as ClearContainerKey.
        /// </summary>
        public bool StopContainer(string parstrURL, string parstrLoginID, string parstrClientID, string parstrContainerNo, string parstrContainerRemark, ref string parrefstrMessage)
        {
            try
            {
                string resultvalue = null;
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                keyValues.Add("CT_NO", parstrContainerNo);
                // A null remark leaves the REMARK key out of the request entirely, but an empty
                // string is still sent as REMARK.
                if (parstrContainerRemark != null)
                {
                    keyValues.Add("REMARK", parstrContainerRemark);
                }
                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);

                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "BlankOutContainer", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                }

                if (resultvalue != "PASS")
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

        #region ***GetSFCRouteID***
       
        /// <summary>
        /// Asks GetCurrentRoute for the route of one SFC and writes its id to RouteID. The id is
        /// either the scalar ROUTE value itself or the "ID" field of a ROUTE object.
        /// </summary>
        public bool GetSFCRouteID(string parstrURL, string parstrLoginID, string parstrClientID, string parstrSFC,
                                   ref string RouteID, ref string parrefstrMessage)
        {
            try
            {
                string resultvalue = null;
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                keyValues.Add("SFC", parstrSFC);

                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);


                // getCurrentRoute posts to this same operation but reads the route's station list
                // instead of its id.
                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "GetCurrentRoute", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "ROUTE")
                    {
                        // A scalar ROUTE has no nested fields, so its own text is used directly as
                        // the route id.
                        if (keyValue.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            RouteID = keyValue.Value.ToString();
                        }
                        else
                        {
                            // For an object ROUTE, only the first "ID" key found is taken, and the
                            // inner loop stops there.
                            Dictionary<string, object> tmpKeyValues_1 = (Dictionary<string, object>)keyValue.Value;
                            foreach (KeyValuePair<string, object> tmpkeyValue in tmpKeyValues_1)
                            {
                                if (tmpkeyValue.Key.ToString() == "ID")
                                {
                                    RouteID = tmpkeyValue.Value.ToString();
                                    break;
                                }
                            }
                        }
                    }
                }

                // RouteID may already be set when RESULT is not "PASS", so callers should check
                // the return value before using it.
                if (resultvalue != "PASS")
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
        #endregion

        #region ***GetStationListByRouteID****

        /// <summary>
        /// Loads the stations of one route into three ComboBoxes: station names in stationlist,
        /// station ids in stationidlist and module ids in moduleidlist. Entry i in each box belongs
        /// to the i-th station of the reply.
        /// </summary>
        public bool GetStationListByRouteID(string parstrURL, string parstrLoginID, string parstrClientID, string RouteID, ComboBox stationlist, ComboBox stationidlist, ComboBox moduleidlist,
                                   ref string parrefstrMessage)
        {
            try
            {
                // All three boxes are cleared together so that their indexes match.
                stationlist.Items.Clear();
                stationidlist.Items.Clear();
                moduleidlist.Items.Clear();
                string resultvalue = null;
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                // The route is sent under ROUTE_ID, while the reply's stations are read from the
                // STATIONS key.
                keyValues.Add("ROUTE_ID", RouteID);

                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);


                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationByRouteId", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "STATIONS")
                    {
                        if (keyValue.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            RouteID = keyValue.Value.ToString();
                        }
                        else
                        {
                            // STATIONS is cast to a list of station objects. Each station must
                            // carry "name", "id" and "module" keys; a missing key throws
                            // KeyNotFoundException, and the catch then returns false with the
                            // boxes holding only the stations added before it.
                            List<object> tmpKeyValues1 = (List<object>)keyValue.Value;

                            foreach (object tmpkeyValue in tmpKeyValues1)
                            {
                                Dictionary<string, object> tmpKeyValues2 = (Dictionary<string, object>)tmpkeyValue;
                                // An empty station object ends the whole loop, so any stations
                                // after it are not loaded either.
                                if (tmpKeyValues2.Count == 0)
                                {
                                    break;
                                }
                                // The name and id are added together so the same index in both
                                // boxes refers to one station.
                                stationlist.Items.Add(tmpKeyValues2["name"].ToString());
                                stationidlist.Items.Add(tmpKeyValues2["id"].ToString());

                                // A module whose text is empty gets a "" placeholder, which keeps
                                // the module box one-to-one with the stations. For example,
                                // stations A with module {id: M1} and B with module "" give module
                                // entries "M1" and "".
                                if (tmpKeyValues2["module"].ToString() != "")//修　增加module
                                {
                                    Dictionary<string, object> tmpKeyValuesmoduleid = new Dictionary<string, object>();
                                    tmpKeyValuesmoduleid = (Dictionary<string, object>)tmpKeyValues2["module"];
                                    // One module entry is added for each "id" key in the module
                                    // object, so keeping the module box aligned with the station
                                    // boxes depends on every module object carrying exactly one
                                    // id.
                                    foreach (KeyValuePair<string, object> tmpKeyValueModule in tmpKeyValuesmoduleid)
                                    {
                                        if (tmpKeyValueModule.Key.ToString() == "id")
                                        {
                                            moduleidlist.Items.Add(tmpKeyValueModule.Value.ToString());
                                        }
                                    }
                                }
                                else
                                {
                                    moduleidlist.Items.Add("");//修　增加module
                                }
                            }
                        }


                    }
                }

                // The boxes are filled as the reply is read, so they may hold stations even when
                // this check returns false.
                if (resultvalue != "PASS")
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
        #endregion

        #region ***GetShoporderObject***
        /// <summary>
        /// Calls GetShoporderInfo for one shop order and flattens the fields of the returned
        /// SHOPORDER object into strGetShoporderObject, in the form key≡value, joined by "|".
        /// </summary>
        public bool GetShoporderObject(string parstrURL, string parstrLoginID, string parstrClientID, string parstrShoporder,
                                          ref string strGetShoporderObject, ref string parrefstrMessage)
        {
            try
            {
                string resultvalue = null;
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                // This method builds its own helper instance for the serialize, post and parse
                // steps instead of using the shared jsonpostsendreceive field.
                JSONPostSendReceiveClass Jsonpostsendreceive = new JSONPostSendReceiveClass();

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                keyValues.Add("SHOPORDER", parstrShoporder);

                strSendJson = Jsonpostsendreceive.JSON_ObjectString(keyValues);


                strReceiveJson = Jsonpostsendreceive.JSON_PostData(parstrURL, "GetShoporderInfo", strSendJson);
                resultObj = Jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = Jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "SHOPORDER")
                    {
                        // A scalar SHOPORDER, including null, returns false at once with a fixed
                        // message saying there is no shop-order information, without waiting for
                        // RESULT.
                        if (keyValue.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = "FAIL 无工单信息";
                            return false;
                        }
                        else
                        {
                            // Each field's value is joined in as text. For example, {"NO": "A1",
                            // "QTY": 5} becomes "NO≡A1|QTY≡5".
                            Dictionary<string, object> keyValues2 = (Dictionary<string, object>)keyValue.Value;
                            foreach (KeyValuePair<string, object> keyValue1 in keyValues2)
                            {
                                // A non-null string passed in by the caller is extended after a
                                // "|" rather than replaced, so pass null to get only this reply's
                                // fields.
                                if (strGetShoporderObject == null)
                                {
                                    strGetShoporderObject = keyValue1.Key + "≡" + keyValue1.Value;
                                }
                                else
                                {
                                    strGetShoporderObject = strGetShoporderObject + "|" + keyValue1.Key + "≡" + keyValue1.Value;
                                }
                            }
                        }
                    }
                }


                if (resultvalue != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Unlike most methods here, the exception text is returned without the " catch"
                // suffix.
                parrefstrMessage = ex.Message;
                return false;
            }
            return true;
        }
        #endregion


        #region ***EquipmentUse***

        /// <summary>
        /// Sends the SFC, station, line and shop order to the EquipmentUse operation and returns
        /// true only on a "PASS" RESULT, with the server's MESSAGE in parrefstrMessage.
        /// </summary>
        public bool EquipmentUse(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID,
                                  string parstrShoporder, string parstrLine, string parstrSFC,
                                  ref string parrefstrInputQty, ref string parrefstrFAILQty, ref string parrefstrPASSQty, ref string parrefstrMessage)
        {
            string resultvalue = null;

            try
            {
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                keyValues.Add("SFC", parstrSFC);
                keyValues.Add("STATION_ID", parstrStationID);
                keyValues.Add("LINE", parstrLine);
                // The request carries six keys: the two caller ids plus SFC, STATION_ID, LINE and
                // SHOPORDER.
                keyValues.Add("SHOPORDER", parstrShoporder);

                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);


                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "EquipmentUse", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                }

                // A missing RESULT leaves resultvalue null and is treated the same as a failure.
                if (resultvalue != "PASS")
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
        #endregion

        /// <summary>
        /// Calls GetCurrentRoute for one SFC and adds the NAME and ID of each entry in the route's
        /// STATION_LIST to the two ComboBoxes. An unparsed reply and a missing route are shown in
        /// an error dialog instead of being written to parrefstrMessage.
        /// </summary>
        public bool getCurrentRoute(string parstrURL, string parstrLoginID, string parstrClientID, string parSFC, ComboBox cmbRouteReturnList, ComboBox cmbRouteReturnIDList, ref string parrefstrMessage)
        {
            try
            {
                string resultvalue = null;
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;


                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                keyValues.Add("SFC", parSFC);

                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);

                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "GetCurrentRoute", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    // The dialog is modal and blocks the calling thread until it is closed.
                    // parrefstrMessage is left untouched on this path.
                    MessageBox.Show(strReceiveJson, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "ROUTE")
                    {
                        // A scalar ROUTE shows a no-route dialog and returns false straight away,
                        // whatever RESULT says.
                        if (keyValue.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            MessageBox.Show("FAIL 无ROUTE信息", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        else
                        {
                            Dictionary<string, object> keyValues2 = (Dictionary<string, object>)keyValue.Value;
                            foreach (KeyValuePair<string, object> keyValue1 in keyValues2)
                            {
                                // STATION_LIST is the only field of the route object that is read;
                                // the other route fields are ignored.
                                if (keyValue1.Key == "STATION_LIST")
                                {
                                    List<object> stationlist = (List<object>)keyValue1.Value;
                                    foreach (object item in stationlist)
                                    {
                                        // Each station entry must have "NAME" and "ID" keys in
                                        // upper case. A missing key throws, and the catch returns
                                        // false with the exception text.
                                        Dictionary<string, object> stationlist1 = (Dictionary<string, object>)item;

                                        // The boxes are not cleared, so repeated calls add to
                                        // them; the Contains checks keep out values already
                                        // present. Each box skips duplicates on its own, so two
                                        // stations both named S1 with ids 10 and 11 give one name
                                        // entry but two id entries.
                                        if (cmbRouteReturnList.Items.Contains(stationlist1["NAME"].ToString()) == false)
                                        {
                                            cmbRouteReturnList.Items.Add(stationlist1["NAME"].ToString());
                                        }

                                        if (cmbRouteReturnIDList.Items.Contains(stationlist1["ID"].ToString()) == false)
                                        {
                                            cmbRouteReturnIDList.Items.Add(stationlist1["ID"].ToString());
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                // Entries added before this point stay in the boxes even when RESULT fails.
                if (resultvalue != "PASS")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception text is returned without the " catch" suffix here.
                parrefstrMessage = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Posts the SFC, target station id and remark to ReworkToStation. There is no try block,
        /// so exceptions from the helper or the casts reach the caller; failures are both shown in
        /// an error dialog and returned as false.
        /// </summary>
        public bool ReworkToStation(String g_strURL, String g_strLoginID, String g_strClientID, string strsfc, string strStation_ID, string strRemark, ref string strMessage)
        {
            string resultvalue = null;
            string strSendJson = null;
            string strReceiveJson = null;
            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            object resultObj = null;

            keyValues.Add("LOGIN_ID", g_strLoginID); //向Dictionary新增鍵/值組
            keyValues.Add("CLIENT_ID", g_strClientID);
            keyValues.Add("SFC", strsfc);
            keyValues.Add("STATION_ID", strStation_ID);
            // REMARK is always added, even when strRemark is null, unlike StopContainer, which
            // leaves out a null remark.
            keyValues.Add("REMARK", strRemark);

            strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);

            strReceiveJson = jsonpostsendreceive.JSON_PostData(g_strURL, "ReworkToStation", strSendJson);
            resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

            // On an unparsed reply only the dialog carries the raw text; strMessage is not set.
            if (resultObj == null)
            {
                MessageBox.Show(strReceiveJson, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

            foreach (KeyValuePair<string, object> keyValue in keyValues)
            {
                if (keyValue.Key.ToString() == "RESULT")
                {
                    resultvalue = keyValue.Value.ToString();
                }
                if (keyValue.Key.ToString() == "MESSAGE")
                {
                    strMessage = keyValue.Value.ToString();
                }
            }

            // The dialog shows strMessage, which holds the server's MESSAGE or, if the reply had
            // none, whatever the caller passed in.
            if (resultvalue != "PASS")
            {
                MessageBox.Show(strMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overload that can name the target station by id, by name or by both. Each of them is
        /// sent only when it is non-empty, while the rest of the flow matches the other overload.
        /// </summary>
        public bool ReworkToStation(String g_strURL, String g_strLoginID, String g_strClientID, string strsfc, string strStation_ID, string strStation_NAME, string strRemark, ref string strMessage)
        {
            string resultvalue = null;
            string strSendJson = null;
            string strReceiveJson = null;
            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            object resultObj = null;

            keyValues.Add("LOGIN_ID", g_strLoginID); //向Dictionary新增鍵/值組
            keyValues.Add("CLIENT_ID", g_strClientID);
            keyValues.Add("SFC", strsfc);
            // With both id and name empty, the request carries neither key, and the server alone
            // decides the outcome.
            if (!string.IsNullOrEmpty(strStation_ID))
                keyValues.Add("STATION_ID", strStation_ID);
            if (!string.IsNullOrEmpty(strStation_NAME))
                keyValues.Add("STATION_NAME", strStation_NAME);
            // REMARK is added without any check, so a null remark is still sent.
            keyValues.Add("REMARK", strRemark);

            strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);

            strReceiveJson = jsonpostsendreceive.JSON_PostData(g_strURL, "ReworkToStation", strSendJson);
            resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

            if (resultObj == null)
            {
                MessageBox.Show(strReceiveJson, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

            foreach (KeyValuePair<string, object> keyValue in keyValues)
            {
                if (keyValue.Key.ToString() == "RESULT")
                {
                    resultvalue = keyValue.Value.ToString();
                }
                if (keyValue.Key.ToString() == "MESSAGE")
                {
                    strMessage = keyValue.Value.ToString();
                }
            }

            if (resultvalue != "PASS")
            {
                MessageBox.Show(strMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks GetSfcKeyByValue whether a key value is already bound. True with a message naming
        /// the SFC means a binding was found; false means no KEYS entries or a failed call. There
        /// is no try block, so exceptions reach the caller.
        /// </summary>
        public bool IsSFCKey(String g_strURL, String g_strLoginID, String g_strClientID, string parstrKeyValue, ref string strMessage)
        {
            string resultvalue = null;
            string strSendJson = null;
            string strReceiveJson = null;
            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            object resultObj = null;

            keyValues.Add("LOGIN_ID", g_strLoginID); //向Dictionary新增鍵/值組
            keyValues.Add("CLIENT_ID", g_strClientID);
            keyValues.Add("KEY_VALUE", parstrKeyValue);

            strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);

            strReceiveJson = jsonpostsendreceive.JSON_PostData(g_strURL, "GetSfcKeyByValue", strSendJson);
            resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

            if (resultObj == null)
            {
                MessageBox.Show(strReceiveJson, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

            foreach (KeyValuePair<string, object> keyValue in keyValues)
            {
                if (keyValue.Key.ToString() == "RESULT")
                {
                    resultvalue = keyValue.Value.ToString();
                }
                if (keyValue.Key.ToString() == "MESSAGE")
                {
                    strMessage = keyValue.Value.ToString();
                }
                if (keyValue.Key.ToString() == "KEYS")
                {
                    // A scalar or empty KEYS returns false at once, with no dialog and without
                    // looking at RESULT.
                    if (keyValue.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                    {
                        return false;
                    }
                    else
                    {
                        List<object> keyValues1 = (List<object>)keyValue.Value;
                        if (keyValues1.Count == 0)
                        {
                            return false;
                        }
                        // Each entry overwrites strMessage, so with several bindings the message
                        // names the last SFC. For key K1 bound to SFC S9, the message is K1
                        // followed by the fixed text and then S9.
                        foreach (object item in keyValues1)
                        {
                            Dictionary<string, object> keyValues2 = (Dictionary<string, object>)item;
                            if (keyValues2.Count == 0)
                            {
                                // An empty entry stops the scan; if it is the first entry,
                                // strMessage keeps the server's MESSAGE or the caller's value.
                                break;
                            }
                            strMessage = parstrKeyValue + "key已经绑定在SFC" + keyValues2["sfc"].ToString();
                        }
                        // Returns true as soon as a non-empty KEYS list has been read. If RESULT
                        // comes after KEYS in the reply, it is never checked.
                        return true;
                    }

                }
            }

            // This check is reached only when the reply has no KEYS key. A failure then also shows
            // strMessage in a dialog.
            if (resultvalue != "PASS")
            {
                MessageBox.Show(strMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Calls CheckStationEquipment with project, station and line but no shop order. Otherwise
        /// it works the same as the next method, which posts to the same operation name.
        /// </summary>
        public bool CheckStationEquipment_BRIVERIA(string parstrURL, string parstrLoginID, string parstrClientID,
                                  string parstrProjectID, string parstrStationID, string parstrLine,
                                  ref string parrefstrMessage)
        {

            // resultvalue is declared outside the try block here, but it is used only inside it.
            string resultvalue = null;

            try
            {
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                keyValues.Add("PROJECT_ID", parstrProjectID);
                keyValues.Add("STATION_ID", parstrStationID);
                // LINE is the last of five keys; no SHOPORDER key is sent in this variant.
                keyValues.Add("LINE", parstrLine);

                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);


                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckStationEquipment", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                }

                // The server's RESULT alone decides success; nothing else in the reply is read.
                if (resultvalue != "PASS")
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
        /// Calls CheckStationEquipment with project, station, line and shop order, and returns true
        /// only on a "PASS" RESULT, with the server's MESSAGE in parrefstrMessage.
        /// </summary>
        public bool CheckStationEquipment(string parstrURL, string parstrLoginID, string parstrClientID,
                                  string parstrProjectID, string parstrStationID, string parstrLine, string parstrShoporder,
                                  ref string parrefstrMessage)
        {

            string resultvalue = null;

            try
            {
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                keyValues.Add("PROJECT_ID", parstrProjectID);
                keyValues.Add("STATION_ID", parstrStationID);
                keyValues.Add("LINE", parstrLine);
                // The only difference from CheckStationEquipment_BRIVERIA's request is this
                // SHOPORDER key.
                keyValues.Add("SHOPORDER", parstrShoporder);

                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);


                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckStationEquipment", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                }

                // A reply with no RESULT key fails here, because resultvalue stays null.
                if (resultvalue != "PASS")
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
        /// Posts an equipment record to GlueBinding: equipment number, station name, line, part
        /// number, equipment name and property. Only the bool and the message come back.
        /// </summary>
        public bool GlueBinding(string parstrURL, string parstrLoginID, string parstrClientID,
                                  string parstrEQNO, string parstrStationName, string parstrLine,
                                  string parstrPN, string parstrEQName, string parstrEQProperty,
                                  ref string parrefstrMessage)
        {
            string resultvalue = null;

            try
            {
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                keyValues.Add("EQ_NO", parstrEQNO);
                keyValues.Add("STATION_NAME", parstrStationName);
                keyValues.Add("LINE", parstrLine);
                // parstrPN is sent under the key TYPE_PN; the other parameters map to keys that
                // match their names.
                keyValues.Add("TYPE_PN", parstrPN);
                keyValues.Add("EQ_NAME", parstrEQName);
                keyValues.Add("EQ_PROPERTY", parstrEQProperty);
                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);


                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "GlueBinding", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                }

                // No payload is read; success depends only on RESULT being "PASS".
                if (resultvalue != "PASS")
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

        #region ***GetNumberShoporder***

        /// <summary>
        /// Looks up a number with GetNumberInfoByNumber. On success, parrefstrMessage carries the
        /// shop order itself rather than a status text, so callers read the result from the message
        /// parameter.
        /// </summary>
        public bool GetNumberShoporder(string parstrURL, string parstrLoginID, string parstrClientID,
                                          string parstrNumber, ref string parrefstrMessage)
        {
            try
            {
                string resultvalue = null;
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                // The number is sent under NUMBER, and the reply is expected under the mixed-case
                // key NumberInfo.
                keyValues.Add("NUMBER", parstrNumber);

                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);
                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "GetNumberInfoByNumber", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "NumberInfo")
                    {
                        // NumberInfo must be an object. A scalar value makes this cast throw, and
                        // the catch returns false with " catch".
                        Dictionary<string, object> keyValues2 = (Dictionary<string, object>)keyValue.Value;

                        if (keyValues2.ContainsKey("shoporder"))
                        {
                            // A shop order that is blank after trimming counts as missing and
                            // returns false with a fixed not-found message.
                            if (keyValues2["shoporder"].ToString().Trim() == string.Empty)
                            {
                                parrefstrMessage = "返回信息找不到工单信息";
                                return false;
                            }

                            // If MESSAGE is visited after NumberInfo, it replaces the shop order
                            // with the server's message.
                            parrefstrMessage = keyValues2["shoporder"].ToString();
                        }
                        else
                        {
                            // A NumberInfo object with no "shoporder" key is treated the same as a
                            // blank one.
                            parrefstrMessage = "返回信息找不到工单信息";
                            return false;
                        }
                    }
                }

                // A non-"PASS" RESULT returns false even though parrefstrMessage may already hold
                // the shop order.
                if (resultvalue != "PASS")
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
        #endregion

        /// <summary>
        /// Reads one field of an SFC's number information from GetSfcNumberInfo.
        /// parstrNumberAttribute is not sent; it only picks which key of the returned INFOS entries
        /// to read, and that key's value comes back in parrefstrMessage.
        /// </summary>
        public bool GetNumberInfo_Attribute(string parstrURL, string parstrLoginID, string parstrClientID,
                                         string parstrNumber, string parstrNumberStore, string parstrNumberAttribute, ref string parrefstrMessage)
        {
            try
            {
                string resultvalue = null;
                string strSendJson = null;
                string strReceiveJson = null;
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                object resultObj = null;

                keyValues.Add("LOGIN_ID", parstrLoginID); //向Dictionary新增鍵/值組
                keyValues.Add("CLIENT_ID", parstrClientID);
                // parstrNumber travels under the key SFC, together with the store under
                // NUMBER_STORE.
                keyValues.Add("SFC", parstrNumber);
                keyValues.Add("NUMBER_STORE", parstrNumberStore);
                strSendJson = jsonpostsendreceive.JSON_ObjectString(keyValues);
                strReceiveJson = jsonpostsendreceive.JSON_PostData(parstrURL, "GetSfcNumberInfo", strSendJson);
                resultObj = jsonpostsendreceive.JSON_StringObject(strReceiveJson);

                if (resultObj == null)
                {
                    parrefstrMessage = strReceiveJson;
                    return false;
                }

                keyValues = jsonpostsendreceive.JSON_toDictionary((Newtonsoft.Json.Linq.JObject)resultObj);

                foreach (KeyValuePair<string, object> keyValue in keyValues)
                {
                    if (keyValue.Key.ToString() == "RESULT")
                    {
                        resultvalue = keyValue.Value.ToString();
                    }
                    if (keyValue.Key.ToString() == "MESSAGE")
                    {
                        parrefstrMessage = keyValue.Value.ToString();
                    }

                    if (keyValue.Key.ToString() == "INFOS")
                    {
                        // INFOS must be a list, since any other type makes the cast throw into the
                        // catch. An empty list fails with a message naming the SFC and the
                        // attribute.
                        if (((List<object>)keyValue.Value).Count == 0)
                        {
                            parrefstrMessage = "SFC:" + parstrNumber + " 未获取到" + parstrNumberAttribute + "信息...";
                            return false;
                        }

                        List<object> keyValues1 = (List<object>)keyValue.Value;
                        // Entries are scanned in order, and the first one holding the attribute
                        // decides the result. An empty entry stops the scan.
                        foreach (object item in keyValues1)
                        {
                            Dictionary<string, object> keyValues2 = (Dictionary<string, object>)item;
                            if (keyValues2.Count == 0)
                            {
                                break;
                            }
                            foreach (KeyValuePair<string, object> tmpkeyValue in keyValues2)
                            {
                                if (tmpkeyValue.Key == parstrNumberAttribute)
                                {
                                    // The value's text is compared with the literal "null". For
                                    // example, with attribute COLOR and entry {"COLOR": "RED"},
                                    // the method returns true with "RED".
                                    if (tmpkeyValue.Value.ToString() == "null")
                                    {
                                        parrefstrMessage = "SFC:" + parstrNumber + " 未获取到" + parstrNumberAttribute + "信息...";
                                        return false;
                                    }
                                    else
                                    {
                                        parrefstrMessage = tmpkeyValue.Value.ToString();
                                        // Returns before RESULT is checked if RESULT comes later
                                        // in the reply, so a found attribute counts as success
                                        // whatever RESULT says.
                                        return true;
                                    }
                                }
                            }
                        }
                    }

                }

                // This check is reached when no entry held the attribute. The outcome then rests
                // on RESULT alone, with parrefstrMessage holding the server's MESSAGE.
                if (resultvalue != "PASS")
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
