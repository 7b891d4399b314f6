/*
 * Coordinates a pool of per-DUT helpers for a test application. It starts the external framework,
 * builds one helper per possible DUT slot, and answers protocol queries on the App event channel
 * about start readiness, work status and test results. Two things gate readiness: a successfully
 * loaded sequence (_sequence) and the environment flag of each active DUT, meaning indices below
 * DutCount. Result replies are gathered from each active helper's task data, with "N/A" filling
 * blanks. Changes to the DutCount option decide which helpers are initialised or released. Init
 * must run before any per-id method, because those methods index _dutHelper directly.
 */
using AppDllHelper;
using Global.GUIHelp;
using Protocol;
using Renbevia.Framework;
using Renbevia.Option;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace Renbevia.ServerHelp
{
	public class DutManagerHelper
	{
		/// <summary>
		/// Single shared instance; ApplyConfig raises its events with this instance as the sender
		/// rather than with this.
		/// </summary>
		public static readonly DutManagerHelper Instance = new DutManagerHelper();

		/// <summary>
		/// Sized to MaxDutCount in Init, and every slot is constructed there. Only slots below the
		/// current DutCount have had Init called through OnDutCountChange.
		/// </summary>
		private DutHelper[] _dutHelper;

		/// <summary>
		/// True only after the most recent LoadSeqFile succeeded; a failure code or an exception
		/// during loading resets it to false.
		/// </summary>
		private bool _sequence;

		/// <summary>
		/// Number of helpers currently initialised; it starts at 0. OnDutCountChange compares it
		/// with the new DutCount to decide which slots to release or initialise. ApplyConfig sizes
		/// its work by this value.
		/// </summary>
		private int _dutCount;

		/// <summary>
		/// True only when a sequence is loaded and every active DUT reports its environment as set;
		/// these are the same two checks OnQueryStartReady answers with.
		/// </summary>
		public bool Enable
		{
			get
			{
				if (!this._sequence)
				{
					return false;
				}
				for (int i = 0; i < OptionHelper.Instance.DutCount; i++)
				{
					if (!this._dutHelper[i].FrameworkTask.Environment)
					{
						return false;
					}
				}
				return true;
			}
		}

		internal DutHelper[] DutHelper
		{
			get
			{
				return this._dutHelper;
			}
		}

		/// <summary>
		/// The framework is imported and started with the log handle before any helper is created.
		/// The event handlers are registered last, so they never run against a null _dutHelper
		/// array.
		/// </summary>
		public void Init()
		{
			AppFrameworkImporter.Import();
			AppFrameworkImporter.Startup(Global.GUIHelp.App.Instance.Log.Handle);
			this._dutHelper = new DutHelper[OptionHelper.Instance.MaxDutCount];
			for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
			{
				this._dutHelper[i] = new DutHelper(i);
			}
			FrameworkConfig.Init();
			FrameworkConfig.InitData();
			FrameworkConfig.ApplyData();
			// Because _dutCount is still 0 here, this call initialises helpers 0 to DutCount-1 and
			// recomputes the pass and test totals.
			this.OnDutCountChange();
			// When OckRemote is set, the environment is not applied during Init.
			if (!OptionHelper.Instance.OckRemote)
			{
				this.ApplyConfig();
			}
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(Protocol.EventId.QueryStartReady, new EventHandler<AppEventArgs>(this.OnQueryStartReady));
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(Protocol.EventId.QueryWorkStatus, new EventHandler<AppEventArgs>(this.OnQueryWorkStatus));
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(Protocol.EventId.QueryTestResult, new EventHandler<AppEventArgs>(this.OnQueryTestResult));
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(Protocol.EventId.SetSNFromRobot, new EventHandler<AppEventArgs>(this.OnSetSNFromRobot));
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.Framework].RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkEndEnd, new EventHandler<AppEventArgs>(this.OnNoitfyTestResult));
			OptionHelper.PropertyChanged += new PropertyChangedEventHandler(this.OptionHelper_PropertyChanged);
		}

		/// <summary>
		/// Stores the serial number sent with the event and acknowledges with Ok, echoing the same
		/// data back. The cast throws if Data holds a non-string object.
		/// </summary>
		private void OnSetSNFromRobot(object sender, AppEventArgs e)
		{
			OptionHelper.Instance.SNFromRobot = (string)e.Data;
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.AckSetSNFromRobot, null, EventState.Ok, e.Data, "OK"));
		}

		/// <summary>
		/// Runs on the framework's end event. It returns without notifying while any active DUT is
		/// still running, so only a call made when none is running sends the collected results.
		/// </summary>
		private void OnNoitfyTestResult(object sender, AppEventArgs e)
		{
			for (int i = 0; i < OptionHelper.Instance.DutCount; i++)
			{
				if (this.IsRunning(i))
				{
					return;
				}
			}
			Protocol.QueryResult.TestResult[] array = new Protocol.QueryResult.TestResult[OptionHelper.Instance.DutCount];
			for (int j = 0; j < OptionHelper.Instance.DutCount; j++)
			{
				array[j].SN1 = "N/A";
				array[j].status = "N/A";
				array[j].dut_id = "N/A";
				array[j].start_time = "N/A";
				array[j].end_time = "N/A";
				array[j].repair_code = "N/A";
				array[j].error_item = "N/A";
			}
			// For each active DUT, SN1 comes from DutInfo, or "N/A" if the key is absent. The
			// other string fields come from the task result, and any null or empty value becomes
			// "N/A"; for example, a status of "" is sent as "N/A". error_code is copied unchanged.
			for (int k = 0; k < OptionHelper.Instance.DutCount; k++)
			{
				if (this._dutHelper[k].FrameworkTaskData.DutInfo.ContainsKey(FrameworkTaskData.DutInfo_SN1))
				{
					array[k].SN1 = this._dutHelper[k].FrameworkTaskData.DutInfo[FrameworkTaskData.DutInfo_SN1];
				}
				else
				{
					array[k].SN1 = "N/A";
				}
				array[k].status = this._dutHelper[k].FrameworkTaskData.Status;
				if (array[k].status == null || array[k].status == "")
				{
					array[k].status = "N/A";
				}
				array[k].dut_id = this._dutHelper[k].FrameworkTaskData.Result.dut_id;
				if (array[k].dut_id == null || array[k].dut_id == "")
				{
					array[k].dut_id = "N/A";
				}
				array[k].start_time = this._dutHelper[k].FrameworkTaskData.Result.start_time;
				if (array[k].start_time == null || array[k].start_time == "")
				{
					array[k].start_time = "N/A";
				}
				array[k].end_time = this._dutHelper[k].FrameworkTaskData.Result.end_time;
				if (array[k].end_time == null || array[k].end_time == "")
				{
					array[k].end_time = "N/A";
				}
				array[k].error_code = this._dutHelper[k].FrameworkTaskData.Result.error_code;
				array[k].repair_code = this._dutHelper[k].FrameworkTaskData.Result.repair_code;
				if (array[k].repair_code == null || array[k].repair_code == "")
				{
					array[k].repair_code = "N/A";
				}
				array[k].error_item = this._dutHelper[k].FrameworkTaskData.Result.error_item;
				if (array[k].error_item == null || array[k].error_item == "")
				{
					array[k].error_item = "N/A";
				}
			}
			// The array length equals DutCount at the moment of the call; the result is sent as a
			// notification with state Done.
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.NoitfyTestResult, null, EventState.Done, array, null));
		}

		/// <summary>
		/// Builds the same per-DUT records as OnNoitfyTestResult, but always answers, even while
		/// DUTs are running. It replies with an Ack in state Ok, echoing the request data.
		/// </summary>
		private void OnQueryTestResult(object sender, AppEventArgs e)
		{
			Protocol.QueryResult.TestResult[] array = new Protocol.QueryResult.TestResult[OptionHelper.Instance.DutCount];
			for (int i = 0; i < OptionHelper.Instance.DutCount; i++)
			{
				array[i].SN1 = "N/A";
				array[i].status = "N/A";
				array[i].dut_id = "N/A";
				array[i].start_time = "N/A";
				array[i].end_time = "N/A";
				array[i].repair_code = "N/A";
				array[i].error_item = "N/A";
			}
			for (int j = 0; j < OptionHelper.Instance.DutCount; j++)
			{
				if (this._dutHelper[j].FrameworkTaskData.DutInfo.ContainsKey(FrameworkTaskData.DutInfo_SN1))
				{
					array[j].SN1 = this._dutHelper[j].FrameworkTaskData.DutInfo[FrameworkTaskData.DutInfo_SN1];
				}
				else
				{
					array[j].SN1 = "N/A";
				}
				array[j].status = this._dutHelper[j].FrameworkTaskData.Status;
				if (array[j].status == null || array[j].status == "")
				{
					array[j].status = "N/A";
				}
				array[j].dut_id = this._dutHelper[j].FrameworkTaskData.Result.dut_id;
				if (array[j].dut_id == null || array[j].dut_id == "")
				{
					array[j].dut_id = "N/A";
				}
				array[j].start_time = this._dutHelper[j].FrameworkTaskData.Result.start_time;
				if (array[j].start_time == null || array[j].start_time == "")
				{
					array[j].start_time = "N/A";
				}
				array[j].end_time = this._dutHelper[j].FrameworkTaskData.Result.end_time;
				if (array[j].end_time == null || array[j].end_time == "")
				{
					array[j].end_time = "N/A";
				}
				array[j].error_code = this._dutHelper[j].FrameworkTaskData.Result.error_code;
				array[j].repair_code = this._dutHelper[j].FrameworkTaskData.Result.repair_code;
				if (array[j].repair_code == null || array[j].repair_code == "")
				{
					array[j].repair_code = "N/A";
				}
				array[j].error_item = this._dutHelper[j].FrameworkTaskData.Result.error_item;
				if (array[j].error_item == null || array[j].error_item == "")
				{
					array[j].error_item = "N/A";
				}
			}
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.AckQueryTestResult, null, EventState.Ok, e.Data, array));
		}

		/// <summary>
		/// There are four outcomes, checked in order. It replies Fail when no sequence is loaded.
		/// It replies Fail with an environment message when any active DUT is not set up. It
		/// replies Reject when any active DUT is running. Otherwise it replies Done. The text stays
		/// "OK" for both Reject and Done.
		/// </summary>
		private void OnQueryWorkStatus(object sender, AppEventArgs e)
		{
			string text = "OK";
			if (!this._sequence)
			{
				text = "Seq is not set right..";
				Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.AckQueryWorkStatus, null, EventState.Fail, e.Data, text));
				return;
			}
			for (int i = 0; i < OptionHelper.Instance.DutCount; i++)
			{
				if (!this._dutHelper[i].FrameworkTask.Environment)
				{
					text = "Envrioment(Instrument Setting) is not ready..";
					Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.AckQueryWorkStatus, null, EventState.Fail, e.Data, text));
					return;
				}
			}
			for (int j = 0; j < OptionHelper.Instance.DutCount; j++)
			{
				if (this.IsRunning(j))
				{
					Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.AckQueryWorkStatus, null, EventState.Reject, e.Data, text));
					return;
				}
			}
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.AckQueryWorkStatus, null, EventState.Done, e.Data, text));
		}

		/// <summary>
		/// Runs the same sequence and environment checks as OnQueryWorkStatus, but ignores whether
		/// DUTs are running, and answers Ok rather than Done on success.
		/// </summary>
		private void OnQueryStartReady(object sender, AppEventArgs e)
		{
			string text = "OK";
			if (!this._sequence)
			{
				text = "Seq is not ready..";
				Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.AckQueryStartReady, null, EventState.Fail, e.Data, text));
				return;
			}
			for (int i = 0; i < OptionHelper.Instance.DutCount; i++)
			{
				if (!this._dutHelper[i].FrameworkTask.Environment)
				{
					text = "Envrioment(Instrument Setting) is not ready..";
					Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.AckQueryStartReady, null, EventState.Fail, e.Data, text));
					return;
				}
			}
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.AckQueryStartReady, null, EventState.Ok, e.Data, text));
		}

		/// <summary>
		/// A SetLoss return of 0 counts as success. Only then is the loss written into this DUT's
		/// task config, inside an option transaction ended with true. Any other return leaves the
		/// config untouched and returns false.
		/// </summary>
		public bool ApplyLoss(int id)
		{
			if (this._dutHelper[id].FrameworkTask.SetLoss() == 0u)
			{
				OptionHelper.Instance.BeginTransaction();
				FrameworkConfig.TaskConfig[id].ApplyLoss();
				OptionHelper.Instance.EndTransaction(true);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs SetEnvironment for every initialised DUT in parallel and waits for all of them. It
		/// then reports only the lowest-index failure, with that DUT's message, and returns false.
		/// Later failures are not reported. If all succeed, it raises one Ok event.
		/// </summary>
		public bool ApplyConfig()
		{
			Task[] array = new Task[this._dutCount];
			bool[] result = new bool[this._dutCount];
			string[] message = new string[this._dutCount];
			for (int i = 0; i < this._dutCount; i++)
			{
				// A per-iteration copy is needed because a C# for-loop variable is shared across
				// iterations; lambdas capturing i would all see its final value, _dutCount.
				int dutID = i;
				array[dutID] = new Task(delegate
				{
					if (this._dutHelper[dutID].FrameworkTask.SetEnvironment(out message[dutID]) == 0u)
					{
						result[dutID] = true;
						return;
					}
					result[dutID] = false;
				});
				array[dutID].Start();
			}
			// Blocks the caller until every environment task finishes; an exception thrown inside
			// a task is rethrown here wrapped in an AggregateException.
			Task.WaitAll(array);
			for (int j = 0; j < this._dutCount; j++)
			{
				if (!result[j])
				{
					// The event argument j identifies the failing DUT, and message[j] carries the
					// text SetEnvironment returned for it.
					Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(DutManagerHelper.Instance, new AppEventArgs(Renbevia.ServerHelp.EventId.InitEnvironmentStatus, j, EventState.Fail, message[j], null));
					return false;
				}
			}
			Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(DutManagerHelper.Instance, new AppEventArgs(Renbevia.ServerHelp.EventId.InitEnvironmentStatus, null, EventState.Ok, null, null));
			return true;
		}

		/// <summary>
		/// Returns true only when the framework loads the sequence with code 0. Any non-zero code
		/// or an exception clears _sequence, raises a Fail status event and returns false. Dialogs
		/// appear only when not running from the command line.
		/// </summary>
		public bool LoadSeqFile(string spatlibDir, string seqFilePath)
		{
			uint num;
			try
			{
				// Cleared first so a build-action failure dialog shows only the text produced by
				// this load.
				FrameworkTaskData.ClearCommonMessage();
				num = AppFrameworkImporter.LoadSeq(spatlibDir, seqFilePath);
				if (num != 0u)
				{
					if (!Global.GUIHelp.App.CmdLine)
					{
						// Codes not listed below show no dialog, but the load still fails.
						switch (num)
						{
						case 131075u:
							MessageBox.Show("Invalid sequence file path or SpatLib library path!", "Load Seq Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						case 131329u:
							MessageBox.Show("Framework has not been startup yet!", "Load Seq Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						case 131330u:
							MessageBox.Show("Load SpatLib libraries Fail", "Load Seq Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						case 131331u:
							MessageBox.Show("Build Action Fail: \r\n" + FrameworkTaskData.CommonMessage, "Load Seq Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						case 655617u:
						case 655618u:
						case 655619u:
						case 655620u:
							MessageBox.Show("Parser Seq Fail", "Load Seq Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						}
					}
					this._sequence = false;
					Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Renbevia.ServerHelp.EventId.LoadSeqFileStatus, null, EventState.Fail, null, null));
					return false;
				}
				// On success the path is saved to options before the Ok event is raised.
				// NewSession is set only after that event.
				OptionHelper.Instance.SeqPath = seqFilePath;
				this._sequence = true;
				Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Renbevia.ServerHelp.EventId.LoadSeqFileStatus, null, EventState.Ok, null, null));
				FrameworkTaskData.NewSession = true;
			}
			catch (Exception ex)
			{
				if (!Global.GUIHelp.App.CmdLine)
				{
					MessageBox.Show("System Exception: \r\n" + ex.Message, "Load Seq Fail", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				this._sequence = false;
				Global.GUIHelp.App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Renbevia.ServerHelp.EventId.LoadSeqFileStatus, null, EventState.Fail, null, null));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Starts the DUT on a thread-pool task and returns at once; use IsRunning to see whether
		/// the test is under way.
		/// </summary>
		public void StartDut(int id)
		{
			Task.Factory.StartNew(delegate
			{
				this._dutHelper[id].FrameworkTask.Start();
			});
		}

		public void StopDut(int id)
		{
			Task.Factory.StartNew(delegate
			{
				this._dutHelper[id].FrameworkTask.Stop();
			});
		}

		/// <summary>
		/// Returns false before Init, while the array is null. Otherwise an id below MaxDutCount
		/// but at or above DutCount reads a helper that has not been initialised.
		/// </summary>
		public bool IsRunning(int id)
		{
			return this._dutHelper != null && this._dutHelper[id].FrameworkTask.Running;
		}

		public void AddFileToLogFolder(int id, string filePath, bool deleteSource)
		{
			this._dutHelper[id].LogFolderHelper.AddFile(filePath, deleteSource);
		}

		public UIITem GetItem(int id, int index)
		{
			return this._dutHelper[id].FrameworkTaskData.ItemHelper.Read(index);
		}

		public int GetItemCount(int id)
		{
			return this._dutHelper[id].FrameworkTaskData.ItemHelper.Count;
		}

		public Dictionary<string, string> GetDutInfoDic(int id)
		{
			return this._dutHelper[id].FrameworkTaskData.DutInfo;
		}

		/// <summary>
		/// A missing key yields "???" instead of throwing.
		/// </summary>
		public string GetDutInfo(int id, string key)
		{
			string text;
			if (!this.GetDutInfoDic(id).TryGetValue(key, out text))
			{
				text = "???";
			}
			return text;
		}

		/// <summary>
		/// Releases all MaxDutCount slots, including ones never initialised or already released by
		/// OnDutCountChange. It then calls the framework's Cleanup only if the importer supplied
		/// one.
		/// </summary>
		public void Release()
		{
			if (this._dutHelper != null)
			{
				for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
				{
					this._dutHelper[i].Release();
				}
			}
			if (AppFrameworkImporter.Cleanup != null)
			{
				AppFrameworkImporter.Cleanup();
			}
		}

		/// <summary>
		/// Prefers the previous log folder when it is set, falling back to the current one; the
		/// file is Trace.Log in either case.
		/// </summary>
		public string GetLogPath(int id)
		{
			if (this._dutHelper[id].LogFolderHelper_Previous != null)
			{
				return Path.Combine(this._dutHelper[id].LogFolderHelper_Previous.Dir, "Trace.Log");
			}
			return Path.Combine(this._dutHelper[id].LogFolderHelper.Dir, "Trace.Log");
		}

		/// <summary>
		/// Example: if _dutCount is 4 and DutCount drops to 2, slots 2 and 3 are released; going
		/// from 2 back up to 4 initialises slots 2 and 3. Totals are always re-summed over the
		/// active slots, and _dutCount is updated last so both loops use the old value.
		/// </summary>
		private void OnDutCountChange()
		{
			int num = 0;
			int num2 = 0;
			for (int i = OptionHelper.Instance.DutCount; i < this._dutCount; i++)
			{
				this._dutHelper[i].Release();
			}
			for (int j = this._dutCount; j < OptionHelper.Instance.DutCount; j++)
			{
				this._dutHelper[j].Init();
			}
			for (int k = 0; k < OptionHelper.Instance.DutCount; k++)
			{
				num2 += OptionHelper.Instance.DutOption[k].PassCount;
				num += OptionHelper.Instance.DutOption[k].TestCount;
			}
			OptionHelper.Instance.TotalPassCount = num2;
			OptionHelper.Instance.TotalTestCount = num;
			this._dutCount = OptionHelper.Instance.DutCount;
		}

		private void OptionHelper_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only the DutCount property triggers a resize; every other option change is ignored
			// here.
			if (e.PropertyName == "DutCount")
			{
				this.OnDutCountChange();
			}
		}
	}
}
