/*
 * Connects remote command events with the local test framework and UI, all through the app's event
 * channels. The constructor subscribes handlers on the APP and AFM channels. Each remote request
 * arrives as an event, is acted on, and is answered by raising a confirmation event. Configure
 * writes per-DUT instrument and power-supply settings into FrameworkConfig, applies them and loads
 * a sequence file. Start confirms the request and raises a test start for each listed DUT.
 * Framework status and result events are turned into UPLOAD_NTF progress and final reports, gated
 * by a shared working flag that is set on start and cleared on power-off once no configured DUT is
 * running.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Global.GUIHelp;
using Renbevia.ServerHelp;
using Renbevia.Instrument;
using Renbevia.Framework;
using Renbevia.Option;

using OCKCommand;
using OCKSocketClient;


namespace OCKRemote
{
    /// <summary>
    /// Singleton, so the event handlers below are registered exactly once, when the single instance
    /// is built.
    /// </summary>
    public class OCKRemote
    {
        private static OCKRemote _instance;
        /// <summary>
        /// Creates the instance lazily on first call; that first call is what subscribes every
        /// handler.
        /// </summary>
        public static OCKRemote Instance() { if (_instance == null) { _instance = new OCKRemote(); } return _instance; }

        /// <summary>
        /// The APP channel carries UI events, and the AFM channel carries framework events and
        /// remote commands; confirmations go back out on AFM.
        /// </summary>
        private OCKRemote()
        {

            App.Instance.AppEvent[(int)AppEventModuleId.APP].RegistEvent(Global.GUIHelp.EventId.SPLASH_READY, OnSplashReady);
            App.Instance.AppEvent[(int)AppEventModuleId.APP].RegistEvent(Global.GUIHelp.EventId.UI_READY, OnUIReady);

            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(Renbevia.ServerHelp.EventId.ENDSESSION, OnAppFrameworkEndEnd);
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(Renbevia.ServerHelp.EventId.TASKSTATUS, OnAppFrameworkStatus);
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(Renbevia.ServerHelp.EventId.TASKRESULT, OnAppFrameworkResult);
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(Renbevia.ServerHelp.EventId.TEST_START, OnStartTest);

            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(OCKCommand.EventId.CHECK_STATUS_REQ, OnCheckStatus);
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(OCKCommand.EventId.CONFIGURE_REQ, OnConfigure);
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(OCKCommand.EventId.EXIT_REQ, OnExit);
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(OCKCommand.EventId.POWER_OFF_CNF, OnPowerOff);
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(OCKCommand.EventId.POWER_ON_CNF, OnPowerOnCnf);
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(OCKCommand.EventId.START_REQ, OnStartReq);
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].RegistEvent(OCKCommand.EventId.STOP_REQ, OnStop);

        }

        /// <summary>
        /// Calling CmdManager.Instance() makes sure that singleton exists; the method returns true
        /// in every case.
        /// </summary>
        public bool init()
        {
            OCKCommand.CmdManager ackm = OCKCommand.CmdManager.Instance();
            return true;
        }

        /// <summary>
        /// As soon as the splash screen reports ready, it is asked to close.
        /// </summary>
        void OnSplashReady(object sender, AppEventArgs e)
        {
            App.Instance.AppEvent[(int)AppEventModuleId.APP].CallEvent(this,
               new AppEventArgs(Global.GUIHelp.EventId.SPLASH_CLOSE, null, EventState.DATA, null, null));
        }

        /// <summary>
        /// The socket client connects only once the UI reports ready, so remote commands cannot
        /// arrive before then.
        /// </summary>
        void OnUIReady(object sender, AppEventArgs e)
        {
            OCKSocketClient.OCKSocketClient.Instance.client_connect();
        }

        /// <summary>
        /// Confirms the start with "pass" and echoes the request's cmd before any test begins. It
        /// then raises START_TEST on APP once per listed DUT, with the DUT id as SubId, and sets
        /// working so progress uploads start flowing.
        /// </summary>
        void OnStartReq(object sender, AppEventArgs e)
        {
            OCKCommand.StartReq temp = (OCKCommand.StartReq)e.Data;
            OCKCommand.StartCnf startCnf = new StartCnf();

            startCnf.status = "pass";
            startCnf.cmd = temp.cmd;

            App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
              new AppEventArgs(OCKCommand.EventId.START_CNF, null, EventState.DATA, startCnf, null));


            // For example, a request listing DUT ids 0 and 2 raises two START_TEST events, with
            // SubId 0 and SubId 2.
            for (int i = 0; i < temp.dut.Length; i++)
            {
              App.Instance.AppEvent[(int)AppEventModuleId.APP].CallEvent(this,
                 new AppEventArgs(Global.GUIHelp.EventId.START_TEST, temp.dut[i].id, EventState.DATA, null, null));
            }

            working = true;
        }

        string _seqPath = String.Empty;
        /// <summary>
        /// Runs when the framework reports that a DUT's test has started. Only when that DUT's
        /// power-supply driver is Dummy does it send a POWER_ON_REQ naming just that DUT; for other
        /// driver types nothing is sent here.
        /// </summary>
        void OnStartTest(object sender, AppEventArgs e)
        {
            int dutId = (int)e.SubId;
            // SubId must be a boxed int that is a valid TaskConfig index.
            if (FrameworkConfig.TaskConfig[dutId].PsDriverType == DriverType.Dummy)
            {
                OCKCommand.PowerOnReq powerOn = new PowerOnReq();

                powerOn.dut = new int[1];
                powerOn.dut[0] = dutId;

                App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                    new AppEventArgs(OCKCommand.EventId.POWER_ON_REQ, null, EventState.DATA, powerOn, null));
            }
        }

        /// <summary>
        /// A power-on confirmation with any status other than "pass" is treated as a short circuit.
        /// Only the first DUT in the confirmation is handled. A "pass" confirmation needs no
        /// action.
        /// </summary>
        void OnPowerOnCnf(object sender, AppEventArgs e)
        {
            OCKCommand.PowerOnCnf powerOnCnf = (OCKCommand.PowerOnCnf)e.Data;

            if (powerOnCnf.status != "pass")//short circuit
            {
                // Ends the test in the UI, then uploads a final failure for the DUT with progress
                // 100.
                App.Instance.AppEvent[(int)AppEventModuleId.APP].CallEvent(this,
                    new AppEventArgs(Global.GUIHelp.EventId.TEST_END, powerOnCnf.dut[0], EventState.DATA, null, null));

                OCKCommand.UploadReq uploadReq = new UploadReq();
                uploadReq.dut = new DutInfo[1];

                uploadReq.dut[0] = new DutInfo();

                uploadReq.dut[0].id = powerOnCnf.dut[0];
                uploadReq.dut[0].error = "";
                uploadReq.dut[0].status = "fail";
                uploadReq.dut[0].error = "Circuit Shorting";
                uploadReq.dut[0].progress = 100;

                App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                         new AppEventArgs(OCKCommand.EventId.UPLOAD_NTF, null, EventState.DATA, uploadReq, null));
            }
        }


        /// <summary>
        /// Raises TEST_END for every slot up to MaxDutCount, not just the configured DutCount, then
        /// always confirms the stop with "pass".
        /// </summary>
        void OnStop(object sender, AppEventArgs e)
        {
            for (int id = 0; id < OptionHelper.Instance.MaxDutCount; id++)
            {
                App.Instance.AppEvent[(int)AppEventModuleId.APP].CallEvent(this,
                     new AppEventArgs(Global.GUIHelp.EventId.TEST_END, id, EventState.DATA, null, null));
            }

            OCKCommand.StopCnf stopCnf = new StopCnf();
            stopCnf.status = "pass";

            App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
              new AppEventArgs(OCKCommand.EventId.STOP_CNF, null, EventState.DATA, stopCnf, null));
        }

        /// <summary>
        /// Builds a one-DUT final report. The status is "pass" only when the state is
        /// AppFrameworkResultPass; otherwise it is "fail" with the error formatted as
        /// actionName:errorCode/repairCode. For example, actionName "Tx", errorCode 12 and
        /// repairCode 3 give "Tx:12/3".
        /// </summary>
        void OnAppFrameworkResult(object sender, AppEventArgs e)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)e.Data;

            OCKCommand.UploadReq uploadReq = new UploadReq();
            uploadReq.dut = new DutInfo[1];

            uploadReq.dut[0] = new DutInfo();

            uploadReq.dut[0].id = (int)e.SubId;
            uploadReq.dut[0].error = "";

            if (e.State == EventState.AppFrameworkResultPass)
            {
                uploadReq.dut[0].status = "pass";
            }
            else
            {
                uploadReq.dut[0].status = "fail";

                // On failure, the data dictionary must hold all three keys; indexing a missing key
                // throws KeyNotFoundException.
                uploadReq.dut[0].error = dic["actionName"].ToString();
                uploadReq.dut[0].error += ":";
                uploadReq.dut[0].error += dic["errorCode"].ToString();
                uploadReq.dut[0].error += "/";
                uploadReq.dut[0].error += dic["repairCode"].ToString();
            }

            uploadReq.dut[0].progress = 100;
            // The serial field prefers the DUT's UINameKey entry, falls back to the entry under
            // the configured NameKey, and is an empty string when neither exists.
            Dictionary<string, string> dutParamDic = DutManagerHelper.Instance.GetDutInfoDic((int)e.SubId);
            string strKey = "";

            if (dutParamDic.ContainsKey("UINameKey"))
            {
              // strKey is still empty here, so appending gives the same result as assigning.
              strKey += dutParamDic["UINameKey"];
            }
            else if(dutParamDic.ContainsKey(OptionHelper.Instance.NameKey))
            {
              strKey = dutParamDic[OptionHelper.Instance.NameKey];
            }
            uploadReq.dut[0].sn = strKey;

            OCKCommand.PowerOffReq powerOff = new PowerOffReq();
            powerOff.dut = new int[1];
            powerOff.dut[0] = (int)e.SubId;

            // For the same DUT, the power-off request is raised before the result upload.
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
               new AppEventArgs(OCKCommand.EventId.POWER_OFF_REQ, null, EventState.DATA, powerOff, null));

            App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                 new AppEventArgs(OCKCommand.EventId.UPLOAD_NTF, null, EventState.DATA, uploadReq, null));
        }

        /// <summary>
        /// Clears working only when none of the first DutCount DUTs is still running. If any is
        /// running, the flag stays set and progress uploads continue for the remaining DUTs.
        /// </summary>
        void OnPowerOff(object sender, AppEventArgs e)
        {
            for (int id = 0; id < OptionHelper.Instance.DutCount; id++)
            {
                if (DutManagerHelper.Instance.IsRunning(id))
                {
                    return;
                }
            }
            lock (_lock)
            {
                working = false;
            }
        }

        /// <summary>
        /// Processes a configuration request in a fixed order: size check, per-DUT TaskConfig,
        /// ApplyData, DUT config, output registration, sequence file check, save, and load. Every
        /// failing step sends CONFIGURE_CNF "fail" and returns, and "pass" is sent only after all
        /// steps succeed.
        /// </summary>
        void OnConfigure(object sender, AppEventArgs e)
        {
            OCKCommand.ConfigureReq configure = (OCKCommand.ConfigureReq)e.Data;
            OCKCommand.ConfigureCnf configureCnf = new ConfigureCnf();

            // A request naming more DUTs than MaxDutCount is rejected before any setting is
            // changed.
            if (configure.dut.Length > OptionHelper.Instance.MaxDutCount)
            {
                configureCnf.status = "fail";
                App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                     new AppEventArgs(OCKCommand.EventId.CONFIGURE_CNF, null, EventState.DATA, configureCnf, null));

                return;
            }

            // DutCount changes here, so a failure in a later step leaves the new count in place.
            OptionHelper.Instance.DutCount = configure.dut.Length;


            //FrameworkConfig
            for (int i = 0; i < configure.dut.Length; i++)
            {
                // A DUT's position in the request picks its TaskConfig slot: entry i fills
                // TaskConfig[i].
                FrameworkConfig.TaskConfig[i].PortUsbId = (uint)configure.dut[i].port;
                FrameworkConfig.TaskConfig[i].InsGpibId = (uint)configure.dut[i].GPIB.Card;
                FrameworkConfig.TaskConfig[i].InsGpibAddr = (uint)configure.dut[i].GPIB.Addr;
                // A null or empty IP leaves InsIp as it was; otherwise the dotted string is split
                // into four parts.
                string ip = configure.dut[i].GPIB.IP;
                if (ip != "" && ip != null)
                {
                    string[] ipItem = new string[4];
                    int intBegin = 0;
                    int intEnd = 0;
                    for (int j = 0; j < 4; j++)
                    {
                        intEnd = ip.IndexOf('.', intBegin);
                        if (intEnd == -1)
                        {
                            ipItem[j] = ip.Substring(intBegin);
                        }
                        else
                        {
                            ipItem[j] = ip.Substring(intBegin, intEnd - intBegin);
                        }
                        intBegin = intEnd + 1;
                    }

                    FrameworkConfig.TaskConfig[i].InsIp = Convert.ToUInt32(ipItem[0]) << 24;
                    FrameworkConfig.TaskConfig[i].InsIp += Convert.ToUInt32(ipItem[1]) << 16;
                    FrameworkConfig.TaskConfig[i].InsIp += Convert.ToUInt32(ipItem[2]) << 8;
                    FrameworkConfig.TaskConfig[i].InsIp += Convert.ToUInt32(ipItem[3]);
                }
                FrameworkConfig.TaskConfig[i].InsSubAddr = (uint)configure.dut[i].GPIB.SubAddr;

                // The instrument name and type come from the request-wide instrument entry, so
                // every DUT gets the same values, rewritten on each pass of the loop.
                FrameworkConfig.InstrumentType = configure.instrument.name;
                string temp = configure.instrument.type[0];

                // type[0] selects the instrument driver, and any unrecognised value falls back to
                // Dummy.
                if(temp == "Dummy")
                {
                  FrameworkConfig.TaskConfig[i].InsDriverType = DriverType.Dummy;
                }
                else if(temp == "VISA")
                {
                  FrameworkConfig.TaskConfig[i].InsDriverType = DriverType.VISA;
                }
                else if(temp == "LAN")
                {
                  FrameworkConfig.TaskConfig[i].InsDriverType = DriverType.LAN;
                  // Only the LAN driver reads type[1], the LAN subtype. An empty subtype means
                  // Socket, and an unrecognised subtype leaves InsLanType unchanged.
                  temp = configure.instrument.type[1];

                  if(temp == "")
                  {
                    FrameworkConfig.TaskConfig[i].InsLanType = LanType.Socket;
                  }
                  else if(temp == "Instr")
                  {
                    FrameworkConfig.TaskConfig[i].InsLanType = LanType.Instr;
                  }
                  else if(temp == "SubInstr")
                  {
                    FrameworkConfig.TaskConfig[i].InsLanType = LanType.SubInstr;
                  }
                  else if(temp == "Socket")
                  {
                    FrameworkConfig.TaskConfig[i].InsLanType = LanType.Socket;
                  }
                }
                else if (temp == "NI488.2")
                {
                  FrameworkConfig.TaskConfig[i].InsDriverType = DriverType.NI488_2;
                }
                else
                {
                  FrameworkConfig.TaskConfig[i].InsDriverType = DriverType.Dummy;
                }

                //PowerSupply
                if (configure.dut[i].GPIB1 == null)
                {
                    FrameworkConfig.TaskConfig[i].PsDriverType = DriverType.Dummy;
                    continue;
                }
                FrameworkConfig.TaskConfig[i].PsGpibId = (uint)configure.dut[i].GPIB1.Card;
                FrameworkConfig.TaskConfig[i].PsGpibAddr = (uint)configure.dut[i].GPIB1.Addr;
                // Before the type is chosen, PsIp is zeroed and the driver defaults to Dummy. The
                // selection below has no LAN case, so "LAN" also ends up as Dummy.
                FrameworkConfig.TaskConfig[i].PsIp = 0;
                FrameworkConfig.TaskConfig[i].PsDriverType = DriverType.Dummy;
                FrameworkConfig.TaskConfig[i].PsVoltage = configure.dut[i].GPIB1.voltage;

                // As with the instrument, type[0] is read from the request-wide powersupply entry
                // and applies to every DUT.
                temp = configure.powersupply.type[0];
                if(temp == "Dummy")
                {
                  FrameworkConfig.TaskConfig[i].PsDriverType = DriverType.Dummy;
                }
                else if(temp == "VISA")
                {
                  FrameworkConfig.TaskConfig[i].PsDriverType = DriverType.VISA;
                }
                else if (temp == "NI488.2")
                {
                  FrameworkConfig.TaskConfig[i].PsDriverType = DriverType.NI488_2;
                }
                else
                {
                  FrameworkConfig.TaskConfig[i].PsDriverType = DriverType.Dummy;
                }

            }
            // Applied once, after every DUT's TaskConfig has been written.
            FrameworkConfig.ApplyData();


            if (!DutManagerHelper.Instance.ApplyConfig())
            {
                configureCnf.status = "fail";
                App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                    new AppEventArgs(OCKCommand.EventId.CONFIGURE_CNF, null, EventState.DATA, configureCnf, null));

                return;
            }
            // Output registration is raised only after the DUT configuration has been applied
            // successfully.
            App.Instance.AppEvent[(int)AppEventModuleId.APP].CallEvent(this,
            new AppEventArgs(Renbevia.ServerHelp.EventId.EPOUTPUT_REGIST, null, EventState.DATA, null, null));



            // The sequence path from the request must exist as a local file.
            if (!File.Exists(configure.seq))
            {
                configureCnf.status = "fail";
                App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                    new AppEventArgs(OCKCommand.EventId.CONFIGURE_CNF, null, EventState.DATA, configureCnf, null));

                return;
            }
            _seqPath = configure.seq;

            // The path is raised for saving by the script ware before the sequence is loaded.
            App.Instance.AppEvent[(int)AppEventModuleId.APP].CallEvent(this,
                 new AppEventArgs(Global.GUIHelp.EventId.SCRIPT_WARE_SAVEFILE, null, EventState.DATA, _seqPath, null));

            // The library folder passed to LoadSeqFile is App/SpatLib under the application base
            // directory.
            string path = AppDomain.CurrentDomain.BaseDirectory;
            path = Path.Combine(path, "App", "SpatLib");

            if (!DutManagerHelper.Instance.LoadSeqFile(path, _seqPath))
            {
                configureCnf.status = "fail";
                App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                  new AppEventArgs(OCKCommand.EventId.CONFIGURE_CNF, null, EventState.DATA, configureCnf, null));

                return;
            }
            configureCnf.status = "pass";
            App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
              new AppEventArgs(OCKCommand.EventId.CONFIGURE_CNF, null, EventState.DATA, configureCnf, null));

        }

        /// <summary>
        /// Scans slots up to MaxDutCount and answers "busy" at the first running DUT; "idle" is
        /// sent only when no slot is running.
        /// </summary>
        void OnCheckStatus(object sender, AppEventArgs e)
        {
            OCKCommand.CheckStatusCnf statusCnf = new CheckStatusCnf();
            for (int id = 0; id < OptionHelper.Instance.MaxDutCount; id++)
            {
                if (DutManagerHelper.Instance.IsRunning(id))
                {
                    statusCnf.status = "busy";

                    App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                         new AppEventArgs(OCKCommand.EventId.CHECK_STATUS_CNF, null, EventState.DATA, statusCnf, null));
                    return;
                }
            }

            statusCnf.status = "idle";

            App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                         new AppEventArgs(OCKCommand.EventId.CHECK_STATUS_CNF, null, EventState.DATA, statusCnf, null));
        }

        /// <summary>
        /// Exit is refused while any of the first DutCount DUTs is running. Otherwise the "pass"
        /// confirmation is raised before the socket client disconnects, and APP_EXIT follows last.
        /// </summary>
        void OnExit(object sender, AppEventArgs e)
        {
            OCKCommand.ExitCnf exitCnf = new ExitCnf();
            for (int id = 0; id < OptionHelper.Instance.DutCount; id++)
            {
                if (DutManagerHelper.Instance.IsRunning(id))
                {
                    exitCnf.status = "fail";

                    App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                         new AppEventArgs(OCKCommand.EventId.EXIT_CNF, null, EventState.DATA, exitCnf, null));
                    return;
                }
            }

            exitCnf.status = "pass";

            App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                     new AppEventArgs(OCKCommand.EventId.EXIT_CNF, null, EventState.DATA, exitCnf, null));

            OCKSocketClient.OCKSocketClient.Instance.client_disconnect();

            App.Instance.AppEvent[(int)AppEventModuleId.APP].CallEvent(this,
                     new AppEventArgs(Global.GUIHelp.EventId.APP_EXIT, null, EventState.DATA, null, null));
        }

        /// <summary>
        /// Subscribed to ENDSESSION but takes no action.
        /// </summary>
        void OnAppFrameworkEndEnd(object sender, AppEventArgs e)
        {
        }

        /// <summary>
        /// Stays true from a start request until a power-off confirmation arrives with no
        /// configured DUT running. _lock wraps the clearing of the flag.
        /// </summary>
        bool working = false;
        private object _lock = new object();
        /// <summary>
        /// Turns framework status events into "working" progress uploads. Only the pass and fail
        /// status states count, and only while working is set.
        /// </summary>
        void OnAppFrameworkStatus(object sender, AppEventArgs e)
        {
            if (e.State != EventState.AppFrameworkStatusFail && e.State != EventState.AppFrameworkStatusPass)
            {
                return;
            }



            if (!working)
            {
                return;
            }

            OCKCommand.UploadReq uploadReq = new UploadReq();
            uploadReq.dut = new DutInfo[1];

            uploadReq.dut[0] = new DutInfo();

            uploadReq.dut[0].id = (int)e.SubId;
            uploadReq.dut[0].error = "";
            uploadReq.dut[0].status = "working";
            // Data and Reserved must be boxed uints. Progress is Data*100/Reserved with integer
            // division, so Data 3 and Reserved 8 give 300/8, which is 37.
            uploadReq.dut[0].progress = (int)((uint)e.Data * 100u / (uint)e.Reserved);
            uploadReq.dut[0].sn = "";

            App.Instance.AppEvent[(int)AppEventModuleId.AFM].CallEvent(this,
                     new AppEventArgs(OCKCommand.EventId.UPLOAD_NTF, null, EventState.DATA, uploadReq, null));
        }
    }
}
