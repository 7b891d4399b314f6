// Stand-in for the maker's native test engine library (not available). LoadSeq reads the .SEQ
// with the program's sequence model and looks each enabled action up in the SpatLib catalogue
// (SpatLib.xml of the SpatLib folder); Run walks the enabled actions on a worker thread and calls
// back STATUS, ITEM, INFO, STATUS item end, then RESULT and STATUS test end. An action the
// catalogue does not list fails the run; Stop ends it as failed. No phone or instrument is used.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using AppDllHelper;
using Renbevia.XmlParse;

namespace StandIn
{
    public static class Framework
    {
        private const uint ErrPath = 0x20003;
        private const uint ErrNotStarted = 0x20101;
        private const uint ErrSpatLib = 0x20102;
        private const uint ErrUnknownAction = 0x20103;
        private const uint ErrBusy = 0x20104;
        private const uint ErrParse = 0xA0101;
        private const uint ErrStopped = 9;
        private const string RepairUnknownAction = "S0091";
        private const string RepairStopped = "S0009";
        private const int StepTime = 200;

        /// <summary>
        /// The shape of the program's callback. A pointer made from a managed delegate gives that
        /// delegate back, so it is called through Delegate.
        /// </summary>
        private delegate bool Callback(IntPtr lpData, IntPtr pParam);

        private class Step
        {
            public string Name;
            public bool Known;
        }

        private class TaskState
        {
            public Delegate Callback;
            public IntPtr Param;
            public Thread Worker;
            public volatile bool ResultSent;
            public volatile bool Freed;
            public ManualResetEvent StopEvent = new ManualResetEvent(false);
            public Dictionary<string, byte[]> SharedMemory = new Dictionary<string, byte[]>();
            public Dictionary<int, object> Properties = new Dictionary<int, object>();
        }

        private static object _lock = new object();
        private static bool _started;
        private static Dictionary<IntPtr, TaskState> _tasks = new Dictionary<IntPtr, TaskState>();
        private static int _lastHandle;
        private static List<Step> _steps;
        private static IntPtr _powerSupplyName = Marshal.StringToHGlobalAnsi("Power supply (stand-in)");

        public static UInt32 Startup(IntPtr hLog)
        {
            _started = true;
            return 0;
        }

        public static UInt32 Cleanup()
        {
            List<IntPtr> handles;
            lock (_lock)
            {
                handles = new List<IntPtr>(_tasks.Keys);
            }
            foreach (IntPtr handle in handles)
            {
                FreeTask(handle);
            }
            _started = false;
            return 0;
        }

        public static IntPtr CreateTask(IntPtr pSPCALLBACK_PARAM, IntPtr hTraceLog)
        {
            if (!_started)
            {
                return IntPtr.Zero;
            }
            AppFrameworkImporter.SPCALLBACK_PARAM param = (AppFrameworkImporter.SPCALLBACK_PARAM)Marshal.PtrToStructure(pSPCALLBACK_PARAM, typeof(AppFrameworkImporter.SPCALLBACK_PARAM));
            TaskState task = new TaskState();
            task.Callback = Marshal.GetDelegateForFunctionPointer(param.pFunc, typeof(Callback));
            task.Param = param.pParam;
            lock (_lock)
            {
                IntPtr handle = new IntPtr(++_lastHandle);
                _tasks[handle] = task;
                return handle;
            }
        }

        public static UInt32 FreeTask(IntPtr hTask)
        {
            TaskState task = Find(hTask);
            if (task == null)
            {
                return ErrNotStarted;
            }
            task.Freed = true;
            task.StopEvent.Set();
            if (task.Worker != null)
            {
                task.Worker.Join(2000);
            }
            lock (_lock)
            {
                _tasks.Remove(hTask);
            }
            return 0;
        }

        public static UInt32 Run(IntPtr hTask)
        {
            TaskState task = Find(hTask);
            if (task == null)
            {
                return ErrNotStarted;
            }
            if (task.Worker != null && task.Worker.IsAlive)
            {
                if (!task.ResultSent)
                {
                    return ErrBusy;
                }
                task.Worker.Join();
            }
            List<Step> steps = _steps;
            task.ResultSent = false;
            task.StopEvent.Reset();
            task.Worker = new Thread(() => Walk(task, steps));
            task.Worker.IsBackground = true;
            task.Worker.Start();
            return 0;
        }

        public static UInt32 Stop(IntPtr hTask)
        {
            TaskState task = Find(hTask);
            if (task == null)
            {
                return ErrNotStarted;
            }
            task.StopEvent.Set();
            return 0;
        }

        /// <summary>
        /// Records the property. Shared memory blocks are kept by name (GetProperty reads them back).
        /// </summary>
        public static UInt32 SetProperty(IntPtr hTask, int property, int reserved, IntPtr data)
        {
            TaskState task = Find(hTask);
            if (task == null)
            {
                return ErrNotStarted;
            }
            switch ((AppFrameworkImporter.PropertyName)property)
            {
                case AppFrameworkImporter.PropertyName.PROPERTY_SHARED_MEMORY:
                    AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY memory = (AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY)Marshal.PtrToStructure(data, typeof(AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY));
                    byte[] bytes = new byte[memory.nSize];
                    Marshal.Copy(memory.pData, bytes, 0, memory.nSize);
                    lock (_lock)
                    {
                        task.SharedMemory[memory.lpName] = bytes;
                    }
                    break;
                case AppFrameworkImporter.PropertyName.PROPERTY_CABLE_LOSS:
                    task.Properties[property] = Marshal.PtrToStructure(data, typeof(AppFrameworkImporter.RF_CABLE_LOSS));
                    break;
                case AppFrameworkImporter.PropertyName.PROPERTY_LOGEL_STATUS:
                    task.Properties[property] = Marshal.PtrToStructure(data, typeof(AppFrameworkImporter.SOCKET_SETTING));
                    break;
                default:
                    task.Properties[property] = data;
                    break;
            }
            return 0;
        }

        /// <summary>
        /// PROPERTY_PHONE_HANDLE gives the task's phone handle. PROPERTY_SHARED_MEMORY: value
        /// points to a FRAMEWORK_SHARED_MEMORY naming the block; up to nSize bytes are copied to
        /// its pData and nSize is set to the block's size.
        /// </summary>
        public static UInt32 GetProperty(IntPtr hTask, int property, int reserved, ref IntPtr value)
        {
            TaskState task = Find(hTask);
            if (task == null)
            {
                return ErrNotStarted;
            }
            if (property == (int)AppFrameworkImporter.PropertyName.PROPERTY_PHONE_HANDLE)
            {
                value = hTask;
                return 0;
            }
            if (property == (int)AppFrameworkImporter.PropertyName.PROPERTY_SHARED_MEMORY)
            {
                AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY memory = (AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY)Marshal.PtrToStructure(value, typeof(AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY));
                byte[] bytes;
                lock (_lock)
                {
                    if (!task.SharedMemory.TryGetValue(memory.lpName, out bytes))
                    {
                        return ErrPath;
                    }
                }
                Marshal.Copy(bytes, 0, memory.pData, Math.Min(bytes.Length, memory.nSize));
                Marshal.WriteInt32(value, (int)Marshal.OffsetOf(typeof(AppFrameworkImporter.FRAMEWORK_SHARED_MEMORY), "nSize"), bytes.Length);
                return 0;
            }
            return ErrPath;
        }

        public static UInt32 InitEnvironment(IntPtr hTask, IntPtr pENVIROMENT_SETTING)
        {
            TaskState task = Find(hTask);
            if (task == null)
            {
                return ErrNotStarted;
            }
            AppFrameworkImporter.ENVIROMENT_SETTING setting = (AppFrameworkImporter.ENVIROMENT_SETTING)Marshal.PtrToStructure(pENVIROMENT_SETTING, typeof(AppFrameworkImporter.ENVIROMENT_SETTING));
            setting.rf.pDevInfo = setting.rf.deviceName + " (stand-in) EXPVER:1.0CURVER:1.0";
            setting.dc.lpDevName = _powerSupplyName;
            Marshal.StructureToPtr(setting, pENVIROMENT_SETTING, false);
            return 0;
        }

        public static UInt32 LoadSeq(string spatlibDir, string seqFile)
        {
            if (!_started)
            {
                return ErrNotStarted;
            }
            string dir = spatlibDir.Replace('\\', '/');
            string file = seqFile.Replace('\\', '/');
            if (!Directory.Exists(dir) || !File.Exists(file))
            {
                return ErrPath;
            }
            HashSet<string> catalogue = new HashSet<string>();
            try
            {
                foreach (XElement library in XDocument.Load(Path.Combine(dir, "SpatLib.xml")).Root.Elements("Library"))
                {
                    foreach (XElement function in library.Elements("Function"))
                    {
                        foreach (XElement action in function.Elements("Action"))
                        {
                            catalogue.Add((string)library.Attribute("Name") + "/" + (string)function.Attribute("Name") + "/" + (string)action.Attribute("Class"));
                        }
                    }
                }
            }
            catch (Exception)
            {
                return ErrSpatLib;
            }
            SeqParserV1 parser;
            try
            {
                parser = new SeqParserV1(file);
            }
            catch (Exception)
            {
                return ErrParse;
            }
            List<Step> steps = new List<Step>();
            AddSteps(parser.Sequence, catalogue, steps);
            _steps = steps;
            return 0;
        }

        private static void AddSteps(SeqFolder folder, HashSet<string> catalogue, List<Step> steps)
        {
            foreach (SeqNode node in folder.Children)
            {
                if (!node.Enabled)
                {
                    continue;
                }
                if (node is SeqFolder)
                {
                    AddSteps(node as SeqFolder, catalogue, steps);
                    continue;
                }
                SeqSpatInfo info = (node as SeqAction).SpatInfo;
                Step step = new Step();
                step.Name = node.Name;
                step.Known = catalogue.Contains(info.DllName + "/" + info.FnTag + "/" + info.Class);
                steps.Add(step);
            }
        }

        private static void Walk(TaskState task, List<Step> steps)
        {
            uint errCode = 0;
            string failed = string.Empty;
            string repair = string.Empty;
            string last = string.Empty;
            if (steps == null)
            {
                errCode = ErrPath;
                repair = RepairUnknownAction;
                steps = new List<Step>();
            }
            uint total = (uint)steps.Count;
            for (int i = 0; i < steps.Count && errCode == 0; ++i)
            {
                Step step = steps[i];
                last = step.Name;
                Status(task, AppFrameworkImporter.SPAT_STATE_E.SPAT_STATE_TEST_START, step.Name, 0, (uint)i, total);
                if (task.StopEvent.WaitOne(StepTime))
                {
                    errCode = ErrStopped;
                    repair = RepairStopped;
                }
                else if (!step.Known)
                {
                    errCode = ErrUnknownAction;
                    repair = RepairUnknownAction;
                }
                else
                {
                    AppFrameworkImporter.CALLBACKDATA_TEST_ITEM item = new AppFrameworkImporter.CALLBACKDATA_TEST_ITEM();
                    item.lpActionName = step.Name;
                    item.lpName = step.Name;
                    item.lpBand = string.Empty;
                    item.lpCond = "stand-in";
                    item.lpUnit = "-";
                    item.nChannel = -1;
                    item.Value.low = 0;
                    item.Value.val = 1;
                    item.Value.upp = 1;
                    item.result = 1;
                    item.nLevel = 0x03000001;
                    Send(task, AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_ITEM, item);
                    if (i == 0)
                    {
                        AppFrameworkImporter.CALLBACKDATA_DUT_INFO info = new AppFrameworkImporter.CALLBACKDATA_DUT_INFO();
                        info.lpName = "SN1";
                        info.lpInfo = SerialNumber(task);
                        Send(task, AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_INFO, info);
                    }
                }
                if (errCode != 0)
                {
                    failed = step.Name;
                }
                Status(task, AppFrameworkImporter.SPAT_STATE_E.SPAT_STATE_TEST_ITEM_END, step.Name, errCode, (uint)i + 1, total);
            }
            AppFrameworkImporter.CALLBACKDATA_TEST_RESULT result = new AppFrameworkImporter.CALLBACKDATA_TEST_RESULT();
            result.errCode = errCode;
            result.lpActionName = failed;
            result.repairCode = new byte[8];
            Encoding.ASCII.GetBytes(repair, 0, repair.Length, result.repairCode, 0);
            task.ResultSent = true;
            Send(task, AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_RESULT, result);
            Status(task, AppFrameworkImporter.SPAT_STATE_E.SPAT_STATE_TEST_END, last, errCode, total, total);
        }

        /// <summary>
        /// The serial number the robot set (shared memory Reserved_$0007_SNFromRobot), or one
        /// made from the time.
        /// </summary>
        private static string SerialNumber(TaskState task)
        {
            byte[] bytes;
            lock (_lock)
            {
                task.SharedMemory.TryGetValue("Reserved_$0007_SNFromRobot", out bytes);
            }
            string sn = bytes == null ? string.Empty : Encoding.ASCII.GetString(bytes).TrimEnd('\0');
            return sn.Length != 0 ? sn : "SN" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        private static void Status(TaskState task, AppFrameworkImporter.SPAT_STATE_E state, string action, uint errCode, uint step, uint total)
        {
            AppFrameworkImporter.CALLBACKDATA_TEST_STATUS status = new AppFrameworkImporter.CALLBACKDATA_TEST_STATUS();
            status.eState = state;
            status.lpActionName = action;
            status.errCode = errCode;
            status.u32CurrStep = step;
            status.u32TotalStep = total;
            Send(task, AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_STATUS, status);
        }

        /// <summary>
        /// The receiver copies the data during the call, so it is freed right after.
        /// </summary>
        private static void Send(TaskState task, AppFrameworkImporter.CALLBACKDATA_TYPE type, object payload)
        {
            if (task.Freed)
            {
                return;
            }
            IntPtr pPayload = Marshal.AllocHGlobal(Marshal.SizeOf(payload.GetType()));
            Marshal.StructureToPtr(payload, pPayload, false);
            AppFrameworkImporter.SPCALLBACK_DATA data = new AppFrameworkImporter.SPCALLBACK_DATA();
            data.eType = type;
            data.lpData = pPayload;
            IntPtr pData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(AppFrameworkImporter.SPCALLBACK_DATA)));
            Marshal.StructureToPtr(data, pData, false);
            try
            {
                task.Callback.DynamicInvoke(pData, task.Param);
            }
            finally
            {
                Marshal.DestroyStructure(pPayload, payload.GetType());
                Marshal.FreeHGlobal(pPayload);
                Marshal.FreeHGlobal(pData);
            }
        }

        private static TaskState Find(IntPtr hTask)
        {
            lock (_lock)
            {
                TaskState task;
                _tasks.TryGetValue(hTask, out task);
                return task;
            }
        }
    }
}
