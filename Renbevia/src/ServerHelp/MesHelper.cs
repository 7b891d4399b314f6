/*
 * Reads the [MES] section of Setting\SystemConfig.ini, found under the application base directory,
 * and runs the external login and upload programs it names. Init must run first: it stores the ini
 * path, reads the Active flag and loads the message text. LaunchLoginProcess runs the login
 * program and waits for it, then reloads the message text when it exits with code 0.
 * LanuchUploadProcess brings an already running copy of the upload program to the front, or starts
 * a new copy. Callers share one object through Instance.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace Renbevia.ServerHelp
{
    #region MesHelper
    public class MesHelper
    {
        private static MesHelper _instance = null;

        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int showWay);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern uint GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
        private static extern int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, uint lParam);
        public delegate bool WNDENUMPROC(IntPtr hwnd, uint lParam);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetParent(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, ref uint lpdwProcessId);
        [DllImport("user32.dll")]
        public static extern bool IsWindow(IntPtr hWnd);
        [DllImport("kernel32.dll")]
        public static extern void SetLastError(uint dwErrCode);

        /// <summary>
        /// Written by EnumWindowsProc when it finds the target window, and read back by
        /// LanuchUploadProcess. It is static because the callback is static, so it keeps the last
        /// handle found across calls.
        /// </summary>
        static IntPtr _hWnd = IntPtr.Zero;

        /// <summary>
        /// The object is created on first access, and the null check takes no lock.
        /// </summary>
        public static MesHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MesHelper();
                }
                return _instance;
            }
        }

        private bool _IsActived = false;
        public bool IsActived { get { return _IsActived; } }
        private string _MsgInfo = null;
        public string MsgInfo { get { return _MsgInfo; } }
        private string _SeqPath = "";
        public string SeqPath { get { return _SeqPath; } }

        /// <summary>
        /// Null until Init runs, and every ini read below uses it as the file path, so Init must be
        /// called before any other method.
        /// </summary>
        private string _SysCfgFile = null;
        public void Init()
        {
            _SysCfgFile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Setting\\SystemConfig.ini");

            // Only the value 1 turns MES on. A missing key falls back to 0, and any other number
            // such as 2 also gives false.
            _IsActived = (1 == GetPrivateProfileInt("MES", "Active", 0, _SysCfgFile)) ? true : false;
            _MsgInfo = _IsActived ? "" : "MES Offline";

            // This runs whether or not MES is active. It replaces MsgInfo with the file text, or
            // with "" when no file is configured or found.
            LoadMsgInfo();
        }

        public void Release()
        {
        }

        public bool LaunchLoginProcess()
        {
            // When MES is inactive, login is skipped and counts as a success.
            if (!_IsActived)
            {
                return true;
            }

            StringBuilder strbuilder = new StringBuilder(260);
            // The 260-character buffer limits the value, and the API cuts off any longer string.
            GetPrivateProfileString("MES", "Login Process", "", strbuilder, 260, _SysCfgFile);
            string strLoginProc = strbuilder.ToString().Trim();
            string strProcPath = strLoginProc;
            // A relative value is resolved against the base directory, so "Tools\Login.exe"
            // becomes <base>\Tools\Login.exe. An empty value stays empty.
            if ("" != strLoginProc && !Path.IsPathRooted(strLoginProc))
            {
                strProcPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strLoginProc));
            }
            // An unconfigured or missing program is not an error, and control falls through to
            // return true.
            if ("" != strProcPath && File.Exists(strProcPath))
            {
                int exitCode = 0;
                Process processLogin = new Process();
                processLogin.StartInfo.FileName = strProcPath;
                if (processLogin.Start())
                {
                    // The calling thread is blocked until the login program exits.
                    processLogin.WaitForExit();
                    if (!processLogin.HasExited)
                    {
                        processLogin.Kill();
                    }
                    exitCode = processLogin.ExitCode;
                    processLogin.Close();
                    // A nonzero exit code shows a message box and returns false. Zero reloads
                    // MsgInfo from the message file.
                    if (0 != exitCode)
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format("Launch {0} fail, error: {1}!", Path.GetFileName(strProcPath), exitCode));
                        return false;
                    }
                    else
                    {
                        LoadMsgInfo();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Launch {0} fail!", Path.GetFileName(strProcPath)));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Joins every line of the message file with Environment.NewLine and adds no trailing
        /// newline, so the lines "A" and "B" give "A" + NewLine + "B". The file is read with
        /// Encoding.Default.
        /// </summary>
        private void LoadMsgInfo()
        {
            _MsgInfo = "";
            StringBuilder strbuilder = new StringBuilder(260);
            GetPrivateProfileString("MES", "Message File", "", strbuilder, 260, _SysCfgFile);
            string strMsgInfoFile = strbuilder.ToString().Trim();
            string strFilePath = strMsgInfoFile;
            if ("" != strMsgInfoFile && !Path.IsPathRooted(strMsgInfoFile))
            {
                strFilePath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strMsgInfoFile));
            }
            if ("" != strFilePath && File.Exists(strFilePath))
            {
                bool bFirst = true;
                StreamReader rdrMsg = new StreamReader(strFilePath, Encoding.Default);
                while (!rdrMsg.EndOfStream)
                {
                    if (bFirst)
                    {
                        _MsgInfo += rdrMsg.ReadLine();
                        bFirst = false;
                    }
                    else
                    {
                        _MsgInfo += Environment.NewLine + rdrMsg.ReadLine();
                    }
                }
                rdrMsg.Close();
            }
        }

        /// <summary>
        /// SeqPath keeps the trimmed value even when false is returned. The value is not combined
        /// with the base directory, so File.Exists checks a relative path against the current
        /// working directory.
        /// </summary>
        public bool GetSeqPath()
        {
            _SeqPath = "";
            StringBuilder strbuilder = new StringBuilder(260);

            GetPrivateProfileString("MES", "Seq Path", "", strbuilder, 260, _SysCfgFile);
            _SeqPath = strbuilder.ToString().Trim();
            if (!File.Exists(_SeqPath.Trim()))
                return false;
            return true;
        }

        public void LanuchUploadProcess()
        {
            StringBuilder strbuilder = new StringBuilder(260);
            GetPrivateProfileString("MES", "Upload Process", "", strbuilder, 260, _SysCfgFile);
            string strUploadProc = strbuilder.ToString().Trim();
            string strProcPath = strUploadProc;
            if ("" != strUploadProc && !Path.IsPathRooted(strUploadProc))
            {
                strProcPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strUploadProc));
            }
            if ("" != strProcPath && File.Exists(strProcPath))
            {
                // The running process is matched by file name without its extension, so
                // "Uploader.exe" becomes "Uploader". Only the first match is used.
                string strThreadName = Path.GetFileNameWithoutExtension(strProcPath);
                Process[] processArry = Process.GetProcessesByName(strThreadName);
                if (processArry.Length > 0)
                {
                    IntPtr hWind = processArry[0].MainWindowHandle;
                    // A process with no main window handle is searched for through every top-level
                    // window instead.
                    if (IntPtr.Zero == hWind)
                    {
                        // lParam carries the process id. EnumWindows returns false both on failure
                        // and when the callback stops it early. The callback sets the last error
                        // to 0, so false with error 0 means the window was found.
                        bool bResult = EnumWindows(new WNDENUMPROC(EnumWindowsProc), (uint)processArry[0].Id);
                        if (!bResult && 0 == Marshal.GetLastWin32Error())
                        {
                            hWind = _hWnd;
                        }
                    }
                    SwitchToThisWindow(hWind, true);
                    // A showWay of 1 is SW_SHOWNORMAL.
                    ShowWindow(hWind, 1);
                    return;
                }

                // With no running copy, a new one is started. The method does not wait for it and
                // does not read its exit code.
                Process processUpload = new Process();
                processUpload.StartInfo.FileName = strProcPath;
                processUpload.Start();
            }
        }

        /// <summary>
        /// Only windows with no parent are checked. When a window's owning process id matches
        /// lParam, the handle is stored in _hWnd, the last error is cleared, and the method returns
        /// false to stop the enumeration. Returning true lets the enumeration continue.
        /// </summary>
        static bool EnumWindowsProc(IntPtr hwnd, uint lParam)
        {
            uint nPid = 0;
            if (GetParent(hwnd) == IntPtr.Zero)
            {
                GetWindowThreadProcessId(hwnd, ref nPid);
                if (nPid == lParam)
                {
                    _hWnd = hwnd;
                    SetLastError(0);
                    return false;
                }
            }
            return true;
        }
    }
    #endregion
}
