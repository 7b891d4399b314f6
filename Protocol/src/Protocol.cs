/*
 * Parses comma-separated text commands from a socket peer and hands them to handler singletons,
 * which relay them as application events and send replies back on the socket channel. ProtocolList
 * holds one instance of each handler. LookupProtocol picks the first handler whose isProtocol
 * accepts the line and otherwise falls back to a bare Protocol that answers "Invalid Request!".
 * Help, Stop and FlashIntoRenbevia reply at once; Start, QueryResult, QueryStatus and SetSN
 * instead raise an event on the App channel and reply from an OnResponse handler registered in
 * their constructor. Every reply passes through toProtoString, which puts the handler's numeric
 * type in front.
 */
using System;
using System.Collections.Generic;
using Global.GUIHelp;


namespace Protocol
{
    #region Test framework part
    public enum ProtocalType { INVALID = -1, Notification, Request }
    /// <summary>
    /// Inside this namespace an unqualified EventId means this enum, not Global.GUIHelp.EventId, so
    /// calls that need the other one name it in full. The Ack and Notify members are aliases that
    /// share the values of the Resp members and UINotification, so they compare equal to them.
    /// </summary>
    public enum EventId { InvalidProtocol, Response, QueryStartReady, RespStartReady, QueryWorkStatus, RespWorkStatus, QueryTestResult, RespTestResult, UINotification, SetSNFromRobot, RespSetSN, FlashIntoRenbevia, RespFlashIntoRenbevia, AckQueryStartReady = RespStartReady, AckQueryWorkStatus = RespWorkStatus, AckQueryTestResult = RespTestResult, AckSetSNFromRobot = RespSetSN, NoitfyTestResult = UINotification, }
    public enum UIState { UI_Splash, UI_HOME, UI_SEQ, UI_SETTING }

    public class Protocol
    {
        /// <summary>
        /// Numeric first field of every line: Request is 1, Notification 0 and INVALID -1.
        /// </summary>
        protected ProtocalType type;
        /// <summary>
        /// Keyword expected in the second field. UINotification keeps the base value "N/A".
        /// </summary>
        protected string indicatorStr;
        public ProtocalType ProtocalType { get { return type; } }
        public Protocol()
        {
            type = ProtocalType.INVALID;
            indicatorStr = "N/A";
        }
        /// <summary>
        /// The number of comma-separated fields here sets how many fields an incoming line must
        /// have, and Help sends this text to clients. The base form gives two fields, for example
        /// "1,Help".
        /// </summary>
        public virtual String GetSupportString()
        {
            string str = "";
            str += type.GetHashCode();
            str += ",";
            str += indicatorStr;
            return str;
        }
        protected bool isProtocoltype(string str)
        {
            // A non-numeric first field makes Convert.ToInt32 throw a FormatException rather than
            // return false.
            int num = Convert.ToInt32(str);
            if ((int)type != num)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// For example "1,Start,0,1,2,3" has six fields and matches StartCommand's template, while
        /// "1,Start" is rejected. Empty fields still count, so "1,Start,,,," passes this check.
        /// </summary>
        protected bool checkSubStringNumValid( string str )
        {
            string[] subStr = str.Split(',');
            string[] keyWordArray = GetSupportString().Split(',');
            if( subStr.Length != keyWordArray.Length )
            {
                return false; 
            }
            return true;
        }
        public virtual bool isProtocol(string str)
        {
            if( !checkSubStringNumValid( str ) )
            {
                return false; 
            }
            string[] subStr = str.Split(',');            
            if (!isProtocoltype(subStr[0].Trim()) )
            {
                return false;
            }
            // Only indicatorStr.Length characters are compared, ignoring case, so "start" and
            // "STARTED" both match "Start" but "Sta" does not.
            if (string.Compare(indicatorStr, 0, subStr[1].Trim(), 0, indicatorStr.Length,true) != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reply used for lines that match no handler. Because type is INVALID, input "abc" is
        /// answered with "-1,\"abc\",Invalid Request!".
        /// </summary>
        public virtual void SendRequest(object sender, string str)
        {
            string data = String.Format("\"{0}\",Invalid Request!",str);
            App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString(data), sender));
        }
        /// <summary>
        /// Puts the type number in front, so a Request's "OK" becomes "1,OK".
        /// </summary>
        public virtual string toProtoString(string str)
        {
            string s = "";
            
            s += (type.GetHashCode());
            s += ",";
            s += str;
            return s;
        }
    }
    public class Request : Protocol
    {
        public Request()
        {
            type = ProtocalType.Request;
        }
    }
    /// <summary>
    /// Answers at once on the socket instead of waiting for a response event from the app.
    /// </summary>
    public class StopCommand : Request
    {
        private static StopCommand _instance = null;
        /// <summary>
        /// Created on first access; the private constructor keeps it to one instance.
        /// </summary>
        public static StopCommand Instance { get { if (_instance == null) { _instance = new StopCommand(); } return _instance; } }
        private StopCommand()
        {
            indicatorStr = "stop";
        }
        public override string GetSupportString()
        {

            string str = "";
            str += type.GetHashCode();
            str += ",";
            str += "Stop,[0],[1],[2],[3]";

            return str;
        }
        public override void SendRequest(object sender, string str)
        {
            string[] subStr = str.Split(',');
            string result = "OK";
            // Fields from the third one onward are per-jig statuses, and i - 2 is the jig index,
            // so field 2 is jig 0. Each field must parse as an integer, or Convert throws before
            // any reply is sent. The reply is "OK" however many jigs were stopped.
            for (int i = 2; i < subStr.Length; i++)
            {
                int jigStatus = Convert.ToInt32(subStr[i]);

                if (jigStatus == (int)JigStatus.Testing)
                {
                    App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.StopJigRequest, i - 2, EventState.Request, str, null));
                }
            }
            // send response
            App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString(result), null));

        }
    }
    public class Notification : Protocol
    {
        public Notification()
        {
            type = ProtocalType.Notification;
        }
    }
    /// <summary>
    /// Turns App-channel UINotification events into unprompted socket lines that start with "0,".
    /// Its template stays "0,N/A", so it accepts only two-field lines beginning "0,N/A". Help does
    /// not list it because it is a Notification, and the inherited SendRequest answers with Invalid
    /// Request.
    /// </summary>
    class UINotification : Notification
    {
        private static UINotification _instance = null;
        public static UINotification Instance { get { if (_instance == null) { _instance = new UINotification(); } return _instance; } }
        private UINotification()
        {
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.UINotification, OnResponse);
        }


        /// <summary>
        /// For UI_Open, UI_Close and Request, e.Data holds a UIState, and for Request e.Reserved
        /// holds the target state. For example, Data UI_HOME with Reserved UI_SETTING sends
        /// "0,UI_HOME ==&gt; UI_SETTING". For ResultGot, e.Data is a TestResult array. Any other
        /// state sends "0," with an empty body.
        /// </summary>
        public void OnResponse(object sender, AppEventArgs e)
        {
            string str = "";
            if (e.State == EventState.UI_Open)
            {
                
                str += ( (UIState)e.Data ).ToString();
                str += " open..";

            }
            else if (e.State == EventState.UI_Close)
            {
                str += ((UIState)e.Data).ToString();
                str += " Close..";
            }
            else if (e.State == EventState.Request)
            {
                str += ((UIState)e.Data).ToString();
                str += " ==> ";
                str += ((UIState)e.Reserved).ToString();
            }
            else if (e.State == EventState.ResultGot)
            {
                QueryResult.TestResult[] testResult = (QueryResult.TestResult[])e.Data;
                for (int i = 0; i < testResult.Length; i++)
                {
                    string end = "{0}: {1}, {2}, {3}, {4}, {5}, {6}, {7}";
                    string tmp = String.Format(end, i, testResult[i].status, testResult[i].SN1, testResult[i].error_code,
                        testResult[i].repair_code, testResult[i].start_time, testResult[i].end_time, testResult[i].error_item);
                    str += tmp;
                    // The separator goes only between entries, so the last entry has no trailing
                    // ";\r\n".
                    if (i != testResult.Length - 1)
                    {
                        str += ";\r\n";
                    }
                }
               
            }
            // send response
            App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString(str), null));
        }
    }
    /// <summary>
    /// Works in two steps: SendRequest forwards the raw line as QueryStartReady, and the socket
    /// reply comes from OnResponse when RespStartReady is raised.
    /// </summary>
    public class StartCommand : Request
    {
        private static StartCommand _instance = null;
        public static StartCommand Instance { get { if (_instance == null) { _instance = new StartCommand(); } return _instance; } }
        private StartCommand()
        {
            indicatorStr = "Start";
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.RespStartReady, OnResponse);
        }
        public override string GetSupportString()
        {

            string str = "";
            str += type.GetHashCode();
            str += ",";
            str += "Start,[0],[1],[2],[3]";

            return str;
        }
        public override void SendRequest(object sender, string str)
        {
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.QueryStartReady, null, EventState.Request, str, null));
        }
        /// <summary>
        /// On Success, e.Data is a string with the same layout as the start line, and fields from
        /// index 2 are jig statuses. Each jig whose status is Testing gets a StartSyncRequest with
        /// its index and the whole string. Any other state replies "1,NG," followed by e.Reserved.
        /// </summary>
        public void OnResponse(object sender, AppEventArgs e)
        {
            if (e.State == EventState.Success)
            {
                string[] startResult = ((string)e.Data).Split(',');
                for (int i = 2; i < startResult.Length; i++)
                {
                    int result = Convert.ToInt32(startResult[i]);
                    if (result == (int)JigStatus.Testing)
                    {
                        App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.StartSyncRequest, i - 2, EventState.Request, e.Data, null));
                    }
                }
                App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString("OK"), null));
            }
            else
            {
                string str = "NG," + e.Reserved;
                App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString(str), null));

            }
        }
    }
    /// <summary>
    /// Registry that maps an incoming line to its handler.
    /// </summary>
    public class ProtocolList
    {
        #region single
        private static ProtocolList _instance = null;
        public static ProtocolList Instance()
        {
            if( _instance == null )
            {
                _instance = new ProtocolList();
            }
            return _instance;
        }
        #endregion
        private List<Protocol> _list;
        public List<Protocol>  List { get { return _list; } }
        /// <summary>
        /// The order of the Add calls sets both the match order and the order of Help's listing.
        /// Building this list constructs each handler singleton, and so registers their App-channel
        /// response handlers.
        /// </summary>
        private ProtocolList()
        {
            _list = new List<Protocol>();
            _list.Add(Help.Instance);
            _list.Add(StartCommand.Instance);
            _list.Add(QueryResult.Instance);
            _list.Add(QueryStatus.Instance);
            _list.Add(StopCommand.Instance);
            _list.Add(UINotification.Instance);
            _list.Add(SetSN.Instance);
            _list.Add(FlashInRenbevia.Instance);
        }
        public Protocol LookupProtocol(string str)
        {
            foreach (Protocol p in _list )
            {
                if (p.isProtocol(str))
                {
                    return p;
                }
            }

            // A new Protocol on every miss; its SendRequest produces the invalid-request reply.
            return new Protocol();
        }
    }
    /// <summary>
    /// Its template "1,FlashIntoRenbevia" has two fields, so only two-field lines match.
    /// </summary>
    class FlashInRenbevia : Request
    {
        private static FlashInRenbevia _instance = null;
        public static FlashInRenbevia Instance { get { if (_instance == null) { _instance = new FlashInRenbevia(); } return _instance; } }
        private FlashInRenbevia()
        {
            indicatorStr = "FlashIntoRenbevia";
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.RespFlashIntoRenbevia, OnResponse);
        }
        public override string GetSupportString()
        {
            string str = "";
            str += type.GetHashCode();
            str += ",";
            str += "FlashIntoRenbevia";
            return str;
        }
        /// <summary>
        /// RespFlashIntoRenbevia is raised straight after the flash request, and its handler replies
        /// "OK".
        /// </summary>
        public override void SendRequest(object sender, string str)
        {
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.FlashIntoRenbevia, null, EventState.Request, null, null));
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.RespFlashIntoRenbevia, null, EventState.Request, null, null));
        }
        /// <summary>
        /// Replies "1,OK" whenever RespFlashIntoRenbevia is raised on the App channel, including
        /// when this class raises it itself.
        /// </summary>
        public void OnResponse(object sender, AppEventArgs e)
        {
            App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString("OK"), null));
        }
    }

    public class Help : Request
    {
        private static Help _instance = null;
        public static Help Instance { get { if (_instance == null) { _instance = new Help(); } return _instance; } }
        private Help()
        {
            indicatorStr = "Help";
        }
        public override void SendRequest(object sender, string str)
        {
            // For example the body begins
            // "Version:0001\r\n\"1,Help\"\r\n\"1,Start,[0],[1],[2],[3]\"\r\n" and follows the list
            // order, and the whole reply is prefixed with "1,".
            string supportData = "Version:0001\r\n";
            foreach( Protocol p in ProtocolList.Instance().List )
            {
                // Only Request-type handlers are listed, so UINotification is left out.
                if( p.ProtocalType == ProtocalType.Request )
                {
                    string data = String.Format("\"{0}\"\r\n", p.GetSupportString());
                    supportData += data;
                }
                
            }
            App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString(supportData), null));
        }

    }
    //Query the result respose
    public class QueryResult : Request
    {
        private static QueryResult _instance = null;
        public static QueryResult Instance { get { if (_instance == null) { _instance = new QueryResult(); } return _instance; } }
        private QueryResult()
        {
            indicatorStr = "QueryResult";
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.RespTestResult, OnResponse);
        }
        /// <summary>
        /// The reply comes later, from OnResponse, when RespTestResult is raised.
        /// </summary>
        public override void SendRequest(object sender, string str)
        {
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.QueryTestResult, null, EventState.Request, str, null));
        }
        /// <summary>
        /// Reads the array from e.Reserved, whereas UINotification reads e.Data. Two entries give
        /// "1,0: ...;\r\n1: ...", and an empty array gives "1,".
        /// </summary>
        public void OnResponse(object sender, AppEventArgs e)
        {
            // One entry per configured DUT.
            TestResult[] tmpResult = (TestResult[])e.Reserved;
            string str = "";
            for (int i = 0; i < tmpResult.Length; i++)
            {
                string end = "{0}: {1}, {2}, {3}, {4}, {5}, {6}, {7}";
                string tmp = String.Format(end, i, tmpResult[i].status, tmpResult[i].SN1,
                    tmpResult[i].error_code, tmpResult[i].repair_code, tmpResult[i].start_time, tmpResult[i].end_time, tmpResult[i].error_item);
                str += tmp;
                if (i != tmpResult.Length - 1)
                {
                    str += ";\r\n";
                }
            }

            // send response
            App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString(str), null));

        }
        /// <summary>
        /// dut_id and session_id are carried here but left out of the text sent in replies.
        /// </summary>
        public struct TestResult
        {
            public string SN1;
            public string status;
            public string dut_id;
            public int session_id;
            public string start_time;
            public string end_time;
            public uint error_code;
            public string repair_code;
            public string error_item;
        }
    }
    //Query states
    public class QueryStatus : Request
    {
        private static QueryStatus _instance = null;
        public static QueryStatus Instance { get { if (_instance == null) { _instance = new QueryStatus(); } return _instance; } }
        private QueryStatus()
        {
            indicatorStr = "QueryStatus";
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.RespWorkStatus, OnResponse);
        }
        //almost same with QueryTestResult
        public override void SendRequest(object sender, string str)
        {
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.QueryWorkStatus, null, EventState.Request, str, null));
        }
        /// <summary>
        /// The reply is the event state's name followed by Reserved: for example, state Success
        /// with Reserved x sends "1,Success,x".
        /// </summary>
        public void OnResponse(object sender, AppEventArgs e)
        {
            string str = "";
            str += e.State.ToString();
            str += ",";
            str += e.Reserved;
            // send response
            App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString(str), null));

        }
    }

    /// <summary>
    /// Its template "1,SetSN,[0]" has three fields, so a matching line always has a third field for
    /// SendRequest to read.
    /// </summary>
    public class SetSN : Request
    {
        private static SetSN _instance = null;
        public static SetSN Instance { get { if (_instance == null) { _instance = new SetSN(); } return _instance; } }
        private SetSN()
        {
            indicatorStr = "SetSN";
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.RespSetSN, OnResponse);
        }

        /// <summary>
        /// Static, so this flag is shared by the whole process. It is set after the first SetSN
        /// response.
        /// </summary>
        private static bool FlashInRenbevia = false;
        private void OnSplashReady(object sender, AppEventArgs e)
        {
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.FlashIntoRenbevia, null, EventState.Request, null, null));
        }
        public override string GetSupportString()
        {
            //1,SetSN,[n]
            string str = "";
            str += type.GetHashCode();
            str += ",";
            str += "SetSN,[0]";
            return str;
        }
        
        /// <summary>
        /// The third field, trimmed, is the serial number: "1,SetSN, ABC " passes "ABC".
        /// </summary>
        public override void SendRequest(object sender, string str)
        {
            string[] subStr = str.Split(',');
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.SetSNFromRobot, null, EventState.Request, subStr[2].Trim(), null));
        }
        public void OnResponse(object sender, AppEventArgs e)
        {
            if (e.State == EventState.Success)
            {
                App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString("OK"), null));
            }
            else
            {
                App.Instance.AppEvent[(int)AppType.Socket].CallEvent(this, new AppEventArgs(EventId.Response, null, EventState.Request, toProtoString("FAIL"), null));
            }
            // FlashIntoRenbevia is raised only after the first SetSN response in a process,
            // whether that reply was OK or FAIL.
            if (!FlashInRenbevia)
            {
                App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Global.GUIHelp.EventId.FlashIntoRenbevia, null, EventState.Request, null, null));
                FlashInRenbevia = true;
            }
        }
    }
    #endregion
}
