/*
 * Wraps JSON-over-HTTP service calls for label lookup, label file download and station start. Most
 * methods build a flat request dictionary, serialize it with jsonpostsendreceive and post it under
 * a named action. They then parse the reply into nested dictionaries and lists and read RESULT,
 * MESSAGE and one payload key, flattening the payload into a delimited string or into ref outputs.
 * Label methods that save files pair printer ports from the local ini file with file names, and
 * they write the bytes into the startup folder through GetStartupFilePath. The instance methods
 * catch every exception and report it as a false result, with the reason in their message
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JSONPostSendReceive_NameSpace;
using ReadWriteLogIni_NameSpace;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Windows.Forms;

namespace JSON_RW_DLL
{
    public partial class JSON_RW_Class
    {
        /// <summary>
        /// 根据标签名，获取对应的标签文件名（String）及标签内容（File）
        /// </summary>
        /// <param name="parstrURL">URL</param>
        /// <param name="parstrLoginID">登录账号</param>
        /// <param name="parstrClientID">客户端ID</param>
        /// <param name="parstrStationID">站点ID</param>
        /// <param name="parstrProduct">机种</param>
        /// <param name="parstrLabelName">站点标签名称</param>
        /// <param name="parrefstrGetPortLabelName">返回打印机端口及其对应的标签名</param>
        /// <param name="parrefstrMessage">提示消息</param>
        /// <returns>true:成功；false:失败</returns>
        public bool getPortLabelbyStationID_ByName(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrProduct, String parstrLabelName, ref string parrefstrGetPortLabelName, ref string parrefstrMessage)
        {
            // RESULT is collected while the reply is walked and checked only after the walk, so a
            // reply without a RESULT key leaves this null and the method returns false.
            string strRESULT = null;
            // The output is cleared first, so a failed call never hands back text from an earlier
            // call through this ref parameter.
            parrefstrGetPortLabelName = null;
            try
            {
                // Request body for the GetStationLabelData action; the label is looked up by
                // LABEL_REMARK, which is filled from parstrLabelName.
                Dictionary<String, Object> dictParams = new Dictionary<String, Object>();
                dictParams.Add("LOGIN_ID", parstrLoginID);
                dictParams.Add("CLIENT_ID", parstrClientID);
                dictParams.Add("LABEL_REMARK", parstrLabelName);

                // Serialize, post and parse run in this order; JSON_PostData receives the URL and
                // the action name as separate arguments.
                String RequestString = this.jsonpostsendreceive.JSON_ObjectString(dictParams);
                String ResultString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationLabelData", RequestString);
                Object jsonResponse = this.jsonpostsendreceive.JSON_StringObject(ResultString);
                // A null parse result means the reply could not be turned into a JSON object, so
                // the raw reply text is returned as the message instead.
                if (jsonResponse == null)
                {
                    parrefstrMessage = ResultString;
                    return (false);
                }

                //netJson
                dictParams = (Dictionary<String, Object>)this.jsonpostsendreceive.JSON_toDictionary((JObject)jsonResponse);
                // Keys may arrive in any order, so every key is examined and each known key
                // updates only its own output; unknown keys are ignored.
                foreach (KeyValuePair<string, Object> kvp in dictParams)
                {
                    // Key matches are exact and case-sensitive, and RESULT must later equal PASS
                    // exactly.
                    if (kvp.Key.ToString() == "RESULT")
                        strRESULT = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "LABELS")
                    {
                        /*获取没有配置站点与模板对应时，上位返回的标签路径名*/
                        if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // LABELS is tested by its runtime type name; when it is a plain JSON
                            // value rather than an array, its text is returned unchanged, and no
                            // ports are read and no files are written.
                            parrefstrGetPortLabelName = kvp.Value.ToString();
                        }
                        else
                        {
                            // Otherwise LABELS is expected as a list whose entries are
                            // dictionaries holding FILE_NAME and a DATA array of byte values; any
                            // other shape fails the cast and ends in the catch with false.
                            List<Object> dataList = (List<Object>)kvp.Value;
                            // Ten port slots; the i-th label is paired with slot i, so a reply
                            // with more than ten labels throws IndexOutOfRangeException in the
                            // pairing loop, after the files have already been written, and the
                            // method returns false.
                            String[] strPorts = new String[10];
                            int iCOUNT;
                            // The ini file is read only when there is at least one label to pair
                            // with a port.
                            if (dataList.Count > 0)
                            {
                                // The same ini file and SYSTEM section supply the port list in
                                // every method here that reads ports.
                                iniRead.IniFile("\\cfg\\localConfig.ini");
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort1", ref strPorts[0]);
                                // A zero return for PrintPort1 is taken as no port configured and
                                // stops the method before any file is written; the later slots are
                                // read without this check and are used as the ini reader leaves
                                // them.
                                if (iCOUNT == 0)
                                {
                                    parrefstrMessage = "没有配置打印机端口，请点击右下角的扳手按钮配置打印机端口";
                                    return false;
                                }
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort2", ref strPorts[1]);
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[2]);
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[3]);
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[4]);
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[5]);
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[6]);
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[7]);
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[8]);
                                iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[9]);
                            }
                            // File names are kept in reply order so the pairing loop below can
                            // match each one to its port slot by position.
                            String[] martixLabel = new String[dataList.Count];
                            int count = 0;
                            // Every entry is decoded and written to disk before any part of the
                            // output string is built.
                            foreach (object data in dataList)
                            {
                                Dictionary<String, Object> DATAdictParams = (Dictionary<String, Object>)data;
                                // An empty entry ends the loop, so the entries after it are
                                // neither written nor named.
                                if (DATAdictParams.Count == 0)
                                    break;
                                // A missing FILE_NAME or DATA key raises KeyNotFoundException,
                                // which the catch turns into false.
                                martixLabel[count] = DATAdictParams["FILE_NAME"].ToString();
                                //获取byte数组
                                List<Object> byteDataList = (List<Object>)DATAdictParams["DATA"];
                                // One output byte per list element, so the file length equals the
                                // length of the DATA array.
                                byte[] bytedata = new byte[byteDataList.Count];
                                for (int i = 0; i < byteDataList.Count; i++)
                                {
                                    // Each value is parsed from its text. Negatives are folded
                                    // into 0..255 with & 0xff, so -56 becomes 200 and -1 becomes
                                    // 255. Non-negative text goes through Byte.Parse, which throws
                                    // OverflowException above 255 and ends the call with false.
                                    if (Int32.Parse(byteDataList[i].ToString()) < 0)
                                        bytedata[i] = (byte)(Int32.Parse(byteDataList[i].ToString()) & 0xff);
                                    else
                                        bytedata[i] = Byte.Parse(byteDataList[i].ToString());
                                }
                                /*将byte流写入文件，保存在程序根目录*/
                                FileStream df = new FileStream(GetStartupFilePath(parstrProduct + "-" + martixLabel[count]), FileMode.Create);
                                // The stream above names the file product + "-" + FILE_NAME inside
                                // the startup folder; FileMode.Create replaces an existing file of
                                // that name, and GetStartupFilePath throws if the name would
                                // resolve outside that folder.
                                df.Write(bytedata, 0, bytedata.Length);
                                df.Close();
                                // count is the slot in martixLabel and advances only after the
                                // entry's file has been written.
                                count++;
                            }
                            // Builds port#product-file entries joined by ';', e.g. ports COM1 and
                            // COM2, product P1 and files a.lab and b.lab give
                            // COM1#P1-a.lab;COM2#P1-b.lab.
                            for (int i = 0; i < dataList.Count; i++)
                            {
                                // The first entry replaces the null set at entry; each later entry
                                // is appended with a leading ';'.
                                if (i == 0)
                                {
                                    parrefstrGetPortLabelName = strPorts[i] + "#" + parstrProduct + "-" + martixLabel[i];
                                }
                                else
                                {
                                    String portname = strPorts[i];
                                    String labelname = martixLabel[i];
                                    parrefstrGetPortLabelName += ";" + portname + "#" + parstrProduct + "-" + labelname;
                                }
                            }

                        }
                    }
                }
                // Files may already be on disk when RESULT turns out not to be PASS; the method
                // still returns false and keeps whatever output string it built.
                if (strRESULT != "PASS")
                    return false;

            }
            catch (Exception e)
            {
                // Exceptions from posting, casting, parsing, byte conversion, the path check or
                // file writing all end here; the " catch" suffix marks the message as coming from
                // an exception rather than from the reply's MESSAGE.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            // Reached only when the reply parsed and RESULT was exactly PASS.
            return true;
        }

        /// <summary>
        /// 根据站点ID，获取标签名字符串
        /// </summary>
        /// <param name="parstrURL">URL</param>
        /// <param name="parstrLoginID">登录账号</param>
        /// <param name="parstrClientID">客户端ID</param>
        /// <param name="parstrStationID">站点ID</param>
        /// <param name="parrefstrGetPortLabelName">返回的标签名</param>
        /// <param name="parrefstrMessage">提示消息</param>
        /// <returns>true:成功；false:失败</returns>
        public Boolean getLabelNamebyStationID_New(String parstrURL, String parstrLoginID, String parstrClientID, String parstrStationID, ref String parrefstrGetPortLabelName, ref String parrefstrMessage)
        {
            // As above, a reply without RESULT leaves this null and the method reports failure.
            string strRESULT = null;
            // Cleared so a failed call leaves no earlier value in the output.
            parrefstrGetPortLabelName = null;
            try
            {
                Dictionary<String, Object> dictParams = new Dictionary<String, Object>();
                dictParams.Add("LOGIN_ID", parstrLoginID);
                dictParams.Add("CLIENT_ID", parstrClientID);
                // This lookup is keyed by STATION_ID and returns label names only; nothing is
                // written to disk and no ports are read.
                dictParams.Add("STATION_ID", parstrStationID);

                String RequestString = this.jsonpostsendreceive.JSON_ObjectString(dictParams);
                // Posted under the GetStationLabelNames action; the reply is parsed the same way
                // as in the other label lookups.
                String ResultString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationLabelNames", RequestString);
                Object jsonResponse = this.jsonpostsendreceive.JSON_StringObject(ResultString);
                // An unparseable reply is handed back as the message text.
                if (jsonResponse == null)
                {
                    parrefstrMessage = ResultString;
                    return (false);
                }

                //netJson
                dictParams = (Dictionary<String, Object>)this.jsonpostsendreceive.JSON_toDictionary((JObject)jsonResponse);
                // Only RESULT, MESSAGE and LABEL_NAMES are read; other keys are skipped.
                foreach (KeyValuePair<string, Object> kvp in dictParams)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        strRESULT = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "LABEL_NAMES")
                    {
                        /*获取没有配置站点与模板对应时，上位返回的标签路径名*/
                        if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            // A scalar LABEL_NAMES value is passed through as its text.
                            parrefstrGetPortLabelName = kvp.Value.ToString();
                        }
                        else
                        {
                            // An array is flattened by joining each element's text with ';', e.g.
                            // ["A.lab","B.lab"] gives A.lab;B.lab; an empty array leaves the
                            // output null.
                            List<Object> dataList = (List<Object>)kvp.Value;
                            for (int i = 0; i < dataList.Count; i++)
                            {
                                if (i == 0)
                                {
                                    parrefstrGetPortLabelName = dataList[i].ToString();
                                }
                                else
                                {
                                    String labelname = dataList[i].ToString();
                                    parrefstrGetPortLabelName += ";" + labelname;
                                }
                            }
                        }
                    }
                }
                // The names may already be filled when this returns false, because the payload is
                // read before the RESULT check.
                if (strRESULT != "PASS")
                    return false;
            }
            catch (Exception e)
            {
                // Any exception, including a failed cast of LABEL_NAMES, is reported with the "
                // catch" suffix.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据标签名，获取标签文件名（String）及标签对象内容（File）
        /// </summary>
        /// <param name="parstrURL">URL</param>
        /// <param name="parstrLoginID">登录账号</param>
        /// <param name="parstrClientID">客户端ID</param>
        /// <param name="parstrLabelName">站点标签名称</param>
        /// <param name="parrefstrGetLabelNames">返回的标签数据</param>
        /// <param name="parrefstrMessage">提示消息</param>
        /// <returns>true:成功；false:失败</returns>
        public Boolean getLabelObjectbyStationName_New(String parstrURL, String parstrLoginID, String parstrClientID, String parstrLabelName, ref String parrefstrGetLabelNames, ref String parrefstrMessage)
        {

            // Stays null unless the reply carries RESULT.
            String strRESULT = null;
            // Cleared so the ';' joining below starts from nothing.
            parrefstrGetLabelNames = null;
            try
            {
                Dictionary<String, Object> dictParams = new Dictionary<String, Object>();
                dictParams.Add("LOGIN_ID", parstrLoginID);
                dictParams.Add("CLIENT_ID", parstrClientID);
                // Queried by LABEL_NAME under the GetLabelInfo action.
                dictParams.Add("LABEL_NAME", parstrLabelName);


                String RequestString = this.jsonpostsendreceive.JSON_ObjectString(dictParams);
                String ResultString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetLabelInfo", RequestString);

                Object jsonResponse = this.jsonpostsendreceive.JSON_StringObject(ResultString);
                // The raw reply becomes the message when it does not parse.
                if (jsonResponse == null)
                {
                    parrefstrMessage = ResultString;
                    return (false);
                }

                dictParams = (Dictionary<string, Object>)this.jsonpostsendreceive.JSON_toDictionary((JObject)jsonResponse);
                foreach (KeyValuePair<string, Object> kvp in dictParams)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        strRESULT = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "LABELS")
                    {
                        // A scalar LABELS value is returned as its text instead of the joined
                        // records.
                        if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrGetLabelNames = kvp.Value.ToString();
                        }
                        else
                        {
                            // Each LABELS entry must carry all seven keys read below; a missing
                            // key throws KeyNotFoundException and the method returns false.
                            List<Object> dataList = (List<Object>)kvp.Value;
                            foreach (object data in dataList)
                            {
                                Dictionary<String, Object> DATAdictParams = (Dictionary<String, Object>)data;
                                // An empty entry ends the loop, so only the records before it are
                                // returned.
                                if (DATAdictParams.Count == 0)
                                    break;
                                // Each entry becomes
                                // id:conditionName:conditionSymbol:conditionValue:filePath:fileType:dataFilename,
                                // and entries are joined by ';'; the null test decides whether a
                                // separator is needed first.
                                if (parrefstrGetLabelNames == null)
                                    parrefstrGetLabelNames = DATAdictParams["id"].ToString() + ":" + DATAdictParams["conditionName"].ToString() + ":" + DATAdictParams["conditionSymbol"].ToString() + ":" + DATAdictParams["conditionValue"].ToString() + ":" + DATAdictParams["filePath"].ToString() + ":" + DATAdictParams["fileType"].ToString() + ":" + DATAdictParams["dataFilename"].ToString();
                                else
                                    parrefstrGetLabelNames = parrefstrGetLabelNames + ";" + DATAdictParams["id"].ToString() + ":" + DATAdictParams["conditionName"].ToString() + ":" + DATAdictParams["conditionSymbol"].ToString() + ":" + DATAdictParams["conditionValue"].ToString() + ":" + DATAdictParams["filePath"].ToString() + ":" + DATAdictParams["fileType"].ToString() + ":" + DATAdictParams["dataFilename"].ToString();
                            }
                        }
                    }
                }
                // The joined records may already be set when RESULT is not PASS.
                if (strRESULT != "PASS")
                    return false;

            }
            catch (Exception e)
            {
                // Exceptions are reported with the " catch" suffix and a false result.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据站点ID，获取对应的站点标签信息
        /// </summary>
        /// <param name="parstrURL">URL</param>
        /// <param name="parstrLoginID">登录账号</param>
        /// <param name="parstrClientID">客户端ID</param>
        /// <param name="parstrStationID">站点ID</param>
        /// <param name="parrefstrGetLabelNames">站点标签数据</param>
        /// <param name="parrefstrMessage">提示消息</param>
        /// <returns>true:成功；false:失败</returns>
        public Boolean GetStationLabelInfo(String parstrURL, String parstrLoginID, String parstrClientID, String parstrStationID, ref String parrefstrGetLabelNames, ref String parrefstrMessage)
        {

            // Null until RESULT is seen in the reply.
            String strRESULT = null;
            // Cleared so the ';' joining below starts from nothing.
            parrefstrGetLabelNames = null;
            try
            {
                Dictionary<String, Object> dictParams = new Dictionary<String, Object>();
                dictParams.Add("LOGIN_ID", parstrLoginID);
                dictParams.Add("CLIENT_ID", parstrClientID);
                // Keyed by STATION_ID under the GetStationLabelInfo action; the payload key read
                // below is LABEL, not LABELS.
                dictParams.Add("STATION_ID", parstrStationID);


                String RequestString = this.jsonpostsendreceive.JSON_ObjectString(dictParams);
                String ResultString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetStationLabelInfo", RequestString);

                Object jsonResponse = this.jsonpostsendreceive.JSON_StringObject(ResultString);
                // The raw reply becomes the message when it does not parse.
                if (jsonResponse == null)
                {
                    parrefstrMessage = ResultString;
                    return (false);
                }

                dictParams = (Dictionary<string, Object>)this.jsonpostsendreceive.JSON_toDictionary((JObject)jsonResponse);
                foreach (KeyValuePair<string, Object> kvp in dictParams)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        strRESULT = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "LABEL")
                    {
                        // A scalar LABEL value is returned as its text.
                        if (kvp.Value.GetType().ToString() == "Newtonsoft.Json.Linq.JValue")
                        {
                            parrefstrGetLabelNames = kvp.Value.ToString();
                        }
                        else
                        {
                            List<Object> dataList = (List<Object>)kvp.Value;
                            foreach (object data in dataList)
                            {
                                // Each entry contributes CONDITION:NAME and entries are joined by
                                // ';', so two entries give C1:N1;C2:N2; a missing key throws and
                                // the method returns false.
                                Dictionary<String, Object> DATAdictParams = (Dictionary<String, Object>)data;
                                // An empty entry ends the loop early.
                                if (DATAdictParams.Count == 0)
                                    break;
                                if (parrefstrGetLabelNames == null)
                                    parrefstrGetLabelNames = DATAdictParams["CONDITION"].ToString() + ":" + DATAdictParams["NAME"].ToString();
                                else
                                    parrefstrGetLabelNames = parrefstrGetLabelNames + ";" + DATAdictParams["CONDITION"].ToString() + ":" + DATAdictParams["NAME"].ToString();
                            }
                        }
                    }
                }
                // The output may already be filled when this returns false.
                if (strRESULT != "PASS")
                    return false;

            }
            catch (Exception e)
            {
                // Exceptions are reported with the " catch" suffix.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取程序根目录下的文件完整路径，文件名不能指向根目录以外
        /// </summary>
        /// <param name="fileName">文件名</param>
        private static string GetStartupFilePath(string fileName)
        {
            // Resolves the startup folder to an absolute path so that the prefix test below
            // compares two normalized paths.
            string strBase = Path.GetFullPath(Application.StartupPath);
            // The trailing separator keeps a sibling folder from passing the test, e.g. base
            // C:\App must not accept C:\AppOther\x.lab.
            if (!strBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                strBase += Path.DirectorySeparatorChar;
            // GetFullPath collapses "." and ".." segments, so a name such as x\..\..\y.lab
            // resolves above the startup folder and fails the test below.
            string strFull = Path.GetFullPath(strBase + fileName);
            // The comparison ignores case, as Windows paths do; callers catch the IOException and
            // report false with its message.
            if (!strFull.StartsWith(strBase, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Invalid label file name: " + fileName);
            // The returned path is absolute and lies inside the startup folder.
            return strFull;
        }

        /// <summary>
        /// 检查路径是否存在
        /// </summary>
        /// <param name="path">路径</param>
        public static bool CheckPath(string path, ref string strFileName)
        {
            // Existence is returned as found, whether or not a file name is extracted below.
            bool isExists = System.IO.File.Exists(path);
            // The pattern matches the run of characters after the last / or \, e.g.
            // D:\labels\a.lab yields a.lab; Multiline also lets $ match before a newline.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"[^/\\]+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.Multiline);
            // When several matches occur, the last one wins; when none match, as for a path ending
            // in a separator, strFileName keeps the value the caller passed in.
            foreach (System.Text.RegularExpressions.Match m in r.Matches(path))
            {
                strFileName = m.Value;//最终的文件名
            }
            return isExists;
        }

        /// <summary>
        /// 根据站点ID及标签名，暂时用于上位没有标签的情况下的。
        /// </summary>
        /// <param name="parstrURL">URL</param>
        /// <param name="parstrLoginID">登录账号</param>
        /// <param name="parstrClientID">客户端ID</param>
        /// <param name="parstrProduct">机种</param>
        /// <param name="parstrLabelName">站点标签名称</param>
        /// <param name="parrefGetPortLabelName">返回打印机端口及其对应的标签名</param>
        /// <param name="parrefstrMessage">提示消息</param>
        /// <returns>true:成功；false:失败</returns>
        public Boolean getPortLabelbyLabelName_New(String parstrURL, String parstrLoginID, String parstrClientID, String parstrProduct, String parstrLabelName, ref String parrefGetPortLabelName, ref String parrefstrMessage)
        {
            // Cleared so the first entry below starts the string.
            parrefGetPortLabelName = null;
            try
            {
                // Label names arrive as one ';'-separated string; a null string throws here and
                // the method returns false.
                String[] labelNames = parstrLabelName.Split(';');
                String[] strPorts = new String[10];
                // Split always returns at least one element, so ports are read for any non-null
                // input, even an empty string.
                if (labelNames.Length > 0)
                {
                    iniRead.IniFile("\\cfg\\localConfig.ini");
                    Int32 iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort1", ref strPorts[0]);
                    // Stops with a message when PrintPort1 is not configured, before any entry is
                    // built.
                    if (iCOUNT == 0)
                    {
                        parrefstrMessage = "没有配置打印机端口，请点击右下角的扳手按钮配置打印机端口";
                        return false;
                    }
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort2", ref strPorts[1]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[2]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[3]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[4]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[5]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[6]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[7]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[8]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref strPorts[9]);
                }
                // count selects the port slot for the current name and is separate from the name
                // index i.
                int count = 0;
                for (int i = 0; i < labelNames.Length; i++)
                {
                    if (parrefGetPortLabelName == null)
                    {
                        // Once ten .LAB names have consumed the ten port slots, the next entry
                        // indexes past the array, throws, and the method returns false.
                        parrefGetPortLabelName = strPorts[count] + "#" + parstrProduct + "-" + labelNames[i];
                    }
                    else
                    {
                        String portname = strPorts[count];
                        String labelname = labelNames[i];
                        parrefGetPortLabelName += ";" + portname + "#" + parstrProduct + "-" + labelname;
                    }
                    // count advances only after a name containing .LAB in any case, so a non-.LAB
                    // name shares the port of the next .LAB name: a.lab;b.txt;c.lab map to ports
                    // 0, 1 and 1.
                    if (labelNames[i] != null && labelNames[i].ToUpper().Contains(".LAB"))
                        count += 1;
                }
            }
            catch (Exception e)
            {
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            // No request is sent here, so true means only that names and ports were combined.
            return true;
        }

        /// <summary>
        /// 根据标签ID，获取对应的标签文件名（String）及标签内容（File）
        /// </summary>
        /// <param name="parstrURL">URL</param>
        /// <param name="parstrLoginID">登录账号</param>
        /// <param name="parstrClientID">客户端ID</param>
        /// <param name="parstrProduct">机种</param>
        /// <param name="parstrLabelID">标签ID</param>
        /// <param name="parrefstrGetPortLabelName">返回打印机端口及其对应的标签名</param>
        /// <param name="parrefstrMessage">提示消息</param>
        /// <returns>true:成功；false:失败</returns>
        public Boolean DownLabelDatabyLabelID_New(String parstrURL, String parstrLoginID, String parstrClientID, String parstrProduct, String parstrLabelID, ref String parrefstrGetPortLabelName, ref String parrefstrMessage)
        {
            // Shared by all items, and checked after each downloaded item.
            string strRESULT = null;
            // Cleared so the first item starts the output string.
            parrefstrGetPortLabelName = null;
            try
            {
                // Each ';'-separated item is either a local file path or a label ID for the
                // server, and the item's position picks its port slot.
                String[] LabelIDs = parstrLabelID.Split(';');
                String[] ports = new String[10];
                // The ports are read once for all items.
                if (LabelIDs.Length > 0)
                {
                    iniRead.IniFile("\\cfg\\localConfig.ini");
                    Int32 iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort1", ref ports[0]);
                    // A missing PrintPort1 stops the call before any item is copied or downloaded.
                    if (iCOUNT == 0)
                    {
                        parrefstrMessage = "没有配置打印机端口，请点击右下角的扳手按钮配置打印机端口";
                        return false;
                    }
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort2", ref ports[1]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref ports[2]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref ports[3]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref ports[4]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref ports[5]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref ports[6]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref ports[7]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref ports[8]);
                    iCOUNT = iniRead.IniReadValue("SYSTEM", "PrintPort3", ref ports[9]);
                }
                // count is both the item index and the port slot, so an eleventh item throws
                // IndexOutOfRangeException after the earlier items have been copied or written.
                for (int count = 0; count < LabelIDs.Length; count++)
                {
                    String tmpLabelName = null;
                    // An existing local file is copied into the startup folder under the name
                    // CheckPath extracted, overwriting any file there, and no request is sent for
                    // it.
                    if (CheckPath(LabelIDs[count], ref tmpLabelName))
                        File.Copy(LabelIDs[count], Application.StartupPath + "\\" + tmpLabelName, true);
                    else
                    {
                        // Otherwise the item is sent as LABEL_ID to the GetLabelData action.
                        Dictionary<String, Object> dictParams = new Dictionary<String, Object>();
                        dictParams.Add("LOGIN_ID", parstrLoginID);
                        dictParams.Add("CLIENT_ID", parstrClientID);
                        dictParams.Add("LABEL_ID", LabelIDs[count]);

                        String RequestString = this.jsonpostsendreceive.JSON_ObjectString(dictParams);
                        String ResultString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "GetLabelData", RequestString);
                        Object jsonResponse = this.jsonpostsendreceive.JSON_StringObject(ResultString);
                        // The loop stops at the first reply that does not parse, leaving the
                        // output with the items handled before it.
                        if (jsonResponse == null)
                        {
                            parrefstrMessage = ResultString;
                            return (false);
                        }

                        //netJson
                        dictParams = (Dictionary<String, Object>)this.jsonpostsendreceive.JSON_toDictionary((JObject)jsonResponse);
                        // The first pass collects RESULT, MESSAGE and FILE_NAME, so the file name
                        // is known before DATA is written, whatever order the keys came in.
                        foreach (KeyValuePair<string, Object> kvp in dictParams)
                        {
                            if (kvp.Key.ToString() == "RESULT")
                                strRESULT = kvp.Value.ToString();
                            else if (kvp.Key.ToString() == "MESSAGE")
                                parrefstrMessage = kvp.Value.ToString();
                            else if (kvp.Key.ToString() == "FILE_NAME")
                                tmpLabelName = kvp.Value.ToString();
                        }

                        //获取二进制文件流
                        foreach (KeyValuePair<string, Object> kvp in dictParams)
                        {
                            // The second pass decodes DATA with the same rule as above, e.g. -56
                            // becomes 200, and saves it as product-FILE_NAME in the startup
                            // folder; the break stops after the first DATA key.
                            if (kvp.Key.ToString() == "DATA")
                            {
                                List<Object> dataList = (List<Object>)kvp.Value;
                                byte[] bytedata = new byte[dataList.Count];
                                for (int i = 0; i < dataList.Count; i++)
                                {
                                    if (Int32.Parse(dataList[i].ToString()) < 0)
                                        bytedata[i] = (byte)(Int32.Parse(dataList[i].ToString()) & 0xff);
                                    else
                                        bytedata[i] = Byte.Parse(dataList[i].ToString());
                                }
                                /*将byte流写入文件，保存在程序根目录*/
                                FileStream df = new FileStream(GetStartupFilePath(parstrProduct + "-" + tmpLabelName), FileMode.Create);
                                df.Write(bytedata, 0, bytedata.Length);
                                df.Close();
                                break;
                            }
                        }
                        // A non-PASS reply stops the loop before this item's entry is added, and
                        // earlier entries stay in the output.
                        if (strRESULT != "PASS")
                            return false;
                    }


                    // Both the copied and the downloaded branch add the same port#product-name
                    // entry, e.g. COM1#P1-a.lab, joined to earlier entries by ';'.
                    if (parrefstrGetPortLabelName == null)
                    {
                        parrefstrGetPortLabelName = ports[count] + "#" + parstrProduct + "-" + tmpLabelName;
                    }
                    else
                    {
                        String portname = ports[count];
                        String labelname = tmpLabelName;
                        parrefstrGetPortLabelName += ";" + portname + "#" + parstrProduct + "-" + labelname;
                    }

                }
            }
            catch (Exception e)
            {
                // Copy, download, decode and path errors all end here with the " catch" suffix.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 站点开始
        /// </summary>
        /// <param name="parstrURL">URL</param>
        /// <param name="parstrLoginID">登录账号</param>
        /// <param name="parstrClientID">客户端ID</param>
        /// <param name="parstrStationID">站点ID</param>
        /// <param name="parstrStationName">站点名称</param>
        /// <param name="parstrSchedulingID">SchedulingID</param>
        /// <param name="parstrShoporder">当前工单</param>
        /// <param name="parstrLine">当前线体</param>
        /// <param name="parstrSFC">当前SFC</param>
        /// <param name="parBoardCount">条码数量</param>
        /// <param name="parstrUser">当前操作人员</param>
        /// <param name="parrefstrInputQty">返回SFC投入数量</param>
        /// <param name="parrefstrFAILQty">返回SFC失败数量</param>
        /// <param name="parrefstrPASSQty">返回SFC通过数量</param>
        /// <param name="parrefstrMessage">返回提示消息</param>
        /// <returns>true:成功；false:失败</returns>
        public Boolean Start(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrStationName, String parstrSchedulingID, String parstrShoporder, string parstrLine, String parstrSFC, String parBoardCount, String parstrUser,
                            ref String parrefstrInputQty, ref String parrefstrFAILQty, ref String parrefstrPASSQty, ref String parrefstrMessage)
        {
            // Null until RESULT is read; a reply without it returns false.
            string strRESULT = null;
            try
            {
                Dictionary<String, Object> dictParams = new Dictionary<String, Object>();
                dictParams.Add("LOGIN_ID", parstrLoginID);
                dictParams.Add("CLIENT_ID", parstrClientID);
                // SFC is always sent; the station is identified by STATION_ID when it is given,
                // else by STATION_NAME, and when both are null neither key is sent.
                dictParams.Add("SFC", parstrSFC);
                if (parstrStationID != null)
                    dictParams.Add("STATION_ID", parstrStationID);
                else if (parstrStationName != null)
                    dictParams.Add("STATION_NAME", parstrStationName);
                // These keys are added even when their values are null, leaving how null is
                // serialized to JSON_ObjectString.
                dictParams.Add("LINE", parstrLine);
                dictParams.Add("SHOPORDER", parstrShoporder);
                dictParams.Add("SCHEDULING_ID", parstrSchedulingID);
                dictParams.Add("BOARD_COUNT", parBoardCount);
                dictParams.Add("LOG_OPERATOR", parstrUser);

                String RequestString = this.jsonpostsendreceive.JSON_ObjectString(dictParams);
                // Posted under the Start action; per-SFC counts come back under SFC_SS_COUNT.
                String ResultString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "Start", RequestString);
                Object jsonResponse = this.jsonpostsendreceive.JSON_StringObject(ResultString);
                // An unparseable reply is returned as the message text.
                if (jsonResponse == null)
                {
                    parrefstrMessage = ResultString;
                    return (false);
                }


                dictParams = (Dictionary<String, Object>)this.jsonpostsendreceive.JSON_toDictionary((JObject)jsonResponse);
                foreach (KeyValuePair<string, Object> kvp in dictParams)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        strRESULT = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // A scalar SFC_SS_COUNT is skipped and the three quantity outputs keep
                        // their incoming values; an object is read key by key.
                        if (kvp.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            Dictionary<String, Object> StartdictParams = (Dictionary<String, Object>)kvp.Value;
                            foreach (KeyValuePair<string, Object> Startkvp in StartdictParams)
                            {
                                // FAIL_QTY fills the fail output, OUT_QTY the pass output and
                                // IN_QTY the input output, each as the text of the value sent; an
                                // absent key leaves its output unchanged.
                                if (Startkvp.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = Startkvp.Value.ToString();
                                else if (Startkvp.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = Startkvp.Value.ToString();
                                else if (Startkvp.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = Startkvp.Value.ToString();
                            }
                        }
                    }
                }
                // Quantities and message may already be filled when RESULT is not PASS.
                if (strRESULT != "PASS")
                    return false;

            }
            catch (Exception e)
            {
                // Exceptions are reported with the " catch" suffix and a false result.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            return true;
        }
        /// <summary>
        /// 站点开始,传入实际站点线体
        /// </summary>
        public Boolean Start(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrStationName, String parstrSchedulingID, String parstrShoporder, string parstrLine, String parstrSFC, String parBoardCount, String parstrUser,string parstrActuralLine, 
                            ref String parrefstrInputQty, ref String parrefstrFAILQty, ref String parrefstrPASSQty, ref String parrefstrMessage)
        {
            // Null until RESULT is read from the reply.
            string strRESULT = null;
            try
            {
                Dictionary<String, Object> dictParams = new Dictionary<String, Object>();
                dictParams.Add("LOGIN_ID", parstrLoginID);
                dictParams.Add("CLIENT_ID", parstrClientID);
                dictParams.Add("SFC", parstrSFC);
                // STATION_ID is preferred over STATION_NAME, as in the overload above.
                if (parstrStationID != null)
                    dictParams.Add("STATION_ID", parstrStationID);
                else if (parstrStationName != null)
                    dictParams.Add("STATION_NAME", parstrStationName);
                dictParams.Add("LINE", parstrLine);
                dictParams.Add("SHOPORDER", parstrShoporder);
                dictParams.Add("SCHEDULING_ID", parstrSchedulingID);
                dictParams.Add("BOARD_COUNT", parBoardCount);
                dictParams.Add("LOG_OPERATOR", parstrUser);
                // ACTUAL_LINE is sent only when non-empty, so null or an empty string produces the
                // same request as the overload without this parameter.
                if (!string.IsNullOrEmpty(parstrActuralLine)) {
                    dictParams.Add("ACTUAL_LINE", parstrActuralLine);
                }
                

                String RequestString = this.jsonpostsendreceive.JSON_ObjectString(dictParams);
                // Same action and reply handling as the overload above.
                String ResultString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "Start", RequestString);
                Object jsonResponse = this.jsonpostsendreceive.JSON_StringObject(ResultString);
                // An unparseable reply is returned as the message text.
                if (jsonResponse == null)
                {
                    parrefstrMessage = ResultString;
                    return (false);
                }


                dictParams = (Dictionary<String, Object>)this.jsonpostsendreceive.JSON_toDictionary((JObject)jsonResponse);
                foreach (KeyValuePair<string, Object> kvp in dictParams)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        strRESULT = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // Scalar counts are skipped; an object fills the fail, pass and input
                        // quantities.
                        if (kvp.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            Dictionary<String, Object> StartdictParams = (Dictionary<String, Object>)kvp.Value;
                            foreach (KeyValuePair<string, Object> Startkvp in StartdictParams)
                            {
                                if (Startkvp.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = Startkvp.Value.ToString();
                                else if (Startkvp.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = Startkvp.Value.ToString();
                                else if (Startkvp.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = Startkvp.Value.ToString();
                            }
                        }
                    }
                }
                // Outputs may already be set when RESULT is not PASS.
                if (strRESULT != "PASS")
                    return false;

            }
            catch (Exception e)
            {
                // Exceptions are reported with the " catch" suffix.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            return true;
        }
        /// <summary>
        /// 站点开始
        /// </summary>
        /// <param name="parstrURL">URL</param>
        /// <param name="parstrLoginID">登录账号</param>
        /// <param name="parstrClientID">客户端ID</param>
        /// <param name="parstrStationID">站点ID</param>
        /// <param name="parstrStationName">站点名称</param>
        /// <param name="parstrSchedulingID">SchedulingID</param>
        /// <param name="parstrShoporder">当前工单</param>
        /// <param name="parstrLine">当前线体</param>
        /// <param name="parstrSFC">当前SFC</param>
        /// <param name="parBoardCount">条码数量</param>
        /// <param name="parstrUser">当前操作人员</param>
        /// <param name="parrefstrInputQty">返回SFC投入数量</param>
        /// <param name="parrefstrFAILQty">返回SFC失败数量</param>
        /// <param name="parrefstrPASSQty">返回SFC通过数量</param>
        /// <param name="parrefstrMessage">返回提示消息</param>
        /// <returns>true:成功；false:失败</returns>
        public Boolean Carton_Start(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrStationName, String parstrSchedulingID, String parstrShoporder, string parstrLine, String parstrSFC, String parBoardCount, String parstrUser,
                            ref String parrefstrInputQty, ref String parrefstrFAILQty, ref String parrefstrPASSQty, ref String parrefstrMessage)
        {
            // Null until RESULT is read from the reply.
            string strRESULT = null;
            try
            {
                Dictionary<String, Object> dictParams = new Dictionary<String, Object>();
                dictParams.Add("LOGIN_ID", parstrLoginID);
                dictParams.Add("CLIENT_ID", parstrClientID);
                dictParams.Add("SFC", parstrSFC);
                // STATION_ID wins over STATION_NAME; if both are null, neither is sent.
                if (parstrStationID != null)
                    dictParams.Add("STATION_ID", parstrStationID);
                else if (parstrStationName != null)
                    dictParams.Add("STATION_NAME", parstrStationName);
                dictParams.Add("LINE", parstrLine);
                dictParams.Add("SHOPORDER", parstrShoporder);
                dictParams.Add("SCHEDULING_ID", parstrSchedulingID);
                dictParams.Add("BOARD_COUNT", parBoardCount);
                dictParams.Add("LOG_OPERATOR", parstrUser);

                String RequestString = this.jsonpostsendreceive.JSON_ObjectString(dictParams);
                // Carton_Start posts to the same Start action, with the same request keys and
                // reply handling as the first Start overload.
                String ResultString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "Start", RequestString);
                Object jsonResponse = this.jsonpostsendreceive.JSON_StringObject(ResultString);
                // An unparseable reply is returned as the message text.
                if (jsonResponse == null)
                {
                    parrefstrMessage = ResultString;
                    return (false);
                }


                dictParams = (Dictionary<String, Object>)this.jsonpostsendreceive.JSON_toDictionary((JObject)jsonResponse);
                foreach (KeyValuePair<string, Object> kvp in dictParams)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        strRESULT = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // Scalar counts are skipped; an object fills the three quantity outputs.
                        if (kvp.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            Dictionary<String, Object> StartdictParams = (Dictionary<String, Object>)kvp.Value;
                            foreach (KeyValuePair<string, Object> Startkvp in StartdictParams)
                            {
                                if (Startkvp.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = Startkvp.Value.ToString();
                                else if (Startkvp.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = Startkvp.Value.ToString();
                                else if (Startkvp.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = Startkvp.Value.ToString();
                            }
                        }
                    }
                }
                // Outputs may already be set when RESULT is not PASS.
                if (strRESULT != "PASS")
                    return false;

            }
            catch (Exception e)
            {
                // Exceptions are reported with the " catch" suffix.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            return true;
        }


        /// <summary>
        /// Same request and reply handling as the first Start overload, except that no LOG_OPERATOR
        /// key is sent because this overload takes no operator.
        /// </summary>
        public Boolean Start(string parstrURL, string parstrLoginID, string parstrClientID, string parstrStationID, string parstrStationName, String parstrSchedulingID, String parstrShoporder, string parstrLine, String parstrSFC, String parBoardCount,
                           ref String parrefstrInputQty, ref String parrefstrFAILQty, ref String parrefstrPASSQty, ref String parrefstrMessage)
        {
            string strRESULT = null;
            try
            {
                Dictionary<String, Object> dictParams = new Dictionary<String, Object>();
                dictParams.Add("LOGIN_ID", parstrLoginID);
                dictParams.Add("CLIENT_ID", parstrClientID);
                dictParams.Add("SFC", parstrSFC);
                if (parstrStationID != null)
                    dictParams.Add("STATION_ID", parstrStationID);
                else if (parstrStationName != null)
                    dictParams.Add("STATION_NAME", parstrStationName);
                dictParams.Add("LINE", parstrLine);
                dictParams.Add("SHOPORDER", parstrShoporder);
                dictParams.Add("SCHEDULING_ID", parstrSchedulingID);
                // BOARD_COUNT is the last key in this request.
                dictParams.Add("BOARD_COUNT", parBoardCount);

                String RequestString = this.jsonpostsendreceive.JSON_ObjectString(dictParams);
                // Posted under the same Start action as the other overloads.
                String ResultString = this.jsonpostsendreceive.JSON_PostData(parstrURL, "Start", RequestString);
                Object jsonResponse = this.jsonpostsendreceive.JSON_StringObject(ResultString);
                // An unparseable reply is returned as the message text.
                if (jsonResponse == null)
                {
                    parrefstrMessage = ResultString;
                    return (false);
                }


                dictParams = (Dictionary<String, Object>)this.jsonpostsendreceive.JSON_toDictionary((JObject)jsonResponse);
                foreach (KeyValuePair<string, Object> kvp in dictParams)
                {
                    if (kvp.Key.ToString() == "RESULT")
                        strRESULT = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "MESSAGE")
                        parrefstrMessage = kvp.Value.ToString();
                    else if (kvp.Key.ToString() == "SFC_SS_COUNT")
                    {
                        // Scalar counts are skipped and the quantity outputs keep their incoming
                        // values.
                        if (kvp.Value.GetType().ToString() != "Newtonsoft.Json.Linq.JValue")
                        {
                            Dictionary<String, Object> StartdictParams = (Dictionary<String, Object>)kvp.Value;
                            foreach (KeyValuePair<string, Object> Startkvp in StartdictParams)
                            {
                                if (Startkvp.Key.ToString() == "FAIL_QTY")
                                    parrefstrFAILQty = Startkvp.Value.ToString();
                                else if (Startkvp.Key.ToString() == "OUT_QTY")
                                    parrefstrPASSQty = Startkvp.Value.ToString();
                                else if (Startkvp.Key.ToString() == "IN_QTY")
                                    parrefstrInputQty = Startkvp.Value.ToString();
                            }
                        }
                    }
                }
                // RESULT must be exactly PASS for true.
                if (strRESULT != "PASS")
                    return false;

            }
            catch (Exception e)
            {
                // Exceptions are reported with the " catch" suffix and a false result.
                parrefstrMessage = e.Message + " catch";
                return false;
            }
            return true;
        }
    }
}
