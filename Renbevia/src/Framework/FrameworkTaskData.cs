/*
 * Collects the test framework's native callback messages for one DUT index, turns them into report
 * database rows, log folders, counters and UI events, and restarts the test when loop testing is
 * on. Init subscribes Callback and starts a Monitor thread. Callback runs on the caller's thread,
 * marshals each message and either holds it back in _ignoreList while the Ignore or WaitPre gate
 * is set, or queues it in _dataList under _dataLock. Monitor drains that queue in batches and
 * sends each message to a Handle method. Start must run before a test so that the session and
 * result rows exist for HandleSpatLibResult to update and commit.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

using Global.GUIHelp;

using AppDllHelper;

namespace Renbevia.Framework
{
    using Renbevia.ER;
    using Renbevia.Option;
    using Renbevia.ISpLog;
    using Renbevia.ServerHelp;
    using Renbevia.XmlParse;

    /// <summary>
    /// One instance per DUT index; the constructor registers each instance in a static list so that
    /// the NewSession setter can reach all of them.
    /// </summary>
    internal class FrameworkTaskData
    {
        /// <summary>
        /// 框架返回的数据结构
        /// </summary>
        internal struct CallbackData
        {
            /// <summary>
            /// 消息类型
            /// </summary>
            public AppFrameworkImporter.CALLBACKDATA_TYPE id;
            /// <summary>
            /// 消息数据
            /// </summary>
            public object data;
        }

        /// <summary>
        /// Starting capacity of each new queue list; Monitor allocates a fresh list of this size on
        /// every swap.
        /// </summary>
        private const int _initCapacity = 10000;

        /// <summary>
        /// Static, so the pass and test totals shared by all DUT instances are updated under one
        /// lock; the per-DUT counters are changed without it.
        /// </summary>
        private static object _totalLock = new object();

        /// <summary>
        /// 收到的各种类型数据队列
        /// </summary>
        private List<CallbackData> _dataList;
        /// <summary>
        /// 用于存储队列数据的锁
        /// </summary>
        private object _dataLock = new object();
        /// <summary>
        /// 用于通知finish的事件
        /// </summary>
        private AutoResetEvent _stopEvent;
        /// <summary>
        /// 用于记录测试项的集合
        /// </summary>
        private ItemHelper _itemHelper;
        /// <summary>
        /// 最近的测试项名称
        /// </summary>
        private string _lastAction;
        /// <summary>
        /// 测试结果
        /// </summary>
        private string _status;
        /// <summary>
        /// 各种类型消息的典型
        /// </summary>
        private List<Type> _msgType = new List<Type>();

        /// <summary>
        /// 存储DUT信息字典
        /// </summary>
        private Dictionary<string, string> _dutInfo;

        /// <summary>
        /// DUT index, used as the key into DutManagerHelper, FrameworkConfig and OptionHelper
        /// tables, and shown as _id + 1 in log folder names and report keys.
        /// </summary>
        private int _id;
        /// <summary>
        /// When true, the next Start inserts a new session row; a successful SetSession clears it,
        /// and the static NewSession setter sets it on every instance.
        /// </summary>
        private bool _newSession = true;

        /// <summary>
        /// Row objects owned by the report helper; this class fills their fields and then asks the
        /// helper to insert or update them.
        /// </summary>
        private Dut _dut;
        private Session _session;
        private Result _result;
        private Item _item;

        private FrameworkTask _frameworkTask;
        private ISpLogHelper _iSpLogHelper;
        private NV _nv;
        private ReportDbHelper _reportDbHelper;

        private List<CallbackData> _ignoreList = new List<CallbackData>();

        /// <summary>
        /// Every instance that has been constructed is added here and none is removed, so
        /// NewSession reaches all of them.
        /// </summary>
        private static List<FrameworkTaskData> _objectList = new List<FrameworkTaskData>();
        public static bool NewSession
        {
            set
            {
                // Only assigns the flag; the new session row is written on each instance's next
                // Start.
                foreach (FrameworkTaskData data in _objectList)
                {
                    data._newSession = value;
                }
            }
        }
        /// <summary>
        /// True while no Monitor thread is running; it starts true so that Release before Init does
        /// nothing, and Init before Release runs only once.
        /// </summary>
        private bool _terminal;

        public string LastAction
        {
            get { return _lastAction; }
        }
        public string Status
        {
            get { return _status; }
        }
        public Dictionary<string, string> DutInfo
        {
            get { return _dutInfo; }
        }
        public ItemHelper ItemHelper
        {
            get { return _itemHelper; }
        }
        public Result Result
        {
            get { return _result; }
        }


        /// <summary>
        /// Keys read from _dutInfo when the DUT row is filled at the end of a test; a key the
        /// framework never reported becomes an empty string.
        /// </summary>
        internal static string DutInfo_UID = "UID";
        internal static string DutInfo_SN1 = "SN1";
        internal static string DutInfo_SN2 = "SN2";
        internal static string DutInfo_IMEI1 = "IMEI1";
        internal static string DutInfo_IMEI2 = "IMEI2";
        internal static string DutInfo_CP = "CP";
        internal static string DutInfo_AP = "AP";
        internal static string DutInfo_BT = "BT";
        internal static string DutInfo_WIFI = "WIFI";
        /// <summary>
        /// Builds the per-DUT buffers but does not subscribe to the framework; Init does that.
        /// </summary>
        internal FrameworkTaskData(int id)
        {           
            _id = id;
            _terminal = true;
            _objectList.Add(this);
            _itemHelper = new ItemHelper(id);
            _dutInfo = new Dictionary<string, string>();
            _dataList = new List<CallbackData>(_initCapacity);
            _stopEvent = new AutoResetEvent(false);

            // The list index must match the numeric value of CALLBACKDATA_TYPE, because Callback
            // picks the struct type to unmarshal with _msgType[(int)eType]; inserting or
            // reordering entries would unmarshal messages as the wrong struct.
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_TEST_STATUS));
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_TEST_ITEM));
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_DUT_INFO));
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_TEST_RESULT));
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_SpatLib_Popup));
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_DUT_Event_Assert));
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_DUT_Event_Port));
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_DUT_Event_LossUpdate));
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_DUT_Event_CommonMessage));
            _msgType.Add(typeof(AppFrameworkImporter.CALLBACKDATA_DUT_Event_CustomizedData));
        }

        /// <summary>
        /// _commonMessage is static, so this clears the messages collected from all DUT instances.
        /// </summary>
        internal static void ClearCommonMessage()
        {
            _commonMessage.Clear();
        }

        /// <summary>
        /// Runs once per Init/Release cycle; a second call while running returns at once because
        /// _terminal is already false.
        /// </summary>
        internal void Init()
        {
            if (!_terminal)
            {
                return;
            }
            _terminal = false;

            // The helpers are taken from the DUT table at Init time, so helpers replaced later in
            // that table are not seen until the next Init.
            _frameworkTask = DutManagerHelper.Instance.DutHelper[_id].FrameworkTask;
            _iSpLogHelper = DutManagerHelper.Instance.DutHelper[_id].ISpLogHelper;
            _nv = DutManagerHelper.Instance.DutHelper[_id].Nv;
            _reportDbHelper = DutManagerHelper.Instance.DutHelper[_id].ReportDbHelper;

            _dut = _reportDbHelper.Dut;
            _session = _reportDbHelper.Session;
            _result = _reportDbHelper.Result;
            _item = _reportDbHelper.Item;

            // Subscribed before the Monitor thread starts; messages that arrive first wait in
            // _dataList until Monitor reads them.
            _frameworkTask.AppFrameworkCallback += Callback;
            new Thread(Monitor).Start();
        }

        /// <summary>
        /// Blocks until Monitor sees _terminal and sets _stopEvent, which can take up to one 200 ms
        /// sleep or one full batch; only then is the callback detached and the data cleared.
        /// </summary>
        internal void Release()
        {
            if (_terminal)
            {
                return;
            }
            _terminal = true;
            _stopEvent.WaitOne();
            // Assigning null removes every handler on this event, not only Callback.
            _frameworkTask.AppFrameworkCallback = null;
            ClearData();
        }

        /// <summary>
        /// Runs on the framework's calling thread; the bool it returns goes back to the framework,
        /// and it is false only when a popup handler did not answer Ok.
        /// </summary>
        private bool Callback(IntPtr lpData, IntPtr pParam)
        {
            try
            {
                AppFrameworkImporter.SPCALLBACK_DATA sp = (AppFrameworkImporter.SPCALLBACK_DATA)Marshal.PtrToStructure(lpData, typeof(AppFrameworkImporter.SPCALLBACK_DATA));

                // Message types with no entry in _msgType are acknowledged with true and dropped.
                if ((int)sp.eType >= _msgType.Count)
                {
                    return true;
                }

                Type t = _msgType[(int)sp.eType];
                IntPtr inPtr = sp.lpData;
                object ob = Marshal.PtrToStructure(inPtr, t);

                CallbackData data = new CallbackData();
                data.id = sp.eType;
                data.data = ob;

                // A result arriving while a gate is still set opens both gates. If WaitPre is
                // pending and a popup was cancelled, the held messages are dropped and the
                // framework is reset instead. Otherwise the result row is created, the held
                // messages are queued first, and the result itself is queued below, after them,
                // since the gates are now clear.
                if (data.id == AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_RESULT)
                {
                    if (_waitPre || _ignore)
                    {
                        if (_waitPre)
                        {
                            if (_popupCancel)
                            {
                                // Held messages are thrown away and the result is not queued, so
                                // HandleSpatLibResult does not run for this test.
                                _ignoreList.Clear();

                                _frameworkTask.Running = false;
                                App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkReset, _id));
                                return true;
                            }
                            else
                            {
                                _waitPre = false;
                            }
                        }
                        if (_ignore)
                        {
                            _ignore = false;
                        }
                        DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Time = DateTime.Now;
                        DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Started = true;

                        InitResult();

                        // The held messages go in ahead of anything queued afterwards, so Monitor
                        // handles them in their arrival order.
                        lock (_dataLock)
                        {
                            _dataList.AddRange(_ignoreList);
                            _ignoreList.Clear();
                        }
                    }
                }
                else if (data.id == AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_EVENT_PORT)
                {
                    // While ignoring, a port message that is not an attach, arriving after a
                    // result has been handled (_end), clears the last test's DUT info and items
                    // once and tells the UI to clear; the message is still held back below because
                    // _ignore stays set.
                    if (_ignore && ((AppFrameworkImporter.CALLBACKDATA_DUT_Event_Port)data.data).PlugState !=
                        AppFrameworkImporter.PortEvent.PORT_EVENT_ATTACHED)
                    {
                        if (_end)
                        {
                            _end = false;
                            Clear();
                            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkClearData, _id, EventState.AppFrameworkOk));
                        }
                    }
                }
                else if (data.id == AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_STATUS)
                {
                    // While gated, a status message can open the gates: Ignore ends on a TEST_END
                    // state, WaitPre ends when the action name equals the parser's
                    // NotPreActionName. If either gate is still set, the message is held back.
                    if (_waitPre || _ignore)
                    {
                        bool ignoreend = _ignore && ((AppFrameworkImporter.CALLBACKDATA_TEST_STATUS)data.data).eState == AppFrameworkImporter.SPAT_STATE_E.SPAT_STATE_TEST_END;
                        bool waitpremeasure = _waitPre && ((AppFrameworkImporter.CALLBACKDATA_TEST_STATUS)data.data).lpActionName == SeqParserHelper.Instance.Parser.NotPreActionName;
                        if (_ignore)
                        {
                            if (ignoreend)
                            {
                                _ignore = false;
                            }
                        }
                        if (_waitPre)
                        {
                            if (waitpremeasure)
                            {
                                _waitPre = false;
                            }
                        }
                        // Both gates must be clear; with Ignore and WaitPre both set, one status
                        // message can clear only the gates it matches.
                        if (_waitPre || _ignore)
                        {
                            _ignoreList.Add(data);
                            return true;
                        }
                        // The status message that opened the gates is not queued; only the event
                        // raised here reports its action name.
                        AppFrameworkImporter.CALLBACKDATA_TEST_STATUS tmp = (AppFrameworkImporter.CALLBACKDATA_TEST_STATUS)data.data;
                        App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkStatus, _id, EventState.AppFrameworkIgnore, null, tmp.lpActionName));
                        DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Time = DateTime.Now;
                        DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Started = true;
                      
                        // start:因为如果Step01刷机则不会重新记录DUT信息导致判断信息不准确,所以刷机后直接InitResult
                        InitResult();

                        lock (_dataLock)
                        {
                            _dataList.AddRange(_ignoreList);
                            _ignoreList.Clear();
                        }
                        // end
                        return true;
                    }
                }

                // Popups are never held back, because the framework waits for this call's return
                // value as the user's answer.
                if (data.id != AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_POPUP)
                {
                    if (_ignore || _waitPre)
                    {
                        _ignoreList.Add(data);
                        return true;
                    }
                }

                switch (data.id)
                {
                    case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_POPUP:
                        {
                            // Handlers receive args and may change args.State; any state other
                            // than Ok counts as a cancel.
                            AppEventArgs args = new AppEventArgs(EventId.AppFrameworkPopup, _id, EventState.AppFrameworkOk, ob, null);
                            App.Instance.AppEvent[EventType.Framework].CallEvent(this, args);
                            if (args.State == EventState.AppFrameworkOk)
                            {
                                return true;
                            }
                            else
                            {
                                // Stays set until the WaitPre setter resets it, and makes the next
                                // gated result reset the framework.
                                _popupCancel = true;

                                return false;
                            }
                        }
                    case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_EVENT_ASSERT:
                        lock (_dataLock)
                        {
                            _dataList.Add(data);
                        }
                        // The assert is queued for Monitor, and the framework receives the
                        // AssertDump option as its answer.
                        return OptionHelper.Instance.AssertDump;
                    case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_EVENT_COMMON_MESSAGE:
                        AppFrameworkImporter.CALLBACKDATA_DUT_Event_CommonMessage msg = (AppFrameworkImporter.CALLBACKDATA_DUT_Event_CommonMessage)ob;
                        // A message with an empty action name is stored alone; otherwise it is
                        // stored as, for example, "Step1 --- text".
                        if (msg.lpActionName == "")
                        {
                            _commonMessage.Add(msg.lpMessage);
                        }
                        else
                        {
                            _commonMessage.Add(msg.lpActionName + " --- " + msg.lpMessage);
                        }
                        // After break the message is also queued, but Monitor has no case for this
                        // type and skips it.
                        break;
                    case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_EVENT_CUSTOMIZED_DATA:
                        return true;
                    default:
                        break;
                }

                // Queue used by Monitor; the lock matters because Monitor swaps _dataList for a
                // new list under the same lock.
                lock (_dataLock)
                {
                    _dataList.Add(data);
                }               
            }
            catch (Exception e)
            {
                // Any failure while marshalling or handling is shown as a toast, and the framework
                // still gets true.
                Toast.MakeText(LanguageHelp.GetString("err_frameWork_callback"), e.Message);
            }
            return true;

        }

        /// <summary>
        /// Runs on its own thread from Init until Release sets _terminal; on exit it signals
        /// _stopEvent, which Release waits on.
        /// </summary>
        private void Monitor()
        {
            while (!_terminal)
            {
                List<CallbackData> tmpDataList;
                // The full list is swapped out under the lock and handled outside it, so Callback
                // only waits for the swap and not for the handlers.
                lock (_dataLock)
                {
                    tmpDataList = _dataList;
                    _dataList = new List<CallbackData>(_initCapacity);
                }
                if (tmpDataList.Count == 0)
                {
                    // Polls every 200 ms while idle, which also bounds how long Release waits for
                    // an idle Monitor.
                    Thread.Sleep(200);
                }
                else
                {
                    for (int i = 0; i < tmpDataList.Count; i++)
                    {
                        switch (tmpDataList[i].id)
                        {
                            case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_STATUS:
                                HandleSpatLibStatus(tmpDataList[i]);
                                break;
                            case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_ITEM:
                                HandleSpatLibItem(tmpDataList[i]);
                                break;
                            case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_INFO:
                                HandleSpatLibInfo(tmpDataList[i]);
                                break;
                            case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_RESULT:
                                // The item count is sent before the result handler runs, so the UI
                                // has the final count before the result events.
                                App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkItem, _id, EventState.AppFrameworkItemSort3, this.ItemHelper.Count, null));
                                HandleSpatLibResult(tmpDataList[i]);
                                break;
                            case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_EVENT_PORT:
                                HandleDutEventPort(tmpDataList[i]);
                                break;
                            case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_EVENT_ASSERT:
                                HandleDutEventAssert(tmpDataList[i]);
                                break;
                            case AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_EVENT_LOSS_UPDATE:
                                HandleDutEventLossUpdate(tmpDataList[i]);
                                break;
                        }
                    }
                    tmpDataList.Clear();
                    // Sent once per batch, after all its messages are handled, so the UI count
                    // trails item writes by up to one batch.
                    App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkItem, _id, EventState.AppFrameworkItemSort3, this.ItemHelper.Count, null));
                }
            }
            _stopEvent.Set();
        }

        /// <summary>
        /// The new loss goes into the DUT's task config and the UI is told which mode changed.
        /// </summary>
        private void HandleDutEventLossUpdate(CallbackData data)
        {
            AppFrameworkImporter.CALLBACKDATA_DUT_Event_LossUpdate port = (AppFrameworkImporter.CALLBACKDATA_DUT_Event_LossUpdate)data.data;
            FrameworkConfig.TaskConfig[_id].UpdateLoss(port.Mode, port.loss);
            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkLossUpdate, _id, EventState.AppFrameworkItemSort3, port.Mode));
        }

        /// <summary>
        /// Reports the assert state to the UI and also records it as a synthetic item row through
        /// HandleSpatLibItem.
        /// </summary>
        private void HandleDutEventAssert(CallbackData data)
        {
            AppFrameworkImporter.CALLBACKDATA_DUT_Event_Assert er = (AppFrameworkImporter.CALLBACKDATA_DUT_Event_Assert)data.data;
            // For DUMP_TERMINATED the Data field holds an integer code rather than a string
            // pointer, so no string is read from it.
            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkAssert, _id, EventState.AppFrameworkItemSort3, (int)er.eState,
                er.eState == AppFrameworkImporter.AssertState.ASSERT_STATE_DUMP_TERMINATED ? null : Marshal.PtrToStringAnsi(er.Data)));
            CallbackData cbData = new CallbackData();
            cbData.id = AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_ITEM;
            AppFrameworkImporter.CALLBACKDATA_TEST_ITEM testItem = new AppFrameworkImporter.CALLBACKDATA_TEST_ITEM();
            switch (er.eState)
            {
                case AppFrameworkImporter.AssertState.ASSERT_STATE_DETECTED:
                    testItem.lpName = "DUT is asserted";
                    break;
                case AppFrameworkImporter.AssertState.ASSERT_STATE_DUMP_STARTED:
                    testItem.lpName = "Memory dumping";
                    break;
                case AppFrameworkImporter.AssertState.ASSERT_STATE_DUMP_FINISHED:
                    testItem.lpName = "Memory dump is finished";
                    break;
                case AppFrameworkImporter.AssertState.ASSERT_STATE_DUMP_TERMINATED:
                    testItem.lpName = "Memory dump is terminated";
                    // The code in Data selects the condition text; any value other than 1, 2 or 3
                    // falls to the default text.
                    switch ((int)er.Data)
                    {
                        case 1:
                            testItem.lpCond = "Timeout";
                            break;
                        case 2:
                            testItem.lpCond = "Timeout of interval package received";
                            break;
                        case 3:
                            testItem.lpCond = "USB is plugged out";
                            break;
                        default:
                            testItem.lpCond = "Unknown error happen";
                            break;
                    }
                    break;
            }
            testItem.lpBand = "";
            testItem.nChannel = -1;
            // Only the terminated state keeps a condition; every other state gets an empty one.
            if (er.eState != AppFrameworkImporter.AssertState.ASSERT_STATE_DUMP_TERMINATED)
            {
                testItem.lpCond = "";
            }
            // 0x01000010 has the 0x01000000 bit but not 0x02000000, so in HandleSpatLibItem this
            // row goes to ItemHelper (for _id below 4) and is never inserted into the report
            // database.
            testItem.nLevel = 0x01000010;
            testItem.lpUnit = "-";
            testItem.Value = new AppFrameworkImporter.SPAT_VALUE();
            // These bounds with val 1 and result 1 give a row that lies within its limits and has
            // result 1.
            testItem.Value.low = -999999999999;
            testItem.Value.val = 1;
            testItem.Value.upp = 999999999999;
            testItem.result = 1;
            cbData.data = testItem;
            HandleSpatLibItem(cbData);
        }

        /// <summary>
        /// Reports attach or detach to the UI, checks the USB driver version on attach to a
        /// matching diag port, and records the event as a synthetic item row.
        /// </summary>
        private void HandleDutEventPort(CallbackData data)
        {
            bool plug;
            if (((AppFrameworkImporter.CALLBACKDATA_DUT_Event_Port)data.data).PlugState == AppFrameworkImporter.PortEvent.PORT_EVENT_ATTACHED)
            {
                plug = true;
            }
            else
            {
                plug = false;
            }
            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkPort, _id, EventState.AppFrameworkItemSort3, plug, null));
            CallbackData cbData = new CallbackData();
            cbData.id = AppFrameworkImporter.CALLBACKDATA_TYPE.SPAT_LIB_CB_ITEM;
            AppFrameworkImporter.CALLBACKDATA_TEST_ITEM testItem = new AppFrameworkImporter.CALLBACKDATA_TEST_ITEM();
            if (plug)
            {
                testItem.lpName = "Port Plugged In";
                // Only ports whose name contains this substring trigger the driver check.
                if (((AppFrameworkImporter.CALLBACKDATA_DUT_Event_Port)data.data).Name.IndexOf("SPRD U2S Diag") != -1)
                {
                    string info = DevHelp.GetUSBDriverInfo();
                    string[] arrInfo = info.Split(',');
                    if (arrInfo.Length == 4)
                    {
                        try
                        {
                            int[] driverInfo = new int[4] { int.Parse(arrInfo[0]), int.Parse(arrInfo[1]), int.Parse(arrInfo[2]), int.Parse(arrInfo[3]) };
                            // && binds tighter than ||, so this warns when the first part is below
                            // 2, or when the next two are 0 and the last is below 131. For
                            // "1,5,0,0" the first test is true; for "2,0,0,130" the second is;
                            // "2,0,0,131" does not warn.
                            if (driverInfo[0] < 2 || driverInfo[1] == 0 && driverInfo[2] == 0 && driverInfo[3] < 131)
                            {
                                // The message box is shown through the UI core's update call
                                // instead of directly on the Monitor thread.
                                ASkin.UI.Core.UpdateUI(new Action(() =>
                                {
                                    MessageBox.Show(LanguageHelp.GetString("invalid_usb"));
                                }), true);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            else
            {
                testItem.lpName = "Port Plugged Out";
            }
            testItem.lpBand = "";
            testItem.nChannel = -1;
            // The port name is stored as the row's condition, so it appears beside the plug event.
            testItem.lpCond = ((AppFrameworkImporter.CALLBACKDATA_DUT_Event_Port)data.data).Name;
            testItem.nLevel = 0x01000010;
            testItem.lpUnit = "-";
            testItem.Value = new AppFrameworkImporter.SPAT_VALUE();
            testItem.Value.low = -999999999999;
            testItem.Value.val = 1;
            testItem.Value.upp = 999999999999;
            testItem.result = 1;
            cbData.data = testItem;
            HandleSpatLibItem(cbData);
        }

        /// <summary>
        /// nLevel carries two independent flags: 0x01000000 sends the row to ItemHelper, but only
        /// for DUT indexes 0 to 3, and 0x02000000 inserts it into the report database; a row can
        /// have both, one or neither.
        /// </summary>
        private void HandleSpatLibItem(CallbackData data)
        {
            AppFrameworkImporter.CALLBACKDATA_TEST_ITEM item = (AppFrameworkImporter.CALLBACKDATA_TEST_ITEM)data.data;
            if (0x01000000 == (item.nLevel & 0x01000000) && _id < 4)
            {
                _itemHelper.Write(item);
            }
            if (0x02000000 == (item.nLevel & 0x02000000))
            {
                _item.actionName = item.lpActionName;
                _item.name = item.lpName;
                _item.band = item.lpBand;
                _item.channel = item.nChannel;
                _item.condition = item.lpCond;
                _item.lower = item.Value.low;
                _item.value = item.Value.val;
                _item.upper = item.Value.upp;
                _item.result = item.result == 1;
                _item.unit = item.lpUnit;
                // The flag bits are masked off: for nLevel 0x02000010 the stored level is 0x10,
                // that is 16.
                _item.level = (int)item.nLevel & 0xffffff;
                _reportDbHelper.InsertItem();
            }
        }

        /// <summary>
        /// Every status message updates _lastAction, even states that raise no event.
        /// </summary>
        private void HandleSpatLibStatus(CallbackData data)
        {
            AppFrameworkImporter.CALLBACKDATA_TEST_STATUS status = (AppFrameworkImporter.CALLBACKDATA_TEST_STATUS)data.data;
            _lastAction = status.lpActionName;
            switch (status.eState)
            {
                case AppFrameworkImporter.SPAT_STATE_E.SPAT_STATE_TEST_ITEM_END:
                    EventState state;
                    // An item-end status with errCode 0 is a pass; any other code is a fail, sent
                    // together with the current and total step.
                    if (status.errCode == 0)
                    {
                        state = EventState.AppFrameworkStatusPass;
                    }
                    else
                    {
                        state = EventState.AppFrameworkStatusFail;
                    }
                    App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkStatus, _id, state, status.u32CurrStep, status.u32TotalStep));
                    break;
                case AppFrameworkImporter.SPAT_STATE_E.SPAT_STATE_TEST_START:
                    App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkStatus, _id, EventState.AppFrameworkStatusStart, null, _lastAction));
                    break;
                case AppFrameworkImporter.SPAT_STATE_E.SPAT_STATE_TEST_RESULT:
                    App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkStatus, _id, EventState.AppFrameworkStatusResult, status.u32CurrStep, _lastAction));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A name reported again overwrites the earlier value, so the latest value wins until Clear
        /// empties the dictionary.
        /// </summary>
        private void HandleSpatLibInfo(CallbackData data)
        {
            AppFrameworkImporter.CALLBACKDATA_DUT_INFO info = (AppFrameworkImporter.CALLBACKDATA_DUT_INFO)data.data;
            _dutInfo[info.lpName] = info.lpInfo;
            // 释放消息
            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkDutInfo, _id, EventState.AppFrameworkItemSort3, info.lpName, info.lpInfo));
        }

        /// <summary>
        /// Runs once per finished test on the Monitor thread: it updates counters and report rows,
        /// commits or rolls back the transaction opened by Start, rotates the log folder, and may
        /// start the next loop run.
        /// </summary>
        private void HandleSpatLibResult(CallbackData data)
        {
            // Consumed by Callback, which on the next non-attach port event while ignoring clears
            // this test's data.
            _end = true;

            AppFrameworkImporter.CALLBACKDATA_TEST_RESULT result = (AppFrameworkImporter.CALLBACKDATA_TEST_RESULT)data.data;

            string repairCode = Func.ByteToString(result.repairCode, Encoding.ASCII);
            ErrorRepairHelper.RepairInfo ri = null;
            ErrorRepairHelper.ErrorInfo ei = null;
            EventState state;

            // errCode 0 is a pass; any other value is a fail and adds an exception record plus
            // repair and error lookups to the log.
            if (result.errCode == 0)
            {
                _iSpLogHelper.WriteLog("Get Pass Result Data", ISpLogHelper.LogLevel.Debug);
                _status = "PASS";
                if (DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper != null)
                {
                    DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Pass = true;
                }

                // The per-DUT pass count is raised without _totalLock; only the shared totals are
                // guarded.
                OptionHelper.Instance.DutOption[_id].PassCount += 1;
                lock (_totalLock)
                {
                    OptionHelper.Instance.TotalPassCount += 1;
                    OptionHelper.Instance.TotalTestCount += 1;
                } 
                state = EventState.AppFrameworkResultPass;
                _result.error_item = string.Empty; 
            }
            else
            {
                _iSpLogHelper.WriteLog("Get Fail Result Data", ISpLogHelper.LogLevel.Debug);
                _status = "FAIL";
                _lastAction = result.lpActionName;
                if (DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper != null)
                {
                    DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Pass = false;
                }

                lock (_totalLock)
                {
                    OptionHelper.Instance.TotalTestCount += 1;
                }

                state = EventState.AppFrameworkResultFail;

                RenbeviaExceptionHelper.Add(new RenbeviaException(_id, result.lpActionName, result.errCode, DateTime.Now, repairCode));
                ri = ErrorRepairHelper.Instance.GetRepairInfo(repairCode);
                ei = ErrorRepairHelper.Instance.GetErrorInfo(result.errCode);
                _iSpLogHelper.WriteLog(string.Format("Repair Description:{0}", ri.Description), ISpLogHelper.LogLevel.Debug);
                if (OptionHelper.Instance.Language == Renbevia.Option.Language.English)
                {
                    _iSpLogHelper.WriteLog(string.Format("Error Description:{0}", ei.Description_EN), ISpLogHelper.LogLevel.Debug);
                    _iSpLogHelper.WriteLog(string.Format("Error Solution:{0}", ei.Solution_EN), ISpLogHelper.LogLevel.Debug);
                }
                else
                {
                    _iSpLogHelper.WriteLog(string.Format("Error Description:{0}", ei.Description_CN), ISpLogHelper.LogLevel.Debug);
                    _iSpLogHelper.WriteLog(string.Format("Error Solution:{0}", ei.Solution_CN), ISpLogHelper.LogLevel.Debug);
                }

                _result.error_item = result.lpActionName;
            }
            _result.repair_code = repairCode;
            OptionHelper.Instance.DutOption[_id].TestCount += 1;

            // TryGetValue sets the out field to null on a miss, so each branch replaces that null
            // with an empty string.
            if (!_dutInfo.TryGetValue(DutInfo_SN1, out _dut.SN1))
            {
                _dut.SN1 = "";
            }
            if (!_dutInfo.TryGetValue(DutInfo_SN2, out _dut.SN2))
            {
                _dut.SN2 = "";
            }
            if (!_dutInfo.TryGetValue(DutInfo_CP, out _dut.CP))
            {
                _dut.CP = "";
            }
            if (!_dutInfo.TryGetValue(DutInfo_AP, out _dut.AP))
            {
                _dut.AP = "";
            }
            if (!_dutInfo.TryGetValue(DutInfo_IMEI1, out _dut.IMEI1))
            {
                _dut.IMEI1 = "";
            }
            if (!_dutInfo.TryGetValue(DutInfo_IMEI2, out _dut.IMEI2))
            {
                _dut.IMEI2 = "";
            }
            if (!_dutInfo.TryGetValue(DutInfo_BT, out _dut.BT))
            {
                _dut.BT = "";
            }
            if (!_dutInfo.TryGetValue(DutInfo_WIFI, out _dut.WIFI))
            {
                _dut.WIFI = "";
            }
            // Links the DUT row to the result row created by InitResult.
            _dut.last_test_id = _result.test_id;
            _iSpLogHelper.WriteLog("Insert DutInfo", ISpLogHelper.LogLevel.Debug);
            // 更新DUT至最新的结果
            _reportDbHelper.InsertDutInfo();

            _iSpLogHelper.WriteLog("Result End", ISpLogHelper.LogLevel.Debug);
            _nv.Close();

            _result.dut_id = _dut.dut_id;
            _result.end_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            _result.error_code = result.errCode;
            _result.repair_code = Func.ByteToString(result.repairCode, Encoding.ASCII);
            Dictionary<string, object> para = new Dictionary<string, object>();
            para["errorCode"] = result.errCode;
            para["repairCode"] = repairCode;
            para["actionName"] = result.lpActionName;
            para["ei"] = ei;
            para["ri"] = ri;
            // The same result event is raised either way; only a successful update also writes the
            // CSV and commits, while a failure rolls the transaction back.
            if (_reportDbHelper.UpdateTestResult())
            {
                App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkResult, _id, state, para));
                string uniqueString = "";
                // Prefers the UINameKey value and falls back to the option's NameKey; with neither
                // present the CSV gets an empty name.
                if (DutInfo.ContainsKey("UINameKey"))
                {
                    uniqueString += DutInfo["UINameKey"];
                }
                else if (DutInfo.ContainsKey(OptionHelper.Instance.NameKey))
                {
                    uniqueString = DutInfo[OptionHelper.Instance.NameKey];
                }
                _reportDbHelper.CreateCsv(uniqueString);
                _reportDbHelper.EndTransaction(true);
            }
            else
            {
                App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkResult, _id, state, para));
                _reportDbHelper.EndTransaction(false);
            }

            // The finished folder is kept as the previous one before CloseLogFile renames it, and
            // a new helper then takes over for the next test.
            DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper_Previous = DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper;
            CloseLogFile();
            // 重新生成一个临时文件夹用来保存LOG
            DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper = new LogFolderHelper(_id);
            string date = DateTime.Now.ToString("yyyy_MM_dd");
            string time = DateTime.Now.ToString("HH_mm_ss");
            // Builds Log\<date>\DUT<_id+1>\<date>_<time>\Trace.Log under LogPath; DUT index 0
            // writes to the DUT1 folder.
            string fileName = Path.Combine(OptionHelper.Instance.LogPath, string.Format(@"Log\{0}\DUT{1}\{0}_{2}\Trace.Log", date, _id + 1, time));
            _iSpLogHelper.Open(fileName);
            DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Dir = Path.GetDirectoryName(fileName);
            _nv.Path = Path.GetDirectoryName(fileName);
            // Cleared before the end events so that handlers see the task as stopped.
            _frameworkTask.Running = false;
            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkEnd, _id, EventState.AppFrameworkOk));
            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkEndEnd, _id, EventState.AppFrameworkOk));

            PlaySound(result.errCode == 0);

            // With error code 9 the method returns here, so neither the loop count nor a restart
            // happens.
            if (result.errCode == 9)
            {
                return;
            }

            if (OptionHelper.Instance.LoopTest)
            {
                // With LoopBreak on, a failure stops the loop when the break list is empty (any
                // failure) or when it contains this code.
                if (OptionHelper.Instance.LoopBreak && result.errCode != 0)
                {
                    if (_frameworkTask.LoopBreakErrorCode.Count == 0 ||
                        _frameworkTask.LoopBreakErrorCode.Contains(result.errCode))
                    {
                        return;
                    }
                }
                OptionHelper.Instance.DutOption[_id].LoopCount += 1;
                // LoopMaxTimes 0 means no limit. With 3, the count reaches 3 after the third
                // result and no fourth run starts.
                if (OptionHelper.Instance.LoopMaxTimes != 0 && OptionHelper.Instance.DutOption[_id].LoopCount >= OptionHelper.Instance.LoopMaxTimes)
                {
                    return;
                }
                // This sleep runs on the Monitor thread, so messages queued during the interval
                // are handled only afterwards.
                Thread.Sleep(_frameworkTask.LoopInterval);
                _frameworkTask.Start();
            }
        }
        /// <summary>
        /// 单次测试完成时播放音效
        /// </summary>
        /// <param name="pass">True=Pass，False=Fail</param>
        private void PlaySound(bool pass)
        {
            // The sound file path is read from the Sound section of this INI file, with key Pass
            // or Fail.
            string iniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting\\SystemConfig.ini");

            StringBuilder retVal = new StringBuilder(260);
            GetPrivateProfileString("Sound", pass ? "Pass" : "Fail", "", retVal, 260, iniPath);

            string soundPath = retVal.ToString().Trim();
            if (soundPath == "") return;  // 未配置则不播放

            // A relative path is resolved against the application base folder; an empty value or a
            // missing file plays nothing.
            string fullPath = System.IO.Path.IsPathRooted(soundPath)
                ? soundPath
                : System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, soundPath));

            if (!System.IO.File.Exists(fullPath)) return;

            // Play returns without waiting for the sound to end, and any load or play error is
            // ignored, so a bad sound file cannot stop the result handling.
            try
            {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer();
                player.SoundLocation = fullPath;
                player.Load();
                player.Play();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Windows INI API; it reads a key into retVal, up to size characters.
        /// </summary>
        [DllImport("kernel32")]
        private static extern uint GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Windows INI API; it writes a key, and is used below on a .txt file in INI format.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);

        /// <summary>
        /// Closes the trace log and renames the current log folder to a name built from the result,
        /// the DUT name and the test start time.
        /// </summary>
        public void CloseLogFile()
        {
            _iSpLogHelper.Close();
            string status = string.Empty;
            // For example, Status "FAIL", LastAction "TX1", repair code "R7" and UINameKey "A1"
            // give the prefix "FAIL_TX1(R7)_A1_"; a pass gives "PASS_A1_".
            if (!string.IsNullOrEmpty(Status))
            {
                status = Status + "_";
                if (Status == "FAIL" && !string.IsNullOrEmpty(LastAction))
                {
                    status += LastAction + "(" + Result.repair_code + ")" + "_";
                }
            }
            if (DutInfo.ContainsKey("UINameKey"))
            {
                status += DutInfo["UINameKey"] + "_";
            }
            else if (DutInfo.ContainsKey(OptionHelper.Instance.NameKey))
            {
                status += DutInfo[OptionHelper.Instance.NameKey] + "_";
            }

            // 文件夹名字不能有\/:*?"<>|，替换为空
            Regex reg = new Regex(@"[\\/:\*\?""\<\>\|]");
            // The characters are removed after the whole prefix is built, so they are also
            // stripped from action names and DUT values.
            status = reg.Replace(status, "");

            // The new folder is a sibling of the current one, in the same parent folder.
            string dir = Path.GetDirectoryName(DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Dir);
            // LogFolderHelper.Time is set when a test's gates open, so the folder name carries the
            // test start time rather than its end time.
            string date = DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Time.ToString("yyyy_MM_dd");
            string time = DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Time.ToString("HH_mm_ss");
            // Built with the system's separator: the zip tool of PackageLogs gets this path as it is.
            string newDir = Path.Combine(dir, string.Format(@"{0}{1}_{2}", status, date, time));
            DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Move(newDir);
            // Stores the full report file path under a DUT<_id+1> key in the ReportFilePath
            // section.
            if (OptionHelper.Instance.SaveDataToFile)
            {
                string fn = Path.GetFullPath(Path.Combine(DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Dir, DutManagerHelper.Instance.DutHelper[_id].ReportFileName));
                string iniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sys\\latest_path.txt");
                WritePrivateProfileString("ReportFilePath", string.Format("DUT{0}", _id + 1), fn, iniPath);
            }
        }

        /// <summary>
        /// Resets only per-test state; counters, report rows and the queues are left as they are.
        /// </summary>
        private void Clear()
        {
            _dutInfo.Clear();
            _itemHelper.Clear();
            _lastAction = string.Empty;
            _status = string.Empty;
        }

        /// <summary>
        /// Fills the session row with PC, sequence, instrument, port mapping and loss tables, then
        /// inserts it; on failure it rolls back, and _newSession stays true so the next Start tries
        /// again.
        /// </summary>
        private bool SetSession()
        {
            _session.os = Environment.OSVersion.VersionString;
            _session.pc = Environment.MachineName;
            _session.usb_driver = DevHelp.GetUSBDriverInfo();
            _session.seq_name = Path.GetFullPath(SeqParserHelper.Instance.SeqPath);
            _session.seq_project = SeqParserHelper.Instance.Parser.Header.ProjectInfo.ProjectName;
            _session.tool_version = string.Format("R{0}", OptionHelper.Instance.Version);
            _session.dut_index = _id;
            _session.rf_eq = FrameworkConfig.InstrumentType.ToString();
            FrameworkTaskConfig config = FrameworkConfig.TaskConfig[_id];
            StringBuilder sb = new StringBuilder();
            // Walks a 4 by 8 grid and lists only positive entries: InsPortMapping[0,2] = 5 gives
            // "1,3-P5; ".
            for (int InsIndex = 0; InsIndex < 4; InsIndex++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (config.InsPortMapping[InsIndex, i] > 0)
                    {
                        sb.AppendFormat("{0},{1}-P{2}; ", InsIndex + 1, i + 1, config.InsPortMapping[InsIndex, i]);
                    }
                }
            }
            _session.port_mapping = sb.ToString();
            _session.rf_loss = "";
            // Walks the loss modes in enum order, from MODE_RX_BASIC up to but not including
            // MODE_QC_BLANK, skipping MODE_BT_OTA; each mode adds a header line of column 0 values
            // and a line of loss values.
            for (AppFrameworkImporter.LOSS_MODE_E mode = AppFrameworkImporter.LOSS_MODE_E.MODE_RX_BASIC;
                mode < AppFrameworkImporter.LOSS_MODE_E.MODE_QC_BLANK;
                mode = (AppFrameworkImporter.LOSS_MODE_E)((int)mode + 1))
            {
                if (mode == AppFrameworkImporter.LOSS_MODE_E.MODE_BT_OTA)
                {
                    continue;
                }
                _session.rf_loss += mode.ToString() + ",";
                string[] arrData = new string[config.ArrLoss[(int)mode].Rows.Count];
                for (int i = 0; i < config.ArrLoss[(int)mode].Rows.Count; i++)
                {
                    arrData[i] = config.ArrLoss[(int)mode].Rows[i].ItemArray[0].ToString();
                }
                _session.rf_loss += string.Join(",", arrData);
                _session.rf_loss += "\r\n,,";
                for (int i = 0; i < config.ArrLoss[(int)mode].Rows.Count; i++)
                {
                    // When GGetSameTxRx is true, each value is one column (1, 3, 5, 7 joined by
                    // "|"). Otherwise each value is a pair joined by ";", and pairs are joined by
                    // "|": a row with columns 1 to 4 of 1.5, 1.6, 2.0 and 2.1 gives
                    // "1.5;1.6|2.0;2.1".
                    if (FrameworkConfig.GetSameTxRx((int)mode))
                    {
                        if (mode == AppFrameworkImporter.LOSS_MODE_E.MODE_RX_BASIC
                            || mode == AppFrameworkImporter.LOSS_MODE_E.MODE_GPS)
                        {
                            arrData[i] = config.ArrLoss[(int)mode].Rows[i].ItemArray[1].ToString();
                        }
                        else if (mode == AppFrameworkImporter.LOSS_MODE_E.MODE_LMTX_QC)
                        {
                            arrData[i] = config.ArrLoss[(int)mode].Rows[i].ItemArray[1].ToString() + "|" +
                                        config.ArrLoss[(int)mode].Rows[i].ItemArray[3].ToString() + "|" +
                                        config.ArrLoss[(int)mode].Rows[i].ItemArray[5].ToString() + "|" +
                                        config.ArrLoss[(int)mode].Rows[i].ItemArray[7].ToString();
                        }
                        else
                        {
                            arrData[i] = config.ArrLoss[(int)mode].Rows[i].ItemArray[1].ToString() + "|" +
                                        config.ArrLoss[(int)mode].Rows[i].ItemArray[3].ToString();
                        }
                    }
                    else
                    {
                        if (mode == AppFrameworkImporter.LOSS_MODE_E.MODE_RX_BASIC
                            || mode == AppFrameworkImporter.LOSS_MODE_E.MODE_GPS)
                        {
                            arrData[i] = config.ArrLoss[(int)mode].Rows[i].ItemArray[1].ToString() + ";" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[2].ToString();
                        }
                        else if (mode == AppFrameworkImporter.LOSS_MODE_E.MODE_LMTX_QC)
                        {
                            arrData[i] = config.ArrLoss[(int)mode].Rows[i].ItemArray[1].ToString() + ";" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[2].ToString() + "|" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[3].ToString() + ";" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[4].ToString() + "|" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[5].ToString() + ";" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[6].ToString() + "|" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[7].ToString() + ";" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[8].ToString();
                        }
                        else
                        {
                            arrData[i] = config.ArrLoss[(int)mode].Rows[i].ItemArray[1].ToString() + ";" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[2].ToString() + "|" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[3].ToString() + ";" +
                                            config.ArrLoss[(int)mode].Rows[i].ItemArray[4].ToString();
                        }
                    }
                }
                _session.rf_loss += string.Join(",", arrData);

                _session.rf_loss += "\r\n,";
            }

            // 去掉末尾ANT的文字
            int lastIndex = _session.rf_loss.LastIndexOf("\r\n,");
            // Removes the separator added after the last mode; the test for a positive index skips
            // the cut when none is found.
            if (lastIndex > 0)
            {
                _session.rf_loss = _session.rf_loss.Substring(0, lastIndex);
            }
            if (!_reportDbHelper.InsertSession())
            {
                Toast.MakeText("Insert Session Fail.");
                _iSpLogHelper.WriteLog("Insert Session Fail.", ISpLogHelper.LogLevel.Warn);
                _reportDbHelper.EndTransaction(false);
                return false;
            }
            _iSpLogHelper.WriteLog("Insert Session Done.", ISpLogHelper.LogLevel.Debug);
            // The session is reused by later tests until NewSession sets the flag again.
            _newSession = false;
            return true;
        }

        /// <summary>
        /// Inserts the result row with the start time inside the transaction opened by Start; on
        /// failure it rolls back and returns false, and on success it clears the previous test's
        /// DUT info and items.
        /// </summary>
        internal bool InitResult()
        {
            _result.start_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (!_reportDbHelper.InsertTestResult())
            {
                Toast.MakeText("Insert Result Fail.");
                _iSpLogHelper.WriteLog("Insert Result Fail.", ISpLogHelper.LogLevel.Warn);
                _reportDbHelper.EndTransaction(false);
                return false;
            }
            _iSpLogHelper.WriteLog("Insert Result Done.", ISpLogHelper.LogLevel.Debug);
            // 清除前一次数据
            Clear();
            return true;
        }

        /// <summary>
        /// Opens the report transaction that HandleSpatLibResult later commits or rolls back, and
        /// the failure paths of SetSession and InitResult roll back themselves.
        /// </summary>
        internal bool Start()
        {
            _reportDbHelper.BeginTransaction();
            if (_newSession)
            {
                if (!SetSession())
                {
                    return false;
                }
            }
            _result.session_id = _session.session_id;

            // While a gate is set, the result row is created later by Callback when the gate
            // opens, so Start does not create it here.
            if (!Ignore && !_waitPre)
            {
                if (!InitResult())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Clears per-test data and resets the UI: zero items, an empty start action, and a pass
        /// status at step 0 of 100.
        /// </summary>
        internal void ClearData()
        {
            Clear();
            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkItem, _id, EventState.AppFrameworkItemSort3, 0, null));
            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkStatus, _id, EventState.AppFrameworkStatusStart, null, ""));
            App.Instance.AppEvent[EventType.Framework].CallEvent(this, new AppEventArgs(EventId.AppFrameworkStatus, _id, EventState.AppFrameworkStatusPass, 0u, 100u));
        }

        /// <summary>
        /// 收到的CommonMessage消息数据
        /// </summary>
        internal static string CommonMessage
        {
            get
            {
                string result = string.Empty;
                // Each message is followed by a CRLF, the last one included; with no messages the
                // result is empty.
                foreach(string item in _commonMessage)
                {
                    result += item;
                    result += "\r\n";
                }
                return result;
            }
        }

        /// <summary>
        /// Static, so messages from every DUT instance are kept together until ClearCommonMessage
        /// runs.
        /// </summary>
        private static List<string> _commonMessage = new List<string>();

        /// <summary>
        /// Set when a popup handler does not answer Ok; read only while WaitPre is pending, and
        /// reset by the WaitPre setter.
        /// </summary>
        private bool _popupCancel;


        /// <summary>
        /// While set, Callback holds back most messages until a TEST_END status or a result
        /// arrives.
        /// </summary>
        private bool _ignore;
        public bool Ignore
        {
            get { return _ignore; }
            set { _ignore = value; }
        }

        /// <summary>
        /// 第一个测项是否为Pre_Measure特殊项
        /// </summary>
        private bool _waitPre;
        /// <summary>
        /// Setting it also resets _popupCancel, so a cancel from an earlier test cannot reset the
        /// framework for the next one.
        /// </summary>
        public bool WaitPre
        {
            set
            {
                _waitPre = value;
                _popupCancel = false;
            }
        }


        /// <summary>
        /// Set at the end of HandleSpatLibResult's run and cleared by Callback when a port event
        /// clears the data.
        /// </summary>
        private bool _end;
    }
}
