/*
 * Each instance drives one native test task for a single DUT id. Init takes that DUT's NV, log
 * helper and task data from DutManagerHelper, creates the native task around the managed callback,
 * and subscribes to option changes and to App and Framework channel events. Option changes reach
 * the native task through SetProperty calls, mostly as named shared-memory records. Each record is
 * built in unmanaged memory and freed as soon as the call returns. Start prepares the task data
 * and log folder through SetWorking, then SetStart runs the task and announces it. Init must come
 * first, because every other member relies on the handle and helpers it sets.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Renbevia.Option;
using Renbevia.ServerHelp;


namespace Renbevia.Framework
{
    /// <summary>
    /// Signature the native task calls back through; both arguments are raw pointers whose meaning
    /// is set on the native side.
    /// </summary>
    public delegate bool AppFrameworkCallback(IntPtr lpData, IntPtr pParam);

    public class FrameworkTask
    {
        /// <summary>
        /// Index into DutHelper, DutOption and TaskConfig, and the filter that makes event handlers
        /// ignore other DUTs.
        /// </summary>
        private int _id = 0;

        /// <summary>
        /// Must be assigned before Init, since CreateTask takes a function pointer from it. The
        /// field also keeps the delegate referenced while the native task holds only that pointer.
        /// </summary>
        private AppFrameworkCallback _appFrameworkCallback;

        /// <summary>
        /// Start sets this to true. It is reset here only when SetWorking fails, and Stop leaves it
        /// unchanged.
        /// </summary>
        public bool Running { get { return _running; } internal set { if (_running != value) _running = value; } }
        private bool _running = false;
        /// <summary>
        /// True only after the last SetEnvironment call got return code 0 from InitEnvironment.
        /// </summary>
        private bool _environment = false;

        /// <summary>
        /// Native task handle. Zero means no task, and Start, Stop, ReleaseTask and
        /// OnAppMesConnected then return without acting.
        /// </summary>
        private IntPtr _handle = IntPtr.Zero;

        private Renbevia.ISpLog.ISpLogHelper _iSpLogHelper;

        private NV _nv;

        private FrameworkTaskData _frameworkTaskData;

        private int _loopInterval;

        /// <summary>
        /// Hex codes parsed from the semicolon-separated LoopBreakErrorCode option, rebuilt
        /// whenever that option changes.
        /// </summary>
        private List<uint> _loopBreakErrorCode = new List<uint>();

        internal AppFrameworkCallback AppFrameworkCallback { get { return _appFrameworkCallback; } set { _appFrameworkCallback = value; } }
        internal bool Environment { get { return _environment; } }
        internal int LoopInterval { get { return _loopInterval; } }
        internal List<uint> LoopBreakErrorCode { get { return _loopBreakErrorCode; } }



        /// <summary>
        /// Only stores the id. The helpers and the native task are set up later, in Init.
        /// </summary>
        internal FrameworkTask(int id)
        {
            _id = id;
        }

        /// <summary>
        /// Order matters: the log helper must be fetched before CreateTask, which passes its Handle
        /// to the native task. CreateTask also pushes the current AutoStart value. Each call adds
        /// another set of event subscriptions.
        /// </summary>
        public void Init()
        {
            _nv = Renbevia.ServerHelp.DutManagerHelper.Instance.DutHelper[_id].Nv;
            _iSpLogHelper = Renbevia.ServerHelp.DutManagerHelper.Instance.DutHelper[_id].ISpLogHelper;
            _frameworkTaskData = Renbevia.ServerHelp.DutManagerHelper.Instance.DutHelper[_id].FrameworkTaskData;

            this.CreateTask();

            //Init Optione
            _loopInterval = Renbevia.Option.OptionHelper.Instance.LoopInterval;
            this.GetBreakErrorList();

            //Register PropertyChanged
            Renbevia.Option.OptionHelper.PropertyChanged += new PropertyChangedEventHandler(OptionHelper_PropertyChanged);
            Renbevia.Option.DutOptionHelper.DutPropertyChanged += new Renbevia.Option.DutPropertyChangedEventHandler(DutOptionHelper_DutPropertyChanged);

            //Register AppEvent
            Global.GUIHelp.App.Instance.AppEvent[(int)Global.GUIHelp.EventChannel.App].RegistEvent(Renbevia.ServerHelp.EventId.AppMesConnected, OnAppMesConnected);

            Global.GUIHelp.App.Instance.AppEvent[(int)Global.GUIHelp.EventChannel.Framework].RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkStatus, OnAppFrameworkStatus);

            //Init Socket Shared Memory
            Renbevia.Option.OptionHelper.Instance.InitializeShareMemorySettings();
        }

        /// <summary>
        /// Reacts only to SetWorking events for this DUT, and ignores the boolean SetWorking
        /// returns.
        /// </summary>
        private void OnAppFrameworkStatus(object sender, Global.GUIHelp.AppEventArgs e)
        {
            if (_id != (int)e.SubId)
                return;

            //SetWorking
            if(e.State == Global.GUIHelp.EventState.SetWorking)
                this.SetWorking();
        }

        /// <summary>
        /// Sends property 2 with no data once MES reports a connection; does nothing while no task
        /// exists.
        /// </summary>
        private void OnAppMesConnected(object sender, Global.GUIHelp.AppEventArgs e)
        {
            if (_handle == IntPtr.Zero)
                return;

            AppDllHelper.AppFrameworkImporter.SetProperty(_handle, 2, 0, IntPtr.Zero);
        }

        /// <summary>
        /// Only the ArmLogelEnable change for this DUT is forwarded, as a socket setting aimed at
        /// the loopback address with the DUT's enable flag and port. Unlike Start, this does not
        /// check _handle first.
        /// </summary>
        void DutOptionHelper_DutPropertyChanged(object sender, Renbevia.Option.DutPropertyChangedEventArgs e)
        {
            if (e.Id != _id)
                return;

            if(e.PropertyName == "ArmLogelEnable")
            {
                IntPtr socket_p;
                AppDllHelper.AppFrameworkImporter.SOCKET_SETTING config_socket = Global.GUIHelp.Func.MarshalCreateInstance<AppDllHelper.AppFrameworkImporter.SOCKET_SETTING>(out socket_p);
                config_socket.szIP = "127.0.0.1";
                config_socket.bConnect = Renbevia.Option.OptionHelper.Instance.DutOption[_id].ArmLogelEnable;
                config_socket.dwPort = Renbevia.Option.OptionHelper.Instance.DutOption[_id].SocketPort;
                Marshal.StructureToPtr(config_socket, socket_p, true);
                AppDllHelper.AppFrameworkImporter.SetProperty(_handle, (int)AppDllHelper.AppFrameworkImporter.PropertyName.PROPERTY_LOGEL_STATUS, 0, socket_p);
                Global.GUIHelp.Func.MarshalReleaseInstance(socket_p);
            }
            return;
        }

        /// <summary>
        /// Example: "1F;;2A" gives [0x1F, 0x2A], because empty entries are dropped. A token that is
        /// not plain hex, such as "0x1F", makes uint.Parse throw, which leaves the list holding
        /// only the codes parsed before it.
        /// </summary>
        private void GetBreakErrorList()
        {
            _loopBreakErrorCode.Clear();
            string[] strArray = Renbevia.Option.OptionHelper.Instance.LoopBreakErrorCode.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in strArray)
            {
                _loopBreakErrorCode.Add(uint.Parse(s, System.Globalization.NumberStyles.HexNumber));
            }
        }

        /// <summary>
        /// Sends AutoStart as a 4-byte record holding 1 or 0. Both unmanaged blocks are freed right
        /// after SetProperty returns, so their contents are valid only during that call.
        /// </summary>
        private void SetAutoStartShareMemory()
        {
            IntPtr pEvent = IntPtr.Zero;
            IntPtr pValue = IntPtr.Zero;
            AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY sminmsg = Global.GUIHelp.Func.MarshalCreateInstance<AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY>(out pEvent);
            sminmsg.nSize = 4;
            pValue = Marshal.AllocHGlobal(sminmsg.nSize);
            sminmsg.lpName = "Reserved_$0008_AutoStart";
            Marshal.WriteInt32(pValue, Convert.ToInt32(Renbevia.Option.OptionHelper.Instance.AutoStart));
            sminmsg.pData = pValue;
            Marshal.StructureToPtr(sminmsg, pEvent, true);
            AppDllHelper.AppFrameworkImporter.SetProperty(_handle, (int)AppDllHelper.AppFrameworkImporter.PropertyName.PROPERTY_SHARED_MEMORY, 0, pEvent);
            Marshal.FreeHGlobal(pValue);
            Global.GUIHelp.Func.MarshalReleaseInstance(pEvent);
        }
        /// <summary>
        /// Dispatches on the changed property name. Each handled branch returns, so only one branch
        /// runs; any name not listed is ignored.
        /// </summary>
        private void OptionHelper_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LoopInterval")
            {
                _loopInterval = Renbevia.Option.OptionHelper.Instance.LoopInterval;
                return;
            }

            if (e.PropertyName == "LoopBreakErrorCode")
            {
                this.GetBreakErrorList();
                return;
            }

            if (e.PropertyName == "SaveDataToDatabase")
            {
                if (Renbevia.Option.OptionHelper.Instance.SaveDataToDatabase)
                {
                    // Only switching the option on marks a new session; switching it off changes
                    // nothing here.
                    FrameworkTaskData.NewSession = true;
                }
                return;
            }

            if (e.PropertyName == "AutoStart")
            {
                // The flag is pushed every time. A test is started only when AutoStart is now on
                // and the DUT manager is enabled.
                this.SetAutoStartShareMemory();
                if(Renbevia.Option.OptionHelper.Instance.AutoStart && Renbevia.ServerHelp.DutManagerHelper.Instance.Enable)
                    this.Start();
                return;
            }

            // These three options share one layout: a 4-byte int under a per-option record name.
            // Bools become 0 or 1, and the retry count is sent as its integer value.
            if (e.PropertyName == "FailStop" || e.PropertyName == "SaveFinalFlag" || e.PropertyName == "FailRetryCount")
            {
                IntPtr pEvent = IntPtr.Zero;
                IntPtr pValue = IntPtr.Zero;
                AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY sminmsg = Global.GUIHelp.Func.MarshalCreateInstance<AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY>(out pEvent);
                sminmsg.nSize = 4;
                pValue = Marshal.AllocHGlobal(sminmsg.nSize);
                if (e.PropertyName == "FailStop")
                {
                    sminmsg.lpName = "Reserved_$0003_FailStop";
                    Marshal.WriteInt32(pValue, Convert.ToInt32(Renbevia.Option.OptionHelper.Instance.FailStop));
                }
                else if (e.PropertyName == "SaveFinalFlag")
                {
                    sminmsg.lpName = "Reserved_$0004_SaveFinalTestFlag";
                    Marshal.WriteInt32(pValue, Convert.ToInt32(Renbevia.Option.OptionHelper.Instance.SaveFinalFlag));
                }
                else if (e.PropertyName == "FailRetryCount")
                {
                    sminmsg.lpName = "Reserved_$0005_MaxRetryCount";
                    Marshal.WriteInt32(pValue, Convert.ToInt32(Renbevia.Option.OptionHelper.Instance.FailRetryCount));
                }
                sminmsg.pData = pValue;
                Marshal.StructureToPtr(sminmsg, pEvent, true);
                AppDllHelper.AppFrameworkImporter.SetProperty(_handle, (int)AppDllHelper.AppFrameworkImporter.PropertyName.PROPERTY_SHARED_MEMORY, 0, pEvent);
                Marshal.FreeHGlobal(pValue);
                Global.GUIHelp.Func.MarshalReleaseInstance(pEvent);
                return;
            }

            if (e.PropertyName == "SNFromRobot")
            {
                IntPtr pEvent = IntPtr.Zero;
                IntPtr pValue = IntPtr.Zero;
                AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY sminmsg = Global.GUIHelp.Func.MarshalCreateInstance<AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY>(out pEvent);
                // nSize is the string's character count, while the buffer is always 64 bytes.
                // Example: "ABC" gives nSize 3, bytes 'A','B','C', then 61 zero bytes.
                sminmsg.nSize = Option.OptionHelper.Instance.SNFromRobot.Length;
                pValue = Marshal.AllocHGlobal(64);
                sminmsg.lpName = "Reserved_$0007_SNFromRobot";
                byte[] str = System.Text.Encoding.ASCII.GetBytes(Renbevia.Option.OptionHelper.Instance.SNFromRobot);
                for (int c = 0; c < str.Length; ++c)
                {
                    Marshal.WriteByte(pValue, c * Marshal.SizeOf(typeof(byte)), str[c]);
                }
                // Zero-fills the rest of the 64-byte block, so the text is always followed by a
                // terminating zero byte within the block.
                for (int c = str.Length; c < 64; ++c)
                {
                    Marshal.WriteByte(pValue, c * Marshal.SizeOf(typeof(byte)), 0);
                }

                sminmsg.pData = pValue;
                Marshal.StructureToPtr(sminmsg, pEvent, true);
                AppDllHelper.AppFrameworkImporter.SetProperty(_handle, (int)AppDllHelper.AppFrameworkImporter.PropertyName.PROPERTY_SHARED_MEMORY, 0, pEvent);
                Marshal.FreeHGlobal(pValue);
                Global.GUIHelp.Func.MarshalReleaseInstance(pEvent);
                return;
            }

            if (e.PropertyName == "AssertDUT")
            {
                IntPtr pEvent = IntPtr.Zero;
                IntPtr pValue = IntPtr.Zero;
                // Same 4-byte int pattern as the flags above, with the value buffer filled before
                // the record is created.
                pValue = Marshal.AllocHGlobal(4);
                Marshal.WriteInt32(pValue, Convert.ToInt32(Renbevia.Option.OptionHelper.Instance.AssertDUT));


                AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY sminmsg = Global.GUIHelp.Func.MarshalCreateInstance<AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY>(out pEvent);
                sminmsg.lpName = "Reserved_$0011_AssertDUT";
                sminmsg.nSize = 4;
                sminmsg.pData = pValue;
                Marshal.StructureToPtr(sminmsg, pEvent, true);
                AppDllHelper.AppFrameworkImporter.SetProperty(_handle, (int)AppDllHelper.AppFrameworkImporter.PropertyName.PROPERTY_SHARED_MEMORY, 0, pEvent);
                Marshal.FreeHGlobal(pValue);
                Global.GUIHelp.Func.MarshalReleaseInstance(pEvent);
                return;
            }
            // Unlike SNFromRobot, this record always reports nSize 64, the full zero-padded
            // buffer, whatever the key's length.
            if (e.PropertyName == "NameKey")
            {
                IntPtr pEvent = IntPtr.Zero;
                IntPtr pValue = IntPtr.Zero;
                pValue = Marshal.AllocHGlobal(64);

                byte[] array = System.Text.Encoding.ASCII.GetBytes(Renbevia.Option.OptionHelper.Instance.NameKey);
                int i;
                for (i = 0; i < array.Length; ++i)
                {
                    Marshal.WriteByte(pValue, i * Marshal.SizeOf(typeof(byte)), array[i]);
                }
                for (i = array.Length; i < 64; ++i)
                {
                    Marshal.WriteByte(pValue, i * Marshal.SizeOf(typeof(byte)), 0);
                }


                AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY miscmsg = Global.GUIHelp.Func.MarshalCreateInstance<AppDllHelper.AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY>(out pEvent);
                miscmsg.nSize = 64;
                miscmsg.lpName = "Reserved_$0012_LogNameKey";
                miscmsg.pData = pValue;
                Marshal.StructureToPtr(miscmsg, pEvent, true);
                AppDllHelper.AppFrameworkImporter.SetProperty(_handle, (int)AppDllHelper.AppFrameworkImporter.PropertyName.PROPERTY_SHARED_MEMORY, 0, pEvent);
                Marshal.FreeHGlobal(pValue);
                Global.GUIHelp.Func.MarshalReleaseInstance(pEvent);
            }
        }

        /// <summary>
        /// Frees only the native task; the event subscriptions made in Init remain.
        /// </summary>
        public void Release()
        {
            this.ReleaseTask();
        }

        /// <summary>
        /// Does nothing if a task already exists. The callback parameter block carries the
        /// delegate's function pointer and a zero user pointer, and it is freed once CreateTask
        /// returns.
        /// </summary>
        private void CreateTask()
        {
            if (_handle != IntPtr.Zero)
                return;

            IntPtr appFrameworkCallbackParam_p;
            AppDllHelper.AppFrameworkImporter.SPCALLBACK_PARAM appCallbackParam = Global.GUIHelp.Func.MarshalCreateInstance<AppDllHelper.AppFrameworkImporter.SPCALLBACK_PARAM>(out appFrameworkCallbackParam_p);
            appCallbackParam.pFunc = Marshal.GetFunctionPointerForDelegate(_appFrameworkCallback);
            appCallbackParam.pParam = IntPtr.Zero;
            Marshal.StructureToPtr(appCallbackParam, appFrameworkCallbackParam_p, true);
            _handle = AppDllHelper.AppFrameworkImporter.CreateTask(appFrameworkCallbackParam_p, _iSpLogHelper.Handle);
            if (_handle != IntPtr.Zero)
            {
                IntPtr h = IntPtr.Zero;
                // On success, reads the phone handle from the new task and publishes it through
                // OptionHelper for other code.
                AppDllHelper.AppFrameworkImporter.GetProperty(_handle, (int)AppDllHelper.AppFrameworkImporter.PropertyName.PROPERTY_PHONE_HANDLE, 0, ref h);
                Renbevia.Option.OptionHelper.Instance.PhoneCommandHandle = h;
            }

            this.SetAutoStartShareMemory();

            Global.GUIHelp.Func.MarshalReleaseInstance(appFrameworkCallbackParam_p);
        }

        private void ReleaseTask()
        {
            if (_handle == IntPtr.Zero)
                return;
            AppDllHelper.AppFrameworkImporter.FreeTask(_handle);
            // Clearing the handle makes the guarded methods no-ops and allows CreateTask to build
            // a new task.
            _handle = IntPtr.Zero;
        }

        /// <summary>
        /// Returns quietly if there is no task or a run is already in progress. The flag is set
        /// before the preparation steps and cleared again if SetWorking fails, so a later Start can
        /// retry.
        /// </summary>
        public void Start()
        {
            if (_handle == IntPtr.Zero)
                return;
            if (_running)
                return;
            _running = true;
            _iSpLogHelper.WriteLog("Renbevia_R" + Renbevia.Option.OptionHelper.Instance.Version, Renbevia.ISpLog.ISpLogHelper.LogLevel.Debug);
            _iSpLogHelper.WriteLog("UI Start Test.", Renbevia.ISpLog.ISpLogHelper.LogLevel.Debug);

            // Ignore follows AutoStart. SetWorking reads it to decide whether to mark the log
            // folder as started.
            if (Renbevia.Option.OptionHelper.Instance.AutoStart)
            {
                _frameworkTaskData.Ignore = true;
            }
            else
            {
                _frameworkTaskData.Ignore = false;
            }

            // WaitPre follows whether the parsed sequence has a pre-action, which also decides
            // which event SetStart raises.
            if (Renbevia.XmlParse.SeqParserHelper.Instance.Parser.ExistPreAction)
            {
                _frameworkTaskData.WaitPre = true;
            }
            else
            {
                _frameworkTaskData.WaitPre = false;
            }
            if(!SetWorking())
            {
                _running = false;
                return;
            }            
            SetStart();
        }

        /// <summary>
        /// Runs the native task, then raises AppFrameworkStart when there is no pre-action and
        /// AppFrameworkStartStatus when there is one. Both events carry this id and the Start
        /// state.
        /// </summary>
        private void SetStart()
        {
            AppDllHelper.AppFrameworkImporter.Run(_handle);
            if (!Renbevia.XmlParse.SeqParserHelper.Instance.Parser.ExistPreAction)
                Global.GUIHelp.App.Instance.AppEvent[(int)Global.GUIHelp.EventChannel.Framework].CallEvent(this, new Global.GUIHelp.AppEventArgs(Renbevia.ServerHelp.EventId.AppFrameworkStart, _id, Global.GUIHelp.EventState.Start, null, null));
            else
                Global.GUIHelp.App.Instance.AppEvent[(int)Global.GUIHelp.EventChannel.Framework].CallEvent(this, new Global.GUIHelp.AppEventArgs(Renbevia.ServerHelp.EventId.AppFrameworkStartStatus, _id, Global.GUIHelp.EventState.Start, null, null));
        }

        /// <summary>
        /// Releases and detaches any previous log folder helper, stamps the current one with the
        /// time, and copies the sequence file into it before starting the task data. If that start
        /// fails, it returns false, but the time stamp and file copy have already happened.
        /// </summary>
        private bool SetWorking()
        {
            if (DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper_Previous != null)
            {
                DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper_Previous.Release();
                DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper_Previous = null;
            }
            DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Time = DateTime.Now;
            DutManagerHelper.Instance.AddFileToLogFolder(_id, Renbevia.XmlParse.SeqParserHelper.Instance.SeqPath, false);
            if (!_frameworkTaskData.Start())
                return false;

            // The log folder counts as started only for manual runs; with AutoStart on, Ignore is
            // true and Started is left unchanged.
            if (!_frameworkTaskData.Ignore)
            {
                DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Started = true;
            }
            return true;
        }

        /// <summary>
        /// Only asks the native task to stop; Running stays as it is.
        /// </summary>
        public void Stop()
        {
            if (_handle == IntPtr.Zero)
                return;
            AppDllHelper.AppFrameworkImporter.Stop(_handle);
        }

        /// <summary>
        /// Marks a new session, fills the cable-loss structure from FrameworkConfig for this DUT,
        /// and returns the native SetProperty code unchanged. No handle check is made.
        /// </summary>
        public UInt32 SetLoss()
        {
            FrameworkTaskData.NewSession = true;

            IntPtr rf_p;
            AppDllHelper.AppFrameworkImporter.RF_CABLE_LOSS loss = Global.GUIHelp.Func.MarshalCreateInstance<AppDllHelper.AppFrameworkImporter.RF_CABLE_LOSS>(out rf_p);
            FrameworkConfig.GetLoss(_id, ref loss);
            Marshal.StructureToPtr(loss, rf_p, true);
            UInt32 ret = AppDllHelper.AppFrameworkImporter.SetProperty(_handle, (int)AppDllHelper.AppFrameworkImporter.PropertyName.PROPERTY_CABLE_LOSS, 0, rf_p);
            Global.GUIHelp.Func.MarshalReleaseInstance(rf_p);
            return ret;
        }

        /// <summary>
        /// Returns the InitEnvironment code, where 0 means success. On failure, message receives
        /// FrameworkTaskData.CommonMessage, which is cleared before the call; on success it is
        /// empty.
        /// </summary>
        public UInt32 SetEnvironment(out string message)
        {
            FrameworkTaskData.ClearCommonMessage();

            IntPtr setting_p;
            AppDllHelper.AppFrameworkImporter.ENVIROMENT_SETTING setting = Global.GUIHelp.Func.MarshalCreateInstance<AppDllHelper.AppFrameworkImporter.ENVIROMENT_SETTING>(out setting_p);
            FrameworkConfig.GetSetting(_id, setting);

            Marshal.StructureToPtr(setting, setting_p, true);

            UInt32 ret = AppDllHelper.AppFrameworkImporter.InitEnvironment(_handle, setting_p);
            // Reads the block back after the call, so the checks below see its contents as they
            // are after InitEnvironment, not as they were before.
            setting = (AppDllHelper.AppFrameworkImporter.ENVIROMENT_SETTING)Marshal.PtrToStructure(setting_p, typeof(AppDllHelper.AppFrameworkImporter.ENVIROMENT_SETTING));
            if (ret == (UInt32)0)
            {
                _environment = true;
                FrameworkConfig.TaskConfig[_id].SuggestVersion = string.Empty;
                FrameworkConfig.TaskConfig[_id].CurrenVersion = string.Empty;
                if (setting.rf.io.eGpibType != AppDllHelper.AppFrameworkImporter.E_GPIB_TYPE.GPIB_TYPE_NONE)
                {
                    FrameworkConfig.TaskConfig[_id].PsEquipment = Marshal.PtrToStringAnsi(setting.dc.lpDevName);
                    // Example: pDevInfo "EXPVER:1.2 CURVER:1.3" gives group 1 "1.2" and group 2
                    // "1.3", which become SuggestVersion and CurrenVersion. The lazy match with
                    // \s* leaves out the spaces before CURVER. Equal versions leave both fields
                    // empty.
                    if (Regex.IsMatch(setting.rf.pDevInfo, @"EXPVER:.*CURVER:.*$"))
                    {
                        Match match = Regex.Match(setting.rf.pDevInfo, @"EXPVER:(.*?)\s*CURVER:(.*)$");

                        if (match.Groups[1].Value == match.Groups[2].Value)
                        {
                            FrameworkConfig.TaskConfig[_id].SuggestVersion = string.Empty;
                            FrameworkConfig.TaskConfig[_id].CurrenVersion = string.Empty;
                        }
                        else
                        {
                            FrameworkConfig.TaskConfig[_id].SuggestVersion = match.Groups[1].Value;
                            FrameworkConfig.TaskConfig[_id].CurrenVersion = match.Groups[2].Value;
                        }
                    }
                }
            }
            else
            {
                // Failure clears both version fields and marks the environment as not set.
                FrameworkConfig.TaskConfig[_id].SuggestVersion = string.Empty;
                FrameworkConfig.TaskConfig[_id].CurrenVersion = string.Empty;
                _environment = false;
            }
            Global.GUIHelp.Func.MarshalReleaseInstance(setting_p);
            if (ret != (UInt32)0)
                message = FrameworkTaskData.CommonMessage;
            else
                message = "";
            return ret;
        }
    }

    /// <summary>
    /// Holds a path string. Write and Close have empty bodies, so calling them has no effect.
    /// </summary>
    internal class NV
    {
        private string _path;
        internal string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        internal void Write(string path, int value)
        {
        }

        internal void Close()
        {
        }
    }
}
