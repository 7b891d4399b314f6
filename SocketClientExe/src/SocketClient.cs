using System;
using System.Windows.Forms;
using System.Net;
using System.Text;
using System.Reflection;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;


namespace SocketClientExe
{
    public class SocketClient : Form
    {
        #region Constant
        /// <summary>
        /// Standard Win32 WM_COPYDATA number, handled in WndProc to receive scanned text.
        /// </summary>
        public const int WM_COPYDATA = 0x4A;
        /// <summary>
        /// Win32 HWND_BROADCAST: a post to it reaches every top-level window, this form included.
        /// </summary>
        public const int HWND_BROADCAST = 0xffff;
        #endregion

        #region Constructor

        /// <summary>
        /// Ticks every 5000 ms on a thread-pool thread; the callback returns at once unless a test
        /// is running, so it idles until one starts.
        /// </summary>
        private System.Timers.Timer m_QueryStatusTimer = new System.Timers.Timer(5000);

        /// <summary>
        /// Constructor
        /// </summary>
        public SocketClient()
        {
            InitializeComponent();
            // Must come before the debug-mode check below, which reads the value loaded here.
            loadIniConfig();
            // Windows returns the same id to every process that registers the same string, which
            // is how the peer recognizes these posts.
            m_iMsgId = RegisterWindowMessage("RobotComm");
            // wParam 1 announces startup with this window's handle in lParam; reading Handle also
            // creates the window handle, which BeginInvoke below requires.
            PostMessage(new IntPtr(HWND_BROADCAST), m_iMsgId, 1, this.Handle);
            m_SocketClient = new SktClient();
            // All received data goes to Log, which both writes it out and drives the test state.
            m_SocketClient.DataArrived += new EventHandler<NetSockDataArrivalEventArgs>(Log);
            m_QueryStatusTimer.Elapsed += new System.Timers.ElapsedEventHandler(TimerCallBack);
            m_QueryStatusTimer.AutoReset = true;
            m_QueryStatusTimer.Enabled = true;

            // The handshake runs off the UI thread. The worst case is about 2 s, then up to 60
            // connect tries, 3 s, 60 s of polling and 1 s. FlashIntoRenbevia is sent even if no
            // welcome reply came.
            Thread thread = new Thread(new ThreadStart(ThreadFunc));
            // A background thread does not keep the process alive after the form closes.
            thread.IsBackground = true;
            thread.Start();

            // Any value above zero hides the form by shrinking it and making it almost fully
            // transparent; BeginInvoke defers this until the message loop runs.
            if(m_bIsDebugMode > 0)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.Width = 10;
                    this.Height = 10;
                    this.Opacity = 0.001;
                }));
            }
        }

        /// <summary>
        /// Timeline: wait 2 s, connect, wait 3 s, then up to 60 rounds of a 1 s sleep plus a status
        /// query, stopping at the first check after Log has set the welcome flag; finally wait 1 s
        /// and send the flash command.
        /// </summary>
        private void ThreadFunc()
        {
            System.Threading.Thread.Sleep(2000);
            Connect();
            System.Threading.Thread.Sleep(3000);
            for (int i = 0; i < 60; i++)
            {
                // Checked before sleeping, so a welcome that arrived during the connect wait skips
                // polling entirely.
                if (m_bRenbeviaWelcomeOK)
                {
                    break;
                }
                System.Threading.Thread.Sleep(1000);
                Send("1,querystatus");
            }
            System.Threading.Thread.Sleep(1000);
            Send("1,FlashIntoRenbevia");
        }

        private void Log(object sender, NetSockDataArrivalEventArgs e)
        {
            // The whole received chunk is decoded as ASCII and searched by substring, so one chunk
            // holding several replies can satisfy several checks below.
            string message = System.Text.Encoding.ASCII.GetString(e.Data);
            Log_Local("<== " + message);

            // The ready reply ends a test only while one is running; outside a test it just counts
            // as a welcome.
            if (m_bIsRunning)
            {
                // stop test
                if (-1 != message.IndexOf("1,Ready,OK"))
                {
                    m_bTestEnd = true;
                }
            }

            // Either reply shows the server is answering, which ends the polling loop in
            // ThreadFunc.
            if ((-1 != message.IndexOf("1,Fail,Seq is not set right")) || (-1 != message.IndexOf("1,Ready,OK")))
            {
                m_bRenbeviaWelcomeOK = true;

            }

            // Verdict lines count only once ready has been seen for this test. With a test
            // running, a chunk holding ready and then a pass line sets m_bTestEnd, then sets
            // m_iTestResult to 1 and clicks SendResult, all in one call.
            if (m_bIsRunning && m_bTestEnd)
            {
                // Pass
                if (-1 != message.IndexOf("1,0: PASS"))
                {
                    m_iTestResult = 1;
                    // Invoke runs the click on the UI thread and blocks this handler until
                    // SendResult has finished.
                    this.Invoke((MethodInvoker)delegate { Btn_SendResult.PerformClick(); });
                }
                else if (-1 != message.IndexOf("1,0: FAIL"))
                {
                    m_iTestResult = 0;
                    this.Invoke((MethodInvoker)delegate { Btn_SendResult.PerformClick(); });
                }
            }
        }

        private void AutoRun()
        {
            // Starting the test also starts the timer; stopping and restarting it resets the
            // interval, so the first poll lands a full 5 s after the start command.
            Btn_StartTest.PerformClick();
            m_QueryStatusTimer.Stop();
            m_QueryStatusTimer.Start();
        }

        /// <summary>
        /// Runs on a timer thread, so clicks go through Invoke; the status query is sent first and
        /// the result query 500 ms later.
        /// </summary>
        public void TimerCallBack(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (!m_bIsRunning)
            {
                return;
            }

            this.Invoke((MethodInvoker)delegate { Btn_QueryInfo.PerformClick(); });
            System.Threading.Thread.Sleep(500);
            this.Invoke((MethodInvoker)delegate { QueryTestResult.PerformClick(); });
        }

        #endregion

        #region WndProc
        protected override void WndProc(ref Message m)
        {
            // For the registered message, wParam 0 starts an automatic run; other values,
            // including this form's own broadcasts 1 and 2, are consumed without reaching
            // base.WndProc.
            if (m.Msg == m_iMsgId)
            {// for AutoRun
                if (0 == m.WParam.ToInt32())
                {
                    AutoRun();
                }
            }
            else if (m.Msg == WM_COPYDATA)
            {//测试人员通过扫码枪输入SN,设置SN
                COPYDATASTRUCT cds = new COPYDATASTRUCT();
                Type mytype = cds.GetType();
                // The structure and its data are valid only while this message is handled, so the
                // bytes are copied out at once.
                cds = (COPYDATASTRUCT)m.GetLParam(mytype);

                int iCmd = cds.dwData.ToInt32();
                // cbData is the byte count; a count of zero sends SetSN with an empty serial.
                byte[] sarr = new byte[cds.cbData];

                Marshal.Copy(cds.lpData, sarr, 0, sarr.Length);
                // Non-ASCII bytes decode to '?'.
                string strGetFromScan = System.Text.Encoding.ASCII.GetString(sarr);
                Send("1,SetSN," + strGetFromScan);

            }
            else
            {
                base.WndProc(ref m);
            }
        }

        #endregion

        #region Event Callback
        public void Log_Local(string s)
        {
            // Invoke moves the append onto the thread that owns the text box, so any thread can
            // log, and the caller waits until the text is added.
            Text_Log.Invoke((MethodInvoker)delegate
            {
                // Each entry gets a millisecond timestamp in brackets and ends with CRLF.
                this.Text_Log.AppendText("["+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "]" + s + "\r\n");
            });
        }


        /// <summary>
        /// Open Renbevia.exe (start Renbevia App)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_StartRenbevia_Click(object sender, EventArgs e)
        {
            string strExeFile = System.AppDomain.CurrentDomain.BaseDirectory + @"Renbevia.exe";
            System.Diagnostics.Process.Start(strExeFile);

        }

        /// <summary>
        /// Start the Test
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_StartTest_Click(object sender, EventArgs e)
        {
            // The command is sent first, then state is reset: the result defaults to 0 (fail) and
            // the end flag is cleared, so an earlier test's ready line cannot count.
            Send("1,START,1,0,0,0");
            m_bIsRunning = true;
            m_QueryStatusTimer.Start();
            m_iTestResult = 0;
            m_bTestEnd = false;
        }

        /// <summary>
        /// Query Current test status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_QueryInfo_Click(object sender, EventArgs e)
        {
            Send("1,querystatus");
        }

        /// <summary>
        /// Stop test
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_StopTest_Click(object sender, EventArgs e)
        {
            Send("1,stop,1,0,0,0");
            // Clearing the flag makes each timer tick return at once; the timer itself keeps
            // ticking.
            m_bIsRunning = false;
        }

        /// <summary>
        /// Clear Log
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ClearLog_Click(object sender, EventArgs e)
        {
            Text_Log.Clear();
        }

        /// <summary>
        /// query test result
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueryTestResult_Click(object sender, EventArgs e)
        {
            Send("1,queryResult");
        }


        /// <summary>
        /// Every outgoing command is logged with an arrow prefix, then sent as ASCII bytes with no
        /// terminator added.
        /// </summary>
        private void Send(string str)
        {
            Log_Local("==> " + str);

            byte[] bMsg = System.Text.Encoding.ASCII.GetBytes(str);
            m_SocketClient.Send(bMsg);
        }



        /// <summary>
        /// Connect to server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ConnectServer_Click(object sender, EventArgs e)
        {
            Connect();
        }
        private void Connect()
        {
            // Fixed loopback endpoint; the port must match the one the server listens on.
            IPEndPoint ipepp = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 3333);
            string strTemp = "Start Connect Server 127.0.0.1.. Pass";
            try
            {
                // Up to 60 attempts with a 500 ms sleep after each failed one, about 30 s of
                // waiting plus the connect time itself.
                for (int i = 0; i < 60; i++)
                {
                    m_SocketClient.Connect(ipepp);
                    if (m_SocketClient.State == SocketState.Connected)
                    {
                        break;
                    }
                    else
                    {
                        Log_Local("Connect to Socket Server...");
                        System.Threading.Thread.Sleep(500);
                    }
                }
                // The final line reads Fail only when Connect throws; after 60 unconnected tries,
                // the timeout line is written and the Pass line follows it.
                if (m_SocketClient.State != SocketState.Connected)
                {
                    Log_Local("Connect to Server TimeOut!");
                }
            }// 提示连接错误，且显示时间。
            catch
            {
                strTemp = "Start Connect Server 127.0.0.1.. Fail";
            }
            Log_Local(strTemp);
        }

        /// <summary>
        /// Disconnect Server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_DisConnectServer_Click(object sender, EventArgs e)
        {
            m_SocketClient.Close("OFF");
            Log_Local("DisConnect Socket Server" );
        }

        /// <summary>
        /// Set SN
        /// </summary>
        /// <remarks>
        /// Test Command "1,SetSN,QR131210400292,BnInfo:XXXX,RobotID:XXXX,LineID:XXXX,MachineID:XXXX,HWVer:XXXX,SWVer:XXXX,PerformanceReport";
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SetSN_Click(object sender, EventArgs e)
        {
            string sn = SNinfo.Text;
            sn = sn.Trim();
            // Trimmed input that is empty sends nothing.
            if (sn.Length <= 0)
            {
                return;
            }
            Send("1,SetSN," + sn);
        }

        private void Btn_SendResult_Click(object sender, EventArgs e)
        {
            // wParam 2 carries the verdict in lParam, 1 for pass and 0 for fail, to every
            // top-level window.
            PostMessage(new IntPtr(HWND_BROADCAST), m_iMsgId, 2, (IntPtr)m_iTestResult);
            Log_Local(" Send Result " + ((m_iTestResult > 0) ? "Pass" : "Fail") + " to Server!");
            // Ends the test cycle, so polling stops until the next start.
            m_bIsRunning = false;
            m_QueryStatusTimer.Stop();
        }

        private void Btn_AutoRun_Click(object sender, EventArgs e)
        {
            AutoRun();
        }
        private void Btn_FlashIntoRenbevia_Click(object sender, EventArgs e)
        {
            Send("1,FlashIntoRenbevia");
        }


        #endregion

        [DllImport("user32.dll")]
        private static extern int RegisterWindowMessage(string lpString);
        [DllImport("user32.dll")]
        private static extern void SendMessage(IntPtr hWnd, int msg, int wParam, ref COPYDATASTRUCT lParam);
        [DllImport("user32.dll")]
        private static extern void PostMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Load Config From File
        /// </summary>
        private void loadIniConfig()
        {
            // The settings file sits in a Setting subfolder of the program directory; if it is
            // missing, debug mode stays 0.
            string strRunPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"Setting\SocketClientExe.ini");
            //ini文件不存在
            if (false == File.Exists(strRunPath))
            {
                m_bIsDebugMode = 0;
                return;
            }

            // Reads key Debugmode in section CFG as an integer; the API returns the default 0 when
            // the key is absent.
            m_bIsDebugMode = GetPrivateProfileInt("CFG", "Debugmode", 0, strRunPath);
        }
        #region Data Struct
        /// <summary>
        /// Data Struct
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Field order and types mirror the Win32 COPYDATASTRUCT (a pointer-sized value, a byte
            /// count, a data pointer), so GetLParam can marshal it.
            /// </summary>
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        #endregion

        #region Member Attribute

        /// <summary>
        /// Id from RegisterWindowMessage, used both to post and to recognize incoming messages.
        /// </summary>
        int m_iMsgId;

        /// <summary>
        /// True from test start until the result is sent or the test is stopped; read by the timer
        /// callback and by Log.
        /// </summary>
        bool m_bIsRunning;

        /// <summary>
        /// Set by the ready reply during a test; verdict lines are ignored until then.
        /// </summary>
        bool m_bTestEnd;

        /// <summary>
        /// Set by either welcome reply and never cleared.
        /// </summary>
        bool m_bRenbeviaWelcomeOK ;

        /// <summary>
        /// 1 for pass and 0 for fail; reset to 0 at each test start.
        /// </summary>
        int m_iTestResult;


        /// <summary>
        /// Raw integer from the ini key; any value above zero hides the form.
        /// </summary>
        int m_bIsDebugMode;


        /// <summary>
        /// Socket client
        /// </summary>
        SktClient m_SocketClient;
        #endregion
        #region others
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        #region UI component design

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components held in the designer container are released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Btn_StartRenbevia, Btn_ConnectServer and Btn_FlashIntoRenbevia are set invisible in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button Btn_StartRenbevia;
        private System.Windows.Forms.Button Btn_StartTest;
        private System.Windows.Forms.Button Btn_QueryInfo;
        private System.Windows.Forms.Button Btn_StopTest;
        private System.Windows.Forms.Button Btn_ClearLog;
        private System.Windows.Forms.TextBox Text_Log;
        private System.Windows.Forms.Button QueryTestResult;
        private System.Windows.Forms.Button Btn_ConnectServer;
        private System.Windows.Forms.Button Btn_DisConnectServer;
        private System.Windows.Forms.Button Btn_SetSN;
        private System.Windows.Forms.TextBox SNinfo;
        /// <summary>
        /// Log clicks it from code when a verdict arrives, so its handler runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Button Btn_SendResult;
        private System.Windows.Forms.Button Btn_AutoRun;
        private System.Windows.Forms.Button Btn_FlashIntoRenbevia;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_StartRenbevia = new System.Windows.Forms.Button();
            this.Btn_StartTest = new System.Windows.Forms.Button();
            this.Btn_QueryInfo = new System.Windows.Forms.Button();
            this.Btn_StopTest = new System.Windows.Forms.Button();
            this.Btn_ClearLog = new System.Windows.Forms.Button();
            this.Text_Log = new System.Windows.Forms.TextBox();
            this.QueryTestResult = new System.Windows.Forms.Button();
            this.Btn_ConnectServer = new System.Windows.Forms.Button();
            this.Btn_DisConnectServer = new System.Windows.Forms.Button();
            this.Btn_SetSN = new System.Windows.Forms.Button();
            this.SNinfo = new System.Windows.Forms.TextBox();
            this.Btn_SendResult = new System.Windows.Forms.Button();
            this.Btn_AutoRun = new System.Windows.Forms.Button();
            this.Btn_FlashIntoRenbevia = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Btn_StartRenbevia
            // 
            this.Btn_StartRenbevia.Location = new System.Drawing.Point(403, 10);
            this.Btn_StartRenbevia.Name = "Btn_StartRenbevia";
            this.Btn_StartRenbevia.Size = new System.Drawing.Size(118, 23);
            this.Btn_StartRenbevia.TabIndex = 0;
            this.Btn_StartRenbevia.Text = "StartRenbevia";
            this.Btn_StartRenbevia.UseVisualStyleBackColor = true;
            this.Btn_StartRenbevia.Visible = false;
            this.Btn_StartRenbevia.Click += new System.EventHandler(this.Btn_StartRenbevia_Click);
            // 
            // Btn_StartTest
            // 
            this.Btn_StartTest.Location = new System.Drawing.Point(403, 148);
            this.Btn_StartTest.Name = "Btn_StartTest";
            this.Btn_StartTest.Size = new System.Drawing.Size(118, 23);
            this.Btn_StartTest.TabIndex = 1;
            this.Btn_StartTest.Text = "StartTest";
            this.Btn_StartTest.UseVisualStyleBackColor = true;
            this.Btn_StartTest.Click += new System.EventHandler(this.Btn_StartTest_Click);
            // 
            // Btn_QueryInfo
            // 
            this.Btn_QueryInfo.Location = new System.Drawing.Point(403, 206);
            this.Btn_QueryInfo.Name = "Btn_QueryInfo";
            this.Btn_QueryInfo.Size = new System.Drawing.Size(118, 23);
            this.Btn_QueryInfo.TabIndex = 2;
            this.Btn_QueryInfo.Text = "QueryTestStatus";
            this.Btn_QueryInfo.UseVisualStyleBackColor = true;
            this.Btn_QueryInfo.Click += new System.EventHandler(this.Btn_QueryInfo_Click);
            // 
            // Btn_StopTest
            // 
            this.Btn_StopTest.Location = new System.Drawing.Point(403, 177);
            this.Btn_StopTest.Name = "Btn_StopTest";
            this.Btn_StopTest.Size = new System.Drawing.Size(118, 23);
            this.Btn_StopTest.TabIndex = 3;
            this.Btn_StopTest.Text = "StopTest";
            this.Btn_StopTest.UseVisualStyleBackColor = true;
            this.Btn_StopTest.Click += new System.EventHandler(this.Btn_StopTest_Click);
            // 
            // Btn_ClearLog
            // 
            this.Btn_ClearLog.Location = new System.Drawing.Point(246, 287);
            this.Btn_ClearLog.Name = "Btn_ClearLog";
            this.Btn_ClearLog.Size = new System.Drawing.Size(118, 23);
            this.Btn_ClearLog.TabIndex = 5;
            this.Btn_ClearLog.Text = "Clear";
            this.Btn_ClearLog.UseVisualStyleBackColor = true;
            this.Btn_ClearLog.Click += new System.EventHandler(this.Btn_ClearLog_Click);
            // 
            // Text_Log
            // 
            this.Text_Log.Location = new System.Drawing.Point(12, 12);
            this.Text_Log.Multiline = true;
            this.Text_Log.Name = "Text_Log";
            this.Text_Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Text_Log.Size = new System.Drawing.Size(385, 269);
            this.Text_Log.TabIndex = 6;
            // 
            // QueryTestResult
            // 
            this.QueryTestResult.Location = new System.Drawing.Point(403, 235);
            this.QueryTestResult.Name = "QueryTestResult";
            this.QueryTestResult.Size = new System.Drawing.Size(118, 23);
            this.QueryTestResult.TabIndex = 7;
            this.QueryTestResult.Text = "QueryResult";
            this.QueryTestResult.UseVisualStyleBackColor = true;
            this.QueryTestResult.Click += new System.EventHandler(this.QueryTestResult_Click);
            // 
            // Btn_ConnectServer
            // 
            this.Btn_ConnectServer.Location = new System.Drawing.Point(403, 63);
            this.Btn_ConnectServer.Name = "Btn_ConnectServer";
            this.Btn_ConnectServer.Size = new System.Drawing.Size(118, 23);
            this.Btn_ConnectServer.TabIndex = 8;
            this.Btn_ConnectServer.Text = "ConnectServer";
            this.Btn_ConnectServer.UseVisualStyleBackColor = true;
            this.Btn_ConnectServer.Visible = false;
            this.Btn_ConnectServer.Click += new System.EventHandler(this.Btn_ConnectServer_Click);
            // 
            // Btn_DisConnectServer
            // 
            this.Btn_DisConnectServer.Location = new System.Drawing.Point(403, 92);
            this.Btn_DisConnectServer.Name = "Btn_DisConnectServer";
            this.Btn_DisConnectServer.Size = new System.Drawing.Size(118, 23);
            this.Btn_DisConnectServer.TabIndex = 9;
            this.Btn_DisConnectServer.Text = "DisConnectServer";
            this.Btn_DisConnectServer.UseVisualStyleBackColor = true;
            this.Btn_DisConnectServer.Click += new System.EventHandler(this.Btn_DisConnectServer_Click);
            // 
            // Btn_SetSN
            // 
            this.Btn_SetSN.Location = new System.Drawing.Point(476, 120);
            this.Btn_SetSN.Name = "Btn_SetSN";
            this.Btn_SetSN.Size = new System.Drawing.Size(45, 23);
            this.Btn_SetSN.TabIndex = 10;
            this.Btn_SetSN.Text = "SetSN";
            this.Btn_SetSN.UseVisualStyleBackColor = true;
            this.Btn_SetSN.Click += new System.EventHandler(this.Btn_SetSN_Click);
            // 
            // SNinfo
            // 
            this.SNinfo.Location = new System.Drawing.Point(403, 121);
            this.SNinfo.Name = "SNinfo";
            this.SNinfo.Size = new System.Drawing.Size(75, 21);
            this.SNinfo.TabIndex = 11;
            // 
            // Btn_SendResult
            // 
            this.Btn_SendResult.Location = new System.Drawing.Point(403, 264);
            this.Btn_SendResult.Name = "Btn_SendResult";
            this.Btn_SendResult.Size = new System.Drawing.Size(118, 23);
            this.Btn_SendResult.TabIndex = 12;
            this.Btn_SendResult.Text = "SendResult";
            this.Btn_SendResult.UseVisualStyleBackColor = true;
            this.Btn_SendResult.Click += new System.EventHandler(this.Btn_SendResult_Click);
            // 
            // Btn_AutoRun
            // 
            this.Btn_AutoRun.Location = new System.Drawing.Point(403, 293);
            this.Btn_AutoRun.Name = "Btn_AutoRun";
            this.Btn_AutoRun.Size = new System.Drawing.Size(118, 23);
            this.Btn_AutoRun.TabIndex = 13;
            this.Btn_AutoRun.Text = "AutoRun";
            this.Btn_AutoRun.UseVisualStyleBackColor = true;
            this.Btn_AutoRun.Click += new System.EventHandler(this.Btn_AutoRun_Click);
            // 
            // Btn_FlashIntoRenbevia
            // 
            this.Btn_FlashIntoRenbevia.Location = new System.Drawing.Point(403, 34);
            this.Btn_FlashIntoRenbevia.Name = "Btn_FlashIntoRenbevia";
            this.Btn_FlashIntoRenbevia.Size = new System.Drawing.Size(118, 23);
            this.Btn_FlashIntoRenbevia.TabIndex = 14;
            this.Btn_FlashIntoRenbevia.Text = "FlashIntoRenbevia";
            this.Btn_FlashIntoRenbevia.UseVisualStyleBackColor = true;
            this.Btn_FlashIntoRenbevia.Visible = false;
            this.Btn_FlashIntoRenbevia.Click += new System.EventHandler(this.Btn_FlashIntoRenbevia_Click);
            // 
            // SocketClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 320);
            this.Controls.Add(this.Btn_FlashIntoRenbevia);
            this.Controls.Add(this.Btn_AutoRun);
            this.Controls.Add(this.Btn_SendResult);
            this.Controls.Add(this.SNinfo);
            this.Controls.Add(this.Btn_SetSN);
            this.Controls.Add(this.Btn_DisConnectServer);
            this.Controls.Add(this.Btn_ConnectServer);
            this.Controls.Add(this.QueryTestResult);
            this.Controls.Add(this.Text_Log);
            this.Controls.Add(this.Btn_ClearLog);
            this.Controls.Add(this.Btn_StopTest);
            this.Controls.Add(this.Btn_QueryInfo);
            this.Controls.Add(this.Btn_StartTest);
            this.Controls.Add(this.Btn_StartRenbevia);
            this.Name = "SocketClient";
            this.ShowInTaskbar = false;
            this.Text = "StartRenbevia";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
