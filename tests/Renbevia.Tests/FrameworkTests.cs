/*
 * Drives the test framework end to end: FrameworkFixture starts it once in a temporary folder, and
 * the tests load sequences, start a DUT and wait on the framework's bus events before checking
 * results, counters, the report database, the CSV report and the error and repair lookups. Run
 * registers result, end and status handlers for one DUT and counts down once per end event; the
 * handlers stay on the bus, so each checks an active flag that Run clears on return. Because
 * OptionHelper and App are shared instances, the test constructor resets the options other tests
 * change, and tests that change config restore it in finally. GetSetting is reached by reflection
 * to check the instrument address strings built for each driver and LAN type.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using AppDllHelper;
using Global.GUIHelp;
using Renbevia.ER;
using Renbevia.Framework;
using Renbevia.Instrument;
using Renbevia.Option;
using Renbevia.ServerHelp;
using Renbevia.XmlParse;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// Starts the framework once (as the main window does) with the engine stand-in of App/, the
    /// options and the logs in a folder of their own, and releases it at the end.
    /// </summary>
    public class FrameworkFixture : IDisposable
    {
        // The space in the folder's name: only the run folder's own name has its spaces replaced.
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "fw " + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The engine's library folder and the default sequence come from the build output, not
        /// from Dir; tests needing changed sequences write copies into Dir.
        /// </summary>
        public readonly string SpatLib = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App", "SpatLib");
        public readonly string DefaultSeq = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Project", "Default.SEQ");

        public FrameworkFixture()
        {
            Directory.CreateDirectory(Dir);
            // The build makes out/sys (for latest_path.txt); the copy of out/ leaves empty folders out.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sys"));
            // The working directory and LogPath point into Dir before App and the DUT manager
            // start, so the Log folder and its databases are created there.
            Directory.SetCurrentDirectory(Dir);
            string skin = "";
            OptionHelper.Instance.Init(ref skin);
            OptionHelper.Instance.LogPath = Dir;
            App.CmdLine = true;
            App.Instance.Init();
            DutManagerHelper.Instance.Init();
            ErrorRepairHelper.Instance.Init();
        }

        public void Dispose()
        {
            // The DUT manager is released first, then the working directory leaves Dir; Dir is
            // left on disk.
            DutManagerHelper.Instance.Release();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }
    }

    /// <summary>
    /// The tests that run the framework share one start of it (its bus handlers stay registered).
    /// </summary>
    [CollectionDefinition("Framework")]
    public class FrameworkCollection : ICollectionFixture<FrameworkFixture>
    {
    }

    [Collection("Framework")]
    public class FrameworkTests
    {
        private readonly FrameworkFixture _fw;

        public FrameworkTests(FrameworkFixture fw)
        {
            // Options are reset per test because the fixture is shared: with LoopTest and
            // AutoStart off, a StartDut gives a single run unless a test turns looping on, and
            // both save targets are on for the report checks.
            _fw = fw;
            Directory.SetCurrentDirectory(fw.Dir);
            OptionHelper.Instance.LogPath = fw.Dir;
            OptionHelper.Instance.LoopTest = false;
            OptionHelper.Instance.AutoStart = false;
            OptionHelper.Instance.SaveDataToFile = true;
            OptionHelper.Instance.SaveDataToDatabase = true;
        }

        /// <summary>
        /// Loads the sequence into both SeqParserHelper and the DUT manager; the parser's message
        /// becomes the failure text if the first load fails.
        /// </summary>
        private void Load(string seq)
        {
            string msg = "";
            Assert.True(SeqParserHelper.Instance.LoadSeq(seq, ref msg), msg);
            Assert.True(DutManagerHelper.Instance.LoadSeqFile(_fw.SpatLib, seq));
        }

        /// <summary>
        /// Starts the DUT (DUT 1 unless told) and waits for the end of the given number of runs;
        /// returns the result event of each. onStatus sees the status events of the runs.
        /// </summary>
        private List<AppEventArgs> Run(int runs, Action<AppEventArgs> onStatus = null, int dut = 0)
        {
            var results = new List<AppEventArgs>();
            // Starts at runs and is signalled once per end event of the chosen DUT; for Run(3),
            // Wait returns after the third end.
            var done = new CountdownEvent(runs);
            // The handlers stay registered after Run returns; clearing active makes later events,
            // from any DUT, change nothing.
            bool active = true;
            App.Instance.AppEvent[EventType.Framework].RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkResult, (s, e) =>
            {
                // SubId carries the DUT index, so events of other DUTs are skipped; results is
                // locked because the handler adds to it while the test thread may read it.
                if (active && (int)e.SubId == dut)
                    lock (results) results.Add(e);
            });
            App.Instance.AppEvent[EventType.Framework].RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkEnd, (s, e) =>
            {
                // IsSet guards against a surplus end event, since Signal on a count already at
                // zero throws InvalidOperationException.
                if (active && (int)e.SubId == dut && !done.IsSet)
                    done.Signal();
            });
            App.Instance.AppEvent[EventType.Framework].RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkStatus, (s, e) =>
            {
                if (active && (int)e.SubId == dut && onStatus != null)
                    onStatus(e);
            });
            try
            {
                DutManagerHelper.Instance.StartDut(dut);
                // All runs must end within sixty seconds; finally clears active even when this
                // assertion fails.
                Assert.True(done.Wait(60000), "the runs did not end");
            }
            finally
            {
                active = false;
            }
            return results;
        }

        private string LatestReportFile()
        {
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sys", "latest_path.txt"));
            // latest_path.txt in the build output's sys folder has a "DUT1=" line; the rest of
            // that line, trimmed, is the report path, or empty if the line is missing.
            return Regex.Match(text, @"DUT1=(.*)").Groups[1].Value.Trim();
        }

        /// <summary>
        /// Opens a new SQLite connection per query and returns the first column of the first row,
        /// or null when there is no row.
        /// </summary>
        private static object Scalar(string db, string sql, int testId = 0)
        {
            using (var conn = new SQLiteConnection("Data Source=" + db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // @id is bound only when the SQL names it, so testId is ignored for other queries.
                if (sql.Contains("@id"))
                    cmd.Parameters.AddWithValue("@id", testId);
                return cmd.ExecuteScalar();
            }
        }

        private string WriteSeq(string actionName, string dllName)
        {
            string text = File.ReadAllText(_fw.DefaultSeq);
            // Replacing "</Sequence>" appends one action before the closing tag; its DllName and
            // Class come from the arguments and "NoSuchAction", which the failing test expects the
            // catalogue not to list.
            string extra = string.Format("<Action Name=\"{0}\" Enabled=\"1\" Description=\"\" DllName=\"{1}\" FnTag=\"Tx\" Class=\"NoSuchAction\" SubFunction=\"\" ActionName=\"NoSuchAction\" />\r\n</Sequence>", actionName, dllName);
            // A GUID name in Dir keeps each written sequence apart from the others.
            string path = Path.Combine(_fw.Dir, Guid.NewGuid().ToString("N") + ".SEQ");
            File.WriteAllText(path, text.Replace("</Sequence>", extra));
            return path;
        }

        [Fact]
        public void APassRunStoresItsRowsCsvAndPassFolderAndCountsIt()
        {
            Load(_fw.DefaultSeq);
            // Counters persist across tests, so they are read first and only an increase of one is
            // checked.
            int pass = OptionHelper.Instance.DutOption[0].PassCount;
            int tests = OptionHelper.Instance.DutOption[0].TestCount;
            int totalPass = OptionHelper.Instance.TotalPassCount;

            AppEventArgs result = Run(1)[0];

            Assert.Equal(EventState.AppFrameworkResultPass, result.State);
            Assert.Equal(pass + 1, OptionHelper.Instance.DutOption[0].PassCount);
            Assert.Equal(tests + 1, OptionHelper.Instance.DutOption[0].TestCount);
            Assert.Equal(totalPass + 1, OptionHelper.Instance.TotalPassCount);

            // The report database is made in LogPath/Log, which did not exist before the start.
            string db = Path.Combine(_fw.Dir, "Log", "TRD_DUT1.db");
            // The run has just ended, so the largest test_id is its row.
            int testId = Convert.ToInt32(Scalar(db, "select max(test_id) from test_result"));
            Assert.Equal(0L, Convert.ToInt64(Scalar(db, "select error_code from test_result where test_id = @id", testId)));
            // The default sequence gives four test_info rows per run; the stop test compares its
            // item count against the same four.
            Assert.Equal(4L, Convert.ToInt64(Scalar(db, "select count(*) from test_info where test_id = @id", testId)));
            Assert.StartsWith("SN", (string)Scalar(db, "select SN1 from dut_info where last_test_id = @id", testId));
            DateTime start = Convert.ToDateTime(Scalar(db, "select start_time from test_result where test_id = @id", testId));

            // The CSV is named on the 24-hour clock, lies in the PASS_ folder and is the latest report.
            string csv = LatestReportFile();
            Assert.True(File.Exists(csv), csv);
            // HH gives 24-hour hours, so a run starting at 3 pm has "_15_" in its name, not
            // "_03_".
            Assert.EndsWith(start.ToString("yyyy_MM_dd_HH_mm_ss") + " Pass.csv", csv);
            Assert.StartsWith("PASS_", Path.GetFileName(Path.GetDirectoryName(csv)));
            // The CSV holds a row whose first two fields are both ConnectPhone.
            Assert.Contains("ConnectPhone,ConnectPhone,", File.ReadAllText(csv));
        }

        [Fact]
        public void AnActionTheCatalogueDoesNotListFailsTheRunWithItsCodeAndRepairText()
        {
            // The action name holds a space and the DLL name is unknown; the sequence still loads,
            // and the run is expected to fail on that action.
            Load(WriteSeq("Bad Action", "NoSuchLib"));
            int pass = OptionHelper.Instance.DutOption[0].PassCount;

            AppEventArgs result = Run(1)[0];

            // result.Data is a dictionary of the failure: the codes, the action name and the
            // looked-up error and repair info.
            var para = (Dictionary<string, object>)result.Data;
            Assert.Equal(EventState.AppFrameworkResultFail, result.State);
            Assert.Equal(0x20103u, (uint)para["errorCode"]);
            Assert.Equal("S0091", para["repairCode"]);
            Assert.Equal("Bad Action", para["actionName"]);
            Assert.Equal("The action is not in the SpatLib catalogue.", ((ErrorRepairHelper.ErrorInfo)para["ei"]).Description_EN);
            Assert.Equal("Software/No Band/Sequence action", ((ErrorRepairHelper.RepairInfo)para["ri"]).Description);
            // A failed run leaves PassCount unchanged.
            Assert.Equal(pass, OptionHelper.Instance.DutOption[0].PassCount);
            RenbeviaException[] history = RenbeviaExceptionHelper.History;
            // The same failure is expected as the newest entry of the exception history.
            Assert.Equal(0x20103u, history[history.Length - 1].ErrorCode);

            // The folder takes the failed action and repair code, spaces made underscores, and
            // latest_path.txt names the CSV in that folder.
            string csv = LatestReportFile();
            Assert.True(File.Exists(csv), csv);
            // Spaces in the action name become underscores: "Bad Action" with repair code S0091
            // gives a folder starting "FAIL_Bad_Action(S0091)_".
            Assert.StartsWith("FAIL_Bad_Action(S0091)_", Path.GetFileName(Path.GetDirectoryName(csv)));
            // The error code 0x20103 printed as eight hex digits gives the file ending "
            // 00020103.csv".
            Assert.EndsWith(" 00020103.csv", csv);
        }

        [Fact]
        public void StopEndsARunningTestAsFailed()
        {
            Load(_fw.DefaultSeq);
            int starts = 0;
            AppEventArgs result = Run(1, e =>
            {
                // Interlocked.Increment lets only the first start status stop the DUT, however
                // often or on whichever thread the handler runs.
                if (e.State == EventState.AppFrameworkStatusStart && Interlocked.Increment(ref starts) == 1)
                    DutManagerHelper.Instance.StopDut(0);
            })[0];

            var para = (Dictionary<string, object>)result.Data;
            Assert.Equal(EventState.AppFrameworkResultFail, result.State);
            Assert.Equal(9u, (uint)para["errorCode"]);
            Assert.Equal("S0009", para["repairCode"]);
            Assert.Equal("The test was stopped.", ((ErrorRepairHelper.ErrorInfo)para["ei"]).Description_EN);
            // Fewer than the four items of a full run shows the stop cut the run short.
            Assert.True(DutManagerHelper.Instance.GetItemCount(0) < 4);
        }

        [Fact]
        public void LoopTestingRunsLoopMaxTimesAndStops()
        {
            Load(_fw.DefaultSeq);
            // LoopCount is zeroed so it counts only this test's loops; LoopMaxTimes 3 bounds them
            // and the interval between runs is set to 10.
            OptionHelper.Instance.DutOption[0].LoopCount = 0;
            OptionHelper.Instance.LoopInterval = 10;
            OptionHelper.Instance.LoopMaxTimes = 3;
            OptionHelper.Instance.LoopTest = true;
            int tests = OptionHelper.Instance.DutOption[0].TestCount;

            List<AppEventArgs> results = Run(3);
            // The pause gives a fourth run time to start if looping did not stop, which the counts
            // and IsRunning below would then show.
            Thread.Sleep(1500);

            Assert.Equal(3, results.Count);
            Assert.Equal(3, OptionHelper.Instance.DutOption[0].LoopCount);
            Assert.Equal(tests + 3, OptionHelper.Instance.DutOption[0].TestCount);
            Assert.False(DutManagerHelper.Instance.IsRunning(0));
        }

        [Fact]
        public void SavingToTheDatabaseSwitchedOnAfterADutStartedIsDoneAtItsNextRun()
        {
            Load(_fw.DefaultSeq);
            // Saving to the database is off when DutCount is raised to 2 and switched on before
            // DUT index 1 starts, so the one row expected in its database shows the setting was
            // taken up.
            OptionHelper.Instance.SaveDataToDatabase = false;
            OptionHelper.Instance.DutCount = 2;
            try
            {
                OptionHelper.Instance.SaveDataToDatabase = true;
                Assert.Equal(EventState.AppFrameworkResultPass, Run(1, null, 1)[0].State);
                // DUT index 1 writes to TRD_DUT2.db, as database names count DUTs from 1.
                string db = Path.Combine(_fw.Dir, "Log", "TRD_DUT2.db");
                Assert.Equal(1L, Convert.ToInt64(Scalar(db, "select count(*) from test_result")));
            }
            finally
            {
                // DutCount goes back to 1 so other tests again see a single DUT.
                OptionHelper.Instance.DutCount = 1;
            }
        }

        [Fact]
        public void ABadSequencePathIsRefusedWithAFailStatus()
        {
            // Starts at Ok so the assertion shows the handler replaced the state with Fail.
            EventState state = EventState.Ok;
            bool active = true;
            App.Instance.AppEvent[0].RegistEvent(Renbevia.ServerHelp.EventId.LoadSeqFileStatus, (s, e) =>
            {
                if (active)
                    state = e.State;
            });
            try
            {
                // missing.SEQ was never written in Dir, so the load must fail.
                Assert.False(DutManagerHelper.Instance.LoadSeqFile(_fw.SpatLib, Path.Combine(_fw.Dir, "missing.SEQ")));
            }
            finally
            {
                active = false;
            }
            Assert.Equal(EventState.Fail, state);
            // A refused load leaves the DUT manager disabled.
            Assert.False(DutManagerHelper.Instance.Enable);
        }

        [Fact]
        public void GetSettingBuildsTheVisaResourceStringsOfTheStationSettings()
        {
            MethodInfo getSetting = typeof(FrameworkConfig).GetMethod("GetSetting", BindingFlags.NonPublic | BindingFlags.Static);
            FrameworkTaskConfig config = FrameworkConfig.TaskConfig[0];
            // The settings this test changes are saved here and restored in finally, as
            // FrameworkConfig is shared with the other tests.
            DriverType driver = config.InsDriverType;
            LanType lan = config.InsLanType;
            string type = FrameworkConfig.InstrumentType;
            int mapping = config.InsPortMapping[0, 1];
            // Gets a fresh ENVIROMENT_SETTING with its pointer p from MarshalCreateInstance, lets
            // the private static GetSetting fill it for task 0, releases p and returns the struct.
            Func<AppFrameworkImporter.ENVIROMENT_SETTING> setting = () =>
            {
                IntPtr p;
                var s = Func.MarshalCreateInstance<AppFrameworkImporter.ENVIROMENT_SETTING>(out p);
                getSetting.Invoke(null, new object[] { 0, s });
                Func.MarshalReleaseInstance(p);
                return s;
            };
            try
            {
                string[] names = FrameworkConfig.Names;
                // Sorted with the ordinal comparer so the check does not depend on the order Names
                // returns.
                Array.Sort(names, StringComparer.Ordinal);
                Assert.Equal(new[] { "CMW500", "IQxstream", "IQxstream-M", "T6290" }, names);
                Assert.Equal("CMW500", type);
                FrameworkConfig.InstrumentType = "IQxstream-M";
                Assert.Equal(8, FrameworkConfig.InstrumentData.PortCount);
                config.InsPortMapping[0, 1] = 5;
                config.InsGpibId = 0;
                config.InsGpibAddr = 14;
                config.InsIp = 0xC0A80A05;
                config.InsSubAddr = 24100;

                config.InsDriverType = DriverType.DLL;
                var s1 = setting();
                // The DLL driver builds a GPIB resource from InsGpibId 0 and InsGpibAddr 14.
                Assert.Equal("GPIB0::14::0::INSTR", s1.rf.io.szGpibAddr);
                Assert.Equal(AppFrameworkImporter.E_GPIB_TYPE.NI_VISA32, s1.rf.io.eGpibType);
                // deviceName drops the "-M" of the chosen instrument type.
                Assert.Equal("IQxstream", s1.rf.deviceName);
                // Antenna 1 follows InsPortMapping[0, 1], set to 5 above.
                Assert.Equal(AppFrameworkImporter.RF_PORT.RF_PORT_5, s1.rf.arrAntMap[1]);

                config.InsDriverType = DriverType.LAN;
                config.InsLanType = LanType.Direct;
                // Each LAN type builds its own form from the IP and InsSubAddr 24100: Direct omits
                // the number, VXI11 adds "inst24100", Socket "24100::SOCKET" and HiSlip
                // "hislip24100".
                Assert.Equal("TCPIP::192.168.10.5::INSTR", setting().rf.io.szGpibAddr);
                config.InsLanType = LanType.VXI11;
                Assert.Equal("TCPIP::192.168.10.5::inst24100::INSTR", setting().rf.io.szGpibAddr);
                config.InsLanType = LanType.Socket;
                Assert.Equal("TCPIP::192.168.10.5::24100::SOCKET", setting().rf.io.szGpibAddr);
                config.InsLanType = LanType.HiSlip;
                var s2 = setting();
                Assert.Equal("TCPIP::192.168.10.5::hislip24100", s2.rf.io.szGpibAddr);
                // HiSlip is expected with the 64-bit VISA type, where the DLL driver gave the
                // 32-bit one.
                Assert.Equal(AppFrameworkImporter.E_GPIB_TYPE.NI_VISA64, s2.rf.io.eGpibType);

                config.InsDriverType = DriverType.UDP;
                // For UDP only the type is checked, not the address string.
                Assert.Equal(AppFrameworkImporter.E_GPIB_TYPE.UDP, setting().rf.io.eGpibType);
            }
            finally
            {
                config.InsDriverType = driver;
                config.InsLanType = lan;
                FrameworkConfig.InstrumentType = type;
                config.InsPortMapping[0, 1] = mapping;
            }
        }

        [Fact]
        public void ErrorAndRepairCodesAreLookedUpInErDb()
        {
            // A code found in the error database gives module, name and both language
            // descriptions.
            ErrorRepairHelper.ErrorInfo ei = ErrorRepairHelper.Instance.GetErrorInfo(0x20003);
            Assert.Equal("Framework", ei.Module);
            Assert.Equal("INVALID_PATH", ei.Name);
            Assert.Equal("序列文件路径或SpatLib库路径无效。", ei.Description_CN);

            // An unknown code still returns an ErrorInfo, with "Unknown Module" and empty English
            // text rather than null.
            ErrorRepairHelper.ErrorInfo unknown = ErrorRepairHelper.Instance.GetErrorInfo(0x30001);
            Assert.Equal("Unknown Module", unknown.Module);
            Assert.Equal("", unknown.Description_EN);
            // Code 0 is expected to read "Pass".
            Assert.Equal("Pass", ErrorRepairHelper.Instance.GetErrorInfo(0).Description_EN);

            Assert.Equal("Software/No Band/Test stopped", ErrorRepairHelper.Instance.GetRepairInfo("S0009").Description);
            // The two repair codes fall back differently: "X0199" gets a description of unknown
            // mode, band and item, while "S009", one character shorter than the others, gets an
            // empty one.
            Assert.Equal("Unknown Mode/Unknown Band/No Item", ErrorRepairHelper.Instance.GetRepairInfo("X0199").Description);
            Assert.Equal("", ErrorRepairHelper.Instance.GetRepairInfo("S009").Description);
        }
    }
}
