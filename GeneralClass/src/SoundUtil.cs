/*
 * Provides shop-floor test helpers: parsing pipe-separated test steps into TestItem records,
 * keeping name/value lists, matching scanned text against simple patterns, logging with a fail
 * alarm, and launching programs. A failure log entry plays a sound through the shared SoundUtil
 * player and may forward the text to a JSON client by way of INI settings. The list helpers merge
 * by strName, so the parser and the single-item overload share that key. Most methods catch every
 * exception and return a default, so bad input ends the work quietly instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace GeneralClass
{
    internal class SoundUtil
    {
        /// <summary>
        /// One static player serves every caller, so each call changes its SoundLocation for all of
        /// them.
        /// </summary>
        private static SoundPlayer sp = new SoundPlayer();
        /// <summary>
        /// Returns silently when the path does not exist, and swallows load or playback errors, so
        /// a missing alarm file never interrupts logging.
        /// </summary>
        public static void PlaySound(string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    return;
                }
                sp.SoundLocation = filePath;
                sp.Play();
            }
            catch
            {
            }
        }
    }


    /// <summary>
    /// One log line; a false blnStatus marks a failure, which UpdateLog_richbox turns into an alarm
    /// and a client message.
    /// </summary>
    public class richboxLog
    {
        public string strlogtxt;
        public bool blnStatus;
    }
    /// <summary>
    /// One name/value row keyed by strName; the initial string values stay in place whenever the
    /// '≡' source text has too few fields to override them.
    /// </summary>
    public class listnamevalue
    {
        public string strName;
        public string strValue;
        public bool iFinish;
        public int iQty;
        public bool iUpload;
        public string strComeFrom = "默认";
        public string strDESC = "描述";
        public string strPN = "料号";
        public string iKeyStoreID = "0";
        public string strDescription = "物料描述";
    }

    /// <summary>
    /// A bag of string settings, each null until assigned.
    /// </summary>
    public class MESConfig
    {
        public string JSONURL { get; set; }

        public string PrintPort1 { get; set; }
        public string PrintPort2 { get; set; }
        public string PrintPort3 { get; set; }
        public string LoginID { get; set; }
        public string LoginUser { get; set; }
        //客户端
        public string Client { get; set; }
        public string ClientID { get; set; }

        //项目
        public string Project { get; set; }
        public string Project_ID { get; set; }
        //产品型号
        public string Product { get; set; }
        public string Product_ID { get; set; }
        //工单
        public string Shoporder { get; set; }
        public string SchedulingID { get; set; }
        //站位
        public string Station { get; set; }
        public string StationID { get; set; }
        //型号
        public string Model_ID { get; set; }
        //LINE
        public string Line { get; set; }
        //工段
        public string Section { get; set; }
        public string Load_ID { get; set; }

        public string FristStation { get; set; }
        public string RePrintUser { get; set; }

        public string SectionID { get; set; }
        public string SapShoporder { get; set; }
        public string ShoporderQty { get; set; }
        public string ShoporderID { get; set; }
    }
    public class Classmethod
    {
        /// <summary>
        /// Parts are taken by fixed index from the '|' split, with index 2 skipped, so at least 21
        /// parts are needed. With fewer, the index error is caught after the earlier fields were
        /// already written through the ref parameter, leaving the rest unchanged.
        /// </summary>
        public void ConvertSeqStringSeqStruct_Seq(string nSeqString, ref TestItem nSeqStruct)
        {
            try
            {
                string[] SeqParts = nSeqString.Split('|');  // 分割生成命令行

                nSeqStruct.ID = SeqParts[0];                          // "ID"    : 命令编号
                nSeqStruct.DESC = SeqParts[1];
                nSeqStruct.Function = SeqParts[3];
                nSeqStruct.Client = SeqParts[4];
                nSeqStruct.Project = SeqParts[5];
                nSeqStruct.Product = SeqParts[6];
                nSeqStruct.Shoporder = SeqParts[7];
                nSeqStruct.Station = SeqParts[8];
                nSeqStruct.Line = SeqParts[9];
                nSeqStruct.BAND = SeqParts[10];
                nSeqStruct.CHAN = SeqParts[11];           // 信道_A
                nSeqStruct.PL = SeqParts[12];
                nSeqStruct.Voltage = SeqParts[13];           //外接电源单位
                nSeqStruct.USPec = SeqParts[14];
                nSeqStruct.LESC = SeqParts[15];
                nSeqStruct.PARA = SeqParts[16];            //阀值门限值
                nSeqStruct.ResultPASSStatus = SeqParts[17];       //判读结果状态
                nSeqStruct.ResultFAILStatus = SeqParts[18];
                nSeqStruct.Result = SeqParts[19];
                nSeqStruct.Time = SeqParts[20];
            }
            catch
            {

            }
        }
        /// <summary>
        /// The entry is appended before any alarm work, so a failure is logged even if the sound or
        /// client message fails; both of those swallow their own errors.
        /// </summary>
        public void UpdateLog_richbox(List<richboxLog> LogText, string logText, bool blnStatus)
        {
            try
            {
                richboxLog List = new richboxLog();
                List.strlogtxt = logText;
                List.blnStatus = blnStatus;
                LogText.Add(List);
                if (!blnStatus)
                {
                    AddClientMessage(logText);
                    // The sound file is looked for next to the executable, under
                    // Application.StartupPath.
                    SoundUtil.PlaySound(Path.Combine(Application.StartupPath, "FailAlarm.wav"));
                }

            }
            catch (Exception ex)
            {
                richboxLog List = new richboxLog();
                List.strlogtxt = ex.Message + "catch";
                List.blnStatus = blnStatus;
                LogText.Add(List);
            }
        }
        /// <summary>
        /// Entries are separated by '|' and fields by '≡' as name, value, description, then
        /// optional part number, finish flag (1 means true), quantity, key store id and
        /// description. For example, "SN≡123≡Serial" with blnScan true yields name
        /// "&lt;INPUT&gt;SN", value "123" and description "Serial". An entry with fewer than three
        /// fields, or a non-numeric flag or quantity, throws; the catch ends the loop, and entries
        /// already merged stay in the list.
        /// </summary>
        public void addConfigAddPrintList(bool blnScan, string strDataName, List<listnamevalue> listviewValue, string parstrGetCustomData, bool blnUpload)
        {
            try
            {
                string strCustomStatus = parstrGetCustomData;
                foreach (string str in strCustomStatus.Split('|'))
                {
                    string[] strsplit = str.Split('≡');
                    listnamevalue namevalue = new listnamevalue();
                    namevalue.strComeFrom = strDataName;
                    if (!blnScan) { namevalue.strName = strsplit[0]; }
                    else { namevalue.strName = "<INPUT>" + strsplit[0]; }
                    namevalue.strValue = strsplit[1];
                    namevalue.strDESC = strsplit[2];
                    if (strsplit.Length > 3) { namevalue.strPN = strsplit[3]; }
                    if (strsplit.Length > 4 && int.Parse(strsplit[4]) == 1) { namevalue.iFinish = true; }
                    if (strsplit.Length > 5) { namevalue.iQty = int.Parse(strsplit[5]); }
                    if (strsplit.Length > 6) { namevalue.iKeyStoreID = strsplit[6]; }
                    if (strsplit.Length > 7) { namevalue.strDescription = strsplit[7]; }
                    namevalue.iUpload = blnUpload;
                    // Merging by name means a repeated name in the input updates one row instead
                    // of adding a second.
                    addConfigAddPrintList(listviewValue, namevalue);
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// First throws when no row has this name, and the catch then adds the passed object
        /// itself. Otherwise the fields are copied onto the first matching row, and strComeFrom is
        /// left as it was.
        /// </summary>
        public void addConfigAddPrintList(List<listnamevalue> listviewValue, listnamevalue namevalue)
        {
            try
            {
                listviewValue.First((it) => it.strName == namevalue.strName).strName = namevalue.strName;
                listviewValue.First((it) => it.strName == namevalue.strName).strValue = namevalue.strValue;
                listviewValue.First((it) => it.strName == namevalue.strName).strDESC = namevalue.strDESC;
                listviewValue.First((it) => it.strName == namevalue.strName).strPN = namevalue.strPN;
                listviewValue.First((it) => it.strName == namevalue.strName).iFinish = namevalue.iFinish;
                listviewValue.First((it) => it.strName == namevalue.strName).iQty = namevalue.iQty;
                listviewValue.First((it) => it.strName == namevalue.strName).iKeyStoreID = namevalue.iKeyStoreID;
                listviewValue.First((it) => it.strName == namevalue.strName).iUpload = namevalue.iUpload;
                listviewValue.First((it) => it.strName == namevalue.strName).strDescription = namevalue.strDescription;
            }
            catch
            {
                listviewValue.Add(namevalue);
            }
        }


        /// <summary>
        /// Starts the file with no arguments and returns true as soon as the process starts,
        /// without waiting for it. UseShellExecute is false, so the name must be an executable and
        /// not a document opened by file association. Any start failure returns false.
        /// </summary>
        public bool StartProcess(string filename)
        {
            try
            {
                string arguments = "";
                arguments = arguments.Trim();
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startinfo = new System.Diagnostics.ProcessStartInfo(filename, arguments);
                proc.StartInfo = startinfo;
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
                return true;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// A '#' in the pattern stands for one digit and '?' for one word character. For example,
        /// pattern "AB##" with content "AB12" passes the length check, fails the exact match,
        /// passes the digit loop, and then matches "^AB[0-9][0-9]$". Content "ab12" passes the same
        /// checks but fails at the regex, because the regex is case-sensitive.
        /// </summary>
        public bool RegTest(string strContent, string strPattern)
        {
            try
            {
                // The digit check uses this list, so only ASCII '0' to '9' count at '#' positions.
                List<string> strNullList = new List<string>() { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
                // A content whose length matches no alternative of the pattern fails at once, and a
                // case-insensitive exact match passes at once.
                if (!strPattern.Split('；', '|', ',', '，').Any(it => it.Length == strContent.Length))
                {
                    return false;
                }
                if (strContent.ToUpper() == strPattern.ToUpper())
                {
                    return true;
                }
                // This loop only runs when the content and the whole pattern have the same length,
                // so it pre-checks '#' positions only for a pattern without alternatives.
                for (int i = 0; i < strContent.Length && strContent.Length == strPattern.Length; i++)
                {
                    char s = strPattern[i];
                    s.ToString();

                    char s1 = strPattern[i];
                    if (s1.ToString() == "#")
                    {
                        char s2 = strContent[i];
                        s2.ToString();
                        if (!strNullList.Contains(strContent[i].ToString()))
                        {
                            return false;
                        }
                    }
                }
                // Anchoring both ends makes each alternative a whole-string match after the
                // separators are replaced.
                strPattern = "^" + strPattern;
                strPattern += "$";
                // The full-width semicolon, "|", "," and the full-width comma each split the
                // pattern into alternatives, so "A#|B#" becomes "^A[0-9]$|^B[0-9]$".
                strPattern = strPattern.Replace("；", "$|^");
                strPattern = strPattern.Replace("|", "$|^");
                strPattern = strPattern.Replace(",", "$|^");
                strPattern = strPattern.Replace("，", "$|^");
                // "?" matches one word character and "#" one digit, as in the loop above, which
                // only a pattern without alternatives reaches. Other regex metacharacters except
                // parentheses pass through unescaped.
                strPattern = strPattern.Replace("?", "\\w");
                strPattern = strPattern.Replace("#", "[0-9]");
                strPattern = strPattern.Replace("(", "\\(");
                strPattern = strPattern.Replace(")", "\\)");

                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(strPattern, System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.Singleline);
                return regex.IsMatch(strContent);

            }
            catch
            {

            }
            return false;
        }
        /// <summary>
        /// Returns the first address whose family prints as "InterNetwork", which is IPv4, or an
        /// empty string when the host has none.
        /// </summary>
        private string GetAddressIP()
        {
            string result = string.Empty;
            foreach (var addressIp in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
            {
                if ((addressIp.AddressFamily).ToString() == "InterNetwork")
                {
                    result = addressIp.ToString();
                    break;
                }
            }
            return result;
        }
        private void AddClientMessage(string logText)
        {
            try
            {
                string Line = null;
                string Shoporder = null;
                string Station = null;
                ReadWriteLogIni_NameSpace.ReadWriteLogIni ioini_R = new ReadWriteLogIni_NameSpace.ReadWriteLogIni();
                // Line, Shoporder and Station come from the JSON section of this file and are
                // passed on as read.
                ioini_R.IniFile("\\Json.ini");
                ioini_R.IniReadValue("JSON", "Line", ref Line);

                ioini_R.IniReadValue("JSON", "Shoporder", ref Shoporder);

                ioini_R.IniReadValue("JSON", "Station", ref Station);
                string strIP;
                string strURL = null;
                // For URL, METHOD and Receive, a zero result leaves the value null, and a nonzero
                // result clears the key after reading it, so a stored value is sent once only.
                int Result = ioini_R.IniReadValue("JSON", "URL", ref strURL);
                if (Result == 0)
                {
                    strURL = null;
                }
                else
                {
                    ioini_R.IniWriteValue("JSON", "URL", "");
                }

                string strMETHOD = null;
                Result = ioini_R.IniReadValue("JSON", "METHOD", ref strMETHOD);
                if (Result == 0)
                {
                    strMETHOD = null;
                }
                else
                {
                    ioini_R.IniWriteValue("JSON", "METHOD", "");
                }

                string strReceive = null;
                Result = ioini_R.IniReadValue("JSON", "Receive", ref strReceive);
                if (Result == 0)
                {
                    strReceive = null;
                }
                else
                {
                    ioini_R.IniWriteValue("JSON", "Receive", "");
                }

                strIP = GetAddressIP();
                // Result here holds the Receive read, so a stored Receive value replaces the log
                // text, and logText is sent only when that read returned zero.
                string strSend = Result == 0 ? logText : strReceive;
                string strReceived = null;
                string strIsSaveLog = "-1";
                // The same reader is pointed at a second file, so every JSON-section read above
                // must come before this call.
                ioini_R.IniFile("\\cfg\\mes_config.ini");
                ioini_R.IniReadValue("SYSTEM", "JSONURL", ref strReceived);
                // The check is case-sensitive: any text containing "PASS" is not sent.
                if (!strSend.Contains("PASS")) JSON_RW_DLL.JSON_RW_Class_New.AddClientMessage(strReceived, strIsSaveLog, strSend, strIP, strMETHOD, strURL, Line, Shoporder, Station);
            }
            catch
            {
            }

        }
        /// <summary>
        /// Returns the value of the first row with this name, or an empty string when there is
        /// none.
        /// </summary>
        public string listviewValueFirst(List<listnamevalue> listviewValue, string strName)
        {
            try
            {
                return listviewValue.First((x) => x.strName == strName).strValue;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
    /// <summary>
    /// Filled by ConvertSeqStringSeqStruct_Seq from '|' parts in field order, ID from part 0 and
    /// DESC from part 1, then Function through Time from parts 3 to 20.
    /// </summary>
    public struct TestItem
    {
        public string ID;             //“ID”> ：“”， 序号
        public string DESC;
        public string Function;   //“Function”> ：“”， 功能标记
        public string Client;
        public string Project;    //“Project”> ：“”，项目号
        public string Product;
        public string Shoporder;  //“Shoporder”> ： 工单
        public string Station;
        public string Line;
        public string BAND;
        public string CHAN;       //"CHAN"                  : 信道 A
        public string PL;         //"PL"                    : 频偏 A
        public string Voltage;    //"Voltage":外接电源单位
        public string USPec;
        public string LESC;
        public string PARA;       //"PARA"                  : 阀值门限值       
        public string ResultPASSStatus; //"ResultPASSStatus" : 判读结果状态
        public string ResultFAILStatus;
        public string Result;
        public string Time;
    }
   
}
