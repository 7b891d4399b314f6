using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ReadWriteLogIni_NameSpace;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JSONPostSendReceive_NameSpace;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary> 
        /// 取得要登入的Shoporder料號
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrshoporder">製令</param>
        /// <param name="parstrkeyname">取號碼</param> 
        /// <param name="parstrPN">取得料號</param>
        /// <param name="parrefstrMessage">異常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetShoporderBomByKeyName(string parstrURL, string parstrLoginID, string parstrClientID,
                                      string parstrshoporder, String parstrkeyname,
                                       ref string parstrPN, ref string parrefstrMessage)
        {
            // Stays null unless the reply has a RESULT key, so a reply without one always ends in
            // a false return.
            string strResult = null;

            try
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:這是登入成功後回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:這是登入成功後回覆的辨識編號
                dict.Add("SHOPORDER", parstrshoporder);      //SHOPORDER:製令
                dict.Add("KEY_NAME", parstrkeyname);    //KEY_NAME:這是取號碼用的

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetShoporderBomByKeyName", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A null parse result means the reply was not JSON, so the raw reply text is
                // handed back as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                // The casts below assume JSON_toDictionary turns nested arrays into List<object>
                // and nested objects into Dictionary<string, object>, while null or scalar values
                // stay as JValue. Any other shape throws, and the catch turns that into a " catch"
                // message.
                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                // Keys are handled in the order they arrive, so a later key can overwrite the
                // message that an earlier key set.
                foreach (KeyValuePair<string, object> i in dict)
                { 
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "DATA")
                    {
                        //DATA有時候會回覆為JValue空值
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // When DATA is null or a scalar, its text replaces any MESSAGE already
                            // read, and parstrPN is left unchanged.
                            parrefstrMessage = i.Value.ToString();
                        }
                        else
                        {
                            //DATA有時候會回覆為[]
                            var mylist = (List<object>)i.Value;
                            // Only the first DATA entry is used. The loop ends after one pass
                            // whether or not that entry holds clientPn.
                            foreach (var myitem in mylist)
                            {
                                //剖析DATA
                                var mydata = (Dictionary<string, object>)myitem;
                                // An empty first entry means no part number came back, and
                                // parstrPN keeps the caller's value.
                                if (mydata.Count == 0)
                                {
                                    break;
                                }
                                // A missing clientPn key throws KeyNotFoundException, which the
                                // catch reports as a failure.
                                parstrPN = mydata["clientPn"].ToString();
                                break;
                            }
                        }

                    }
                }
                
                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false even when parstrPN was already filled
                    // above, so callers should check the return value before using the output.
                    return (false);
                }
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception, such as a transport error or a bad
                // cast, so it can be told apart from a server MESSAGE.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
            // Reached only when RESULT was exactly "PASS". The comparison is case-sensitive.
            return (true);
        }
 
        /// <summary> 
        /// 取得新的SFC序號
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstroldSFC">舊SFC</param> 
        /// <param name="parrefstrNewSFC">取得新SFC</param>
        /// <param name="parrefstrMessage">異常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetOldSfcSerialze(string parstrURL, string parstrLoginID, string parstrClientID,
                                      string parstroldSFC, ref string parrefstrNewSFC, ref string parrefstrMessage)
        {
            // Stays null unless the reply has a RESULT key, so a reply without one always ends in
            // a false return.
            string strResult = null;

            try
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("OLD_SFC", parstroldSFC);  //OLD_SFC:旧SFC序列号

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetOldSfcSerialze", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                // Here DATA is expected to be a single object, not a list as in
                // GetShoporderBomByKeyName, so the cast below assumes the Dictionary shape.
                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                // Keys are handled in the order they arrive, so a later key can overwrite an
                // earlier message.
                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "DATA")
                    {
                        //DATA有時候會回覆為JValue空值
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // When DATA is null or a scalar, its text replaces the message, and
                            // parrefstrNewSFC keeps the caller's value.
                            parrefstrMessage = i.Value.ToString();
                        }
                        else
                        {
                            //剖析DATA
                            var mydata = (Dictionary<string, object>)i.Value;
                            // An empty DATA object stops this loop over the reply keys. Any RESULT
                            // key that comes after DATA is then never read, strResult stays null,
                            // and the method returns false.
                            if (mydata.Count == 0)
                            {
                                break;
                            }

                            // A missing newSfc key throws, and the catch reports it as a failure.
                            parrefstrNewSFC = mydata["newSfc"].ToString();
                        }
                    }
                }

                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even when a new SFC value was already
                    // written out.
                    return (false);
                }
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
            // Reached only when RESULT was exactly "PASS".
            return (true);
        }
        
        /// <summary> 
        /// 根据键位和值取得容子内信息
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrDNName">容子键位</param> 
        ///  <param name="parstrDNValue">容子相应键位的值</param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetContainersByKey(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string parstrDNName, string parstrDNValue, ref string getSFCContainerNo, ref string parrefstrMessage)        
        {
            // Everything in this method, including the declaration of strResult, sits inside the
            // try, so any exception becomes a false return with a message.
            try
            {            
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                // Despite the KEY_NAME and KEY_VALUE names, these carry the container key and its
                // value passed in by the caller.
                dict.Add("KEY_NAME", parstrDNName);  //KEY_NAME：取号规则
                dict.Add("KEY_VALUE", parstrDNValue);  //KEY_VALUE：关键件序列号

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainersByKey", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                // Container numbers are read from the CONTAINERS key. Any DATA key in the reply is
                // ignored here.
                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "CONTAINERS")
                    {
                        //DATA有時候會回覆為JValue空值
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // When CONTAINERS is null or a scalar, its text replaces the message
                            // and no container number is added.
                            parrefstrMessage = i.Value.ToString();
                        }
                        else
                        {
                            //DATA有時候會回覆為[]
                            var mylist = (List<object>)i.Value;
                            // An empty list returns false right away, before RESULT is checked,
                            // even when RESULT is PASS.
                            if (mylist.Count == 0)
                            {
                                parrefstrMessage = "此容器没有装入任何产品";
                                return false;
                            }

                            // Every entry adds one ctNo. A missing ctNo key throws, and the catch
                            // reports it.
                            foreach (var myitem in mylist)
                            {
                                //剖析DATA
                                var mydata = (Dictionary<string, object>)myitem;

                                // The result is appended to whatever the caller passed in. Passing
                                // a non-empty value continues that list instead of starting a new
                                // one.
                                if (string.IsNullOrEmpty(getSFCContainerNo))
                                {
                                    getSFCContainerNo = mydata["ctNo"].ToString();
                                }
                                else
                                {
                                    // Entries are joined with "|". For example, C01 and C02 give
                                    // "C01|C02", and if the caller passed "X" first the result is
                                    // "X|C01|C02".
                                    getSFCContainerNo = getSFCContainerNo + "|" + mydata["ctNo"].ToString();
                                }
                              
                            }
                        }

                    }
                }

                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even though container numbers may
                    // already be appended to the output.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }
        
        /// <summary> 
        /// 取得ShopOrder设定的关键件序列号
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrKeyName">规则</param> 
        ///  <param name="parstrShoporder">制令</param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetStatkeySonByShoporder(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string parstrKeyName, string parstrShoporder, ref string  getsonrule,ref string parrefstrMessage)                                        
        {
            // The whole method sits inside the try, so any exception becomes a false return with a
            // message.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("KEY_NAME", parstrKeyName);  //KEY_NAME:取号规则
                dict.Add("SHOPORDER", parstrShoporder);  //SHOPORDER：制令号

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStatkeySonByShoporder", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                // Rules come from the KEYSON key. Any DATA key in the reply is ignored here.
                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "KEYSON")
                    {
                        //DATA有時候會回覆為JValue空值
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // When KEYSON is null or a scalar, its text replaces the message and
                            // no rule is added.
                            parrefstrMessage = i.Value.ToString();
                        }
                        else
                        {
                            //DATA有時候會回覆為[]
                            var mylist = (List<object>)i.Value;
                            // An empty rule list returns false before RESULT is checked.
                            if (mylist.Count == 0)
                            {
                                parrefstrMessage = "没有配置规则";
                                return false;
                            }
							
							
                            // Each entry must have a sonrule key. If one is missing, the exception
                            // stops the loop and the method fails.
                            foreach (var myitem in mylist)
                            {
                                //剖析DATA
                                var mydata = (Dictionary<string, object>)myitem;

                                // Rules are appended to the value the caller passed in, so pass an
                                // empty or null string to get only this reply's rules.
                                if (string.IsNullOrEmpty(getsonrule))
                                {
                                    getsonrule = mydata["sonrule"].ToString();
                                }
                                else
                                {
                                    // Rules are joined with "|". For example, R1 and R2 give
                                    // "R1|R2".
                                    getsonrule = getsonrule + "|" + mydata["sonrule"].ToString();
                                }
                            }
                        }

                    }
                }

                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even though rules may already be
                    // appended to getsonrule.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }


        /// <summary> 
        /// 取得ShopOrder设定的关键件序列号
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrKeyName">规则</param> 
        /// <param name="parstrShoporder">制令</param> 
        /// <param name="getsonrule"></param> 
        /// <param name="bydmatterno">比对料号</param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetStatkeySonByShoporder1(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string parstrKeyName, string parstrShoporder, ref string getsonrule, ref string bydmatterno, ref string strIntercept, ref string parrefstrMessage)
        {
            // The whole method sits inside the try, so any exception becomes a false return with a
            // message.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("KEY_NAME", parstrKeyName);  //KEY_NAME:取号规则
                // This calls the same server method as GetStatkeySonByShoporder. It also returns
                // the bydmatterno and intercept fields for each rule.
                dict.Add("SHOPORDER", parstrShoporder);  //SHOPORDER：制令号

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStatkeySonByShoporder", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "KEYSON")
                    {
                        //DATA有時候會回覆為JValue空值
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // When KEYSON is null or a scalar, its text replaces the message and
                            // none of the three outputs change.
                            parrefstrMessage = i.Value.ToString();
                        }
                        else
                        {
                            //DATA有時候會回覆為[]
                            var mylist = (List<object>)i.Value;
                            // An empty rule list returns false before RESULT is checked.
                            if (mylist.Count == 0)
                            {
                                parrefstrMessage = "没有配置规则";
                                return false;
                            }


                            // Each entry must have sonrule, bydmatterno and intercept. A missing
                            // key throws partway through the entry, which can leave the three
                            // outputs with different entry counts.
                            foreach (var myitem in mylist)
                            {
                                //剖析DATA
                                var mydata = (Dictionary<string, object>)myitem;

                                // Only getsonrule decides whether this is the first entry. If the
                                // caller passes an empty getsonrule but a non-empty bydmatterno or
                                // strIntercept, those two are overwritten rather than appended to.
                                if (string.IsNullOrEmpty(getsonrule))
                                {
                                    getsonrule = mydata["sonrule"].ToString();
                                    bydmatterno = mydata["bydmatterno"].ToString();
                                    strIntercept = mydata["intercept"].ToString();
                                }
                                else
                                {
                                    // Each output uses its own separator: "|" for rules, ";" for
                                    // part numbers and "※" for intercepts. Two entries give
                                    // "R1|R2", "P1;P2" and "I1※I2", and position n in each list
                                    // belongs to the same entry.
                                    getsonrule = getsonrule + "|" + mydata["sonrule"].ToString();
                                    bydmatterno = bydmatterno + ";" + mydata["bydmatterno"].ToString();
                                    strIntercept = strIntercept + "※" + mydata["intercept"].ToString();
                                }
                            }
                        }

                    }
                }

                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even though the outputs may already
                    // be filled.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }


        /// <summary> 
        /// 取得ShopOrder设定的关键件序列号
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrKeyName">规则</param> 
        /// <param name="parstrShoporder">制令</param> 
        /// <param name="getsonrule"></param> 
        /// <param name="bydpn">比对料号</param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetStatkeySonByShoporder2(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string parstrKeyName, string parstrShoporder, ref string getsonrule, ref string bydpn, ref string strIntercept, ref string parrefstrMessage)
        {
            // Same request and parsing as GetStatkeySonByShoporder1. Only the name of the
            // part-number output differs.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("KEY_NAME", parstrKeyName);  //KEY_NAME:取号规则
                dict.Add("SHOPORDER", parstrShoporder);  //SHOPORDER：制令号

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStatkeySonByShoporder", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "KEYSON")
                    {
                        //DATA有時候會回覆為JValue空值
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // When KEYSON is null or a scalar, its text replaces the message and
                            // none of the three outputs change.
                            parrefstrMessage = i.Value.ToString();
                        }
                        else
                        {
                            //DATA有時候會回覆為[]
                            var mylist = (List<object>)i.Value;
                            // An empty rule list returns false before RESULT is checked.
                            if (mylist.Count == 0)
                            {
                                parrefstrMessage = "没有配置规则";
                                return false;
                            }


                            // Each entry must have sonrule, bydmatterno and intercept. A missing
                            // key throws partway through the entry, which can leave the three
                            // outputs with different entry counts.
                            foreach (var myitem in mylist)
                            {
                                //剖析DATA
                                var mydata = (Dictionary<string, object>)myitem;

                                // Only getsonrule decides whether this is the first entry, so
                                // bydpn and strIntercept are overwritten when getsonrule comes in
                                // empty.
                                if (string.IsNullOrEmpty(getsonrule))
                                {
                                    getsonrule = mydata["sonrule"].ToString();
                                    bydpn = mydata["bydmatterno"].ToString();
                                    strIntercept = mydata["intercept"].ToString();
                                }
                                else
                                {
                                    // Rules are joined with "|", part numbers with ";" and
                                    // intercepts with "※". Position n in each list belongs to the
                                    // same entry.
                                    getsonrule = getsonrule + "|" + mydata["sonrule"].ToString();
                                    bydpn = bydpn + ";" + mydata["bydmatterno"].ToString();
                                    strIntercept = strIntercept + "※" + mydata["intercept"].ToString();
                                }
                            }
                        }

                    }
                }

                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even though the outputs may already
                    // be filled.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }


        /// <summary> 
        /// 获取对应规则的规则(用于多关键件交叉判断)
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrKeyName">规则</param> 
        /// <param name="parstrShoporder">制令</param> 
        /// <param name="strReturnData">比对料号☆截取比对☆规则，多笔以※分隔</param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetStatkeySonByShoporderForKeyPart(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string parstrKeyName, string parstrShoporder, ref string strReturnData, ref string parrefstrMessage)
        {
            // The whole method sits inside the try, so any exception becomes a false return with a
            // message.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("KEY_NAME", parstrKeyName);  //KEY_NAME:取号规则
                dict.Add("SHOPORDER", parstrShoporder);  //SHOPORDER：制令号

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStatkeySonByShoporder", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "KEYSON")
                    {
                        //DATA有時候會回覆為JValue空值
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // When KEYSON is null or a scalar, its text replaces the message and
                            // strReturnData does not change.
                            parrefstrMessage = i.Value.ToString();
                        }
                        else
                        {
                            //DATA有時候會回覆為[]
                            var mylist = (List<object>)i.Value;
                            // An empty rule list returns false before RESULT is checked. A
                            // non-empty list in which no entry has interceptCompare set still
                            // returns true, with nothing appended.
                            if (mylist.Count == 0)
                            {
                                parrefstrMessage = "没有配置规则";
                                return false;
                            }


                            // Each entry needs an interceptCompare key even when that key is
                            // unused. If it is missing, or its value is null, the ToString call
                            // throws.
                            foreach (var myitem in mylist)
                            {
                                //剖析DATA
                                var mydata = (Dictionary<string, object>)myitem;

                                //当此关键件截取后比对有勾选的时候使用
                                if (!string.IsNullOrEmpty(mydata["interceptCompare"].ToString()))
                                {
                                    // Only entries with a non-empty interceptCompare are included.
                                    // The others are skipped without changing the output.
                                    if (string.IsNullOrEmpty(strReturnData))
                                    {
                                        // Each record is built as part number ☆ intercept compare
                                        // ☆ rule. For example, P1, 3 and R1 give "P1☆3☆R1".
                                        strReturnData = mydata["bydmatterno"].ToString() + "☆"
                                            + mydata["interceptCompare"].ToString() + "☆"
                                            + mydata["sonrule"].ToString();
                                    }
                                    else
                                    {
                                        // Records are joined with "※". For example, two entries
                                        // give "P1☆3☆R1※P2☆5☆R2". The result is appended to
                                        // whatever the caller passed in.
                                        strReturnData = strReturnData + "※" + mydata["bydmatterno"].ToString() + "☆"
                                            + mydata["interceptCompare"].ToString() + "☆"
                                            + mydata["sonrule"].ToString();
                                    }
                                }
                            }
                        }

                    }
                }

                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even though strReturnData may already
                    // be filled.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }

        /// <summary> 
        /// 根据料号获取关键件的规则
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="bydpn">比对料号</param> 
        /// <param name="getsonrule"></param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetStatTestJon(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string bydpn, ref string getsonrule, ref string parrefstrMessage)
        {
            // The whole method sits inside the try, so any exception becomes a false return with a
            // message.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("PRIRALOR_MATTER_NO", bydpn);  //PRIRALOR_MATTER_NO:比对料号

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetStatTestJon", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "DATA")
                    {
                        //DATA有時候會回覆為JValue空值
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // When DATA is null or a scalar, its text replaces the message and
                            // getsonrule does not change.
                            parrefstrMessage = i.Value.ToString();
                        }
                        else
                        {
                            //DATA有時候會回覆為[]
                            var mylist = (List<object>)i.Value;
                            // An empty list returns false before RESULT is checked.
                            if (mylist.Count == 0)
                            {
                                parrefstrMessage = "没有配置规则";
                                return false;
                            }


                            // Each entry overwrites getsonrule, so only the last entry's sonrule
                            // is kept.
                            foreach (var myitem in mylist)
                            {
                                //剖析DATA
                                var mydata = (Dictionary<string, object>)myitem;

                                getsonrule = mydata["sonrule"].ToString();
                            }
                        }

                    }
                }

                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even though getsonrule may already be
                    // set.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }


        /// <summary> 
        /// 取得號碼相關資訊
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入後回復的Client ID</param>
        /// <param name="parstrNumberStore">號碼store名稱</param> 
        /// <param name="parstrNumber">號碼</param> 
        /// <param name="parrefstrNumberinfo">回復號碼相關資訊</param> 
        /// <param name="parrefstrMessage">異常訊息值</param> 
        /// <returns>True/False</returns>
        public bool Getnumberinfo(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string parstrNumberStore, string parstrNumber, ref string parrefstrNumberinfo, ref string parrefstrMessage)
        {
            // The whole method sits inside the try, so any exception becomes a false return with a
            // message.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("NUMBER_STORE", parstrNumberStore);
                dict.Add("NUMBER", parstrNumber);
                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetNumberInfo", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);


                // The reply key here is "NumberInfo" in mixed case. The string comparison is
                // case-sensitive.
                foreach (KeyValuePair<string, object> i in dict)
                { 
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "NumberInfo")
                    {
                        // A null or scalar NumberInfo returns false with a fixed message, whatever
                        // RESULT says.
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = "FAIL 无号码相关信息";
                            return false;
                        }
                        else
                        {
                            //剖析DATA
                            var mydata = (Dictionary<string, object>)i.Value;
                            // NumberInfo must be an object with a groupNumbers array. If
                            // groupNumbers is missing, the lookup throws and the catch reports it.
                            var mylist = (List<object>)mydata["groupNumbers"];
                            foreach (var myitem in mylist)
                            {
                                var myinfo = (Dictionary<string, object>)myitem;
                                // The first empty entry ends the scan, so any entries after it are
                                // skipped.
                                if (myinfo.Count == 0)
                                {
                                    break;
                                }
                                // Entries are appended to the value the caller passed in.
                                if (string.IsNullOrEmpty(parrefstrNumberinfo))
                                {
                                    parrefstrNumberinfo = myinfo["title"].ToString() + ":" + myinfo["noNumber"].ToString();
                                }
                                else
                                {
                                    // Each entry is written as title:noNumber, and entries are
                                    // joined with ";". For example, "IMEI1:111;IMEI2:222".
                                    parrefstrNumberinfo = parrefstrNumberinfo + ";" + myinfo["title"].ToString() + ":" + myinfo["noNumber"].ToString();
                                }
                            }
                        }
                    }
                }
                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even though number info may already
                    // be appended.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }
        
        /// <summary> 
        /// 获取IMEI号规则
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrNumberStore">IMEI号的存储名称</param> 
        /// <param name="parstrNumber">料号</param> 
        /// <param name="parrefstrNumberinfo">IMEI规则</param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetIMEINumberRemark(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string parstrNumberStore, string parstrNumber, ref string parrefstrNumberinfo, ref string parrefstrMessage)
        {
            // The whole method sits inside the try, so any exception becomes a false return with a
            // message.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("NUMBER_STORE", parstrNumberStore);
                dict.Add("NUMBER", parstrNumber);
                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetNumberInfo", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);


                foreach (KeyValuePair<string, object> i in dict)
                { 
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "NumberInfo")
                    {
                        // A null or scalar NumberInfo returns false with a fixed message, whatever
                        // RESULT says.
                        if (i.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrMessage = "FAIL 无号码相关信息";
                            return false;
                        }
                        else
                        {
                            //剖析DATA
                            var mydata = (Dictionary<string, object>)i.Value;
                            // NumberInfo must have a remark key. If it is missing, the lookup
                            // throws and the catch reports it.
                            parrefstrNumberinfo = mydata["remark"].ToString();
                        }
                    }
                }
                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even though the remark may already
                    // be read.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }
        
        /// <summary> 
        /// DIM码绑定与检查
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrSFC">产品序列号</param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool  CheckASUSDIM(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string parstrSFC,ref string parrefstrCompare, ref string parrefstrMessage)
        
        {
            // The whole method sits inside the try, so any exception becomes a false return with a
            // message.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("SFC", parstrSFC);

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckBriveriaDim", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                foreach (KeyValuePair<string, object> i in dict)
                { 
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "COMPARE")
                    {
                        // COMPARE is copied as text whatever its JSON type is, and it is set even
                        // when RESULT is not PASS.
                        parrefstrCompare = i.Value.ToString();
                    }
                }
                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false. Callers should still check
                    // parrefstrCompare, because it may already be set.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }
        /// <summary> 
        /// 获取特定的容器中最大已装数
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrCNTRName">容器号</param> 
        /// <param name="getContainerMaxQty">获取的数量</param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool GetContainerMaxQty(string parstrURL, string parstrLoginID, string parstrClientID,
                                      string parstrCNTRName, ref string getContainerMaxQty, ref string parrefstrMessage)
        {
            // The whole method sits inside the try, so any exception becomes a false return with a
            // message.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("CONTAINER_NAME", parstrCNTRName);

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "GetContainerMaxQty", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "QTY")
                    {
                        // The quantity is returned as text, and callers parse it themselves. If
                        // the reply has no QTY key, the caller's value is left unchanged.
                        getContainerMaxQty = i.Value.ToString();
                    }
                }
                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, even though the quantity may already
                    // be set.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }

        /// <summary> 
        /// 检查相关OS版本
        /// </summary> 
        /// <param name="parstrURL">URL</param> 
        /// <param name="parstrLoginID">登入成功識別ID</param>
        /// <param name="parstrClientID">登入所在地Client ID</param>
        /// <param name="parstrSFC">产品序列号</param> 
        /// <param name="parrefstrMessage">异常訊息值</param> 
        /// <returns>True/False</returns>
        public bool CheckBriveriaOsVer(string parstrURL, string parstrLoginID, string parstrClientID,
                                       string parstrSFC, ref string parrefstrMessage)
        
        {
            // The whole method sits inside the try, so any exception becomes a false return with a
            // message.
            try
            {
                // Stays null unless the reply has a RESULT key.
                string strResult = null;
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", parstrLoginID);        //LOGIN_ID:这是登入成功后回覆的辨識編號
                dict.Add("CLIENT_ID", parstrClientID);      //CLIENT_ID:这是登入成功后回覆的辨识编号
                dict.Add("SFC", parstrSFC);

                //Object物件變為JSON字串
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "CheckBriveriaOsVer", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    parrefstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                // Only RESULT and MESSAGE matter here. Pass or fail is the only output.
                foreach (KeyValuePair<string, object> i in dict)
                { 
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        parrefstrMessage = i.Value.ToString();
                    }
                }
                //===============================================================================
                //04.VALIDATE .
                //===============================================================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // A reply other than PASS returns false, and the reason is left in
                    // parrefstrMessage.
                    return (false);
                }
                return (true);
            }
            catch (Exception e)
            {
                // The " catch" suffix marks a local exception rather than a server message.
                parrefstrMessage = e.Message + " catch";
                return (false);
            }
        }
        

    

        /// <summary> 
        /// 根據Name取得Materference系統參數
        /// </summary> 
        /// <param name="strURL">URL</param> 
        /// <param name="strLoginID">登入成功識別ID</param>
        /// <param name="Name">尋找名稱</param> 
        /// <param name="Value">回覆的參數值</param> 
        /// <param name="strMessage">異常訊息值</param>
        public bool GetSystemConfigByName(string strURL, string strLoginID,
                                     string Name, ref string Value, ref string strMessage)
        {
            // Stays null unless the reply has a RESULT key.
            string strResult = null;

            try
            {
                // No CLIENT_ID is sent with this request, unlike the other lookups.
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("LOGIN_ID", strLoginID);        //LOGIN_ID:這是登入成功後回覆的辨識編號
                dict.Add("NAME", Name);        //NAME:查詢name

                //JSON物件回復JSON文字
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(strURL, "GetSystemConfigByName", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    strMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        strMessage = i.Value.ToString();
                    }
                }




                //===================================
                //04.VALIDATE .
                //===================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                    // VALUE is only read after RESULT is PASS, so Value never changes on a failed
                    // reply.
                    return (false);
                }

                // VALUE is looked up in the converted reply after the loop, because the loop does
                // not handle that key.
                if (dict.ContainsKey("VALUE"))
                {
                    // A JSON null VALUE becomes an empty string or throws, depending on how
                    // JSON_toDictionary maps null.
                    Value = dict["VALUE"].ToString();
                }
                else
                {
                    // A PASS reply without a VALUE key still counts as a failure.
                    strMessage = string.Format("获取系统参数({0})失败", Name);
                    return (false);
                }
            }
            catch (Exception err)
            {
                // Unlike the other methods, the exception text is returned here without the "
                // catch" suffix.
                strMessage = err.Message;
                return (false);
            }

            return (true);
        }

        //
        // Login (v5-)
        //
        // 參數: String parstrURL:URL
        //       String parstrUser:USER名稱
        //       String parstrPassword:USER密碼
        //      ref String refstrLoginID:系統回覆辨識編號
        //      ref String refstrMessage:系統回覆訊息
        // 回覆: True:成功/False失敗
        public bool Login(String parstrURL,String parstrUser, String parstrPassword,
                           ref String refstrLoginID, ref String refstrMessage)
        {

            // Stays null unless the reply has a RESULT key.
            string strResult = null;

            try
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                // The user name and password go in the JSON body that is sent to the server.
                dict.Add("USER", parstrUser);  
                dict.Add("PWD", parstrPassword);    
                                
                //JSON物件回復JSON文字
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);

                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(parstrURL, "Login", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    refstrMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                // The LOGIN_ID read here is the value the other methods send as LOGIN_ID.
                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        refstrMessage = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "LOGIN_ID")
                    {
                        //LOGIN_ID是回覆的辨識編號
                        refstrLoginID = i.Value.ToString();
                    }
                }



                //===================================
                //04.VALIDATE .
                //===================================
                //Result等於PASS
                if (strResult != "PASS")
                 {
                   // A reply other than PASS returns false, even though refstrLoginID may already
                   // be set from the reply.
                   return (false);
                 }
    
           }
            catch (Exception err)
            {
                // The exception text is returned without the " catch" suffix.
                refstrMessage = err.Message;

                return (false);
            }
            // Reached only when RESULT was exactly "PASS".
            return (true);

        }

        //
        // 檢查料號附件是否符合要求
        //
        // 参数: String strURL:URL
        //       string strLoginID:登入成功辨识编码       
        //      string strClientID:登入所在地
        //      string strShoporder:制令号
        //      string strLine:线体
        //      ref String strMessage:系統回覆訊息
        // 回覆: True:成功/False失敗
        public bool CheckAccessories(String strURL, string strLoginID,string strClientID,
                                     string strShoporder,string strLine,ref string strMessage)
        {

            // Stays null unless the reply has a RESULT key.
            string strResult = null;

            try
            {
                // The request fields are added in this order: LOGIN_ID, CLIENT_ID, LINE,
                // SHOPORDER.
                Dictionary<string, object> dict = new Dictionary<string, object>();   
                dict.Add("LOGIN_ID", strLoginID);        //LOGIN_ID:這是登入成功後回覆的辨識編號
                dict.Add("CLIENT_ID", strClientID);      //CLIENT_ID:這是登入成功後回覆的辨識編號
                dict.Add("LINE", strLine);        //LINE:線別
                dict.Add("SHOPORDER", strShoporder);        //SHOPORDER:制令
                
                //JSON物件回復JSON文字
                string strJSON = jsonpostsendreceive.JSON_ObjectString(dict);
       
                //Post/Get資料
                string strPostResult = jsonpostsendreceive.JSON_PostData(strURL, "CheckAccessories", strJSON);

                //JSON字串回復Object物件
                var postMessage = jsonpostsendreceive.JSON_StringObject(strPostResult);

                // A reply that is not JSON is passed back unchanged as the message.
                if (postMessage == null)
                {
                    strMessage = strPostResult;
                    return false;
                }

                dict = jsonpostsendreceive.JSON_toDictionary((JObject)postMessage);

                // Only RESULT and MESSAGE matter here. Pass or fail is the only output.
                foreach (KeyValuePair<string, object> i in dict)
                {
                    //===================================
                    //01.VALIDATE 是否有回覆值
                    //===================================
                    if (i.Key.ToString() == "RESULT")
                    {
                        //RESULT是回覆的執行成功/失敗的程序
                        strResult = i.Value.ToString();
                    }
                    else if (i.Key.ToString() == "MESSAGE")
                    {
                        //MESSAGE是回覆的執行結果描述
                        strMessage = i.Value.ToString();
                    }                 
                }

                //===================================
                //04.VALIDATE .
                //===================================
                //Result等於PASS
                if (strResult != "PASS")
                {
                   // A reply other than PASS returns false, and the reason is left in strMessage.
                   return (false);
                }
           }
            catch (Exception err)
            {
                // The exception text is returned without the " catch" suffix.
                strMessage = err.Message;
                return (false);
            }
            // Reached only when RESULT was exactly "PASS".
            return (true);
        }
    }
}
