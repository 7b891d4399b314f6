using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Global.GUIHelp;
using Renbevia.ER;
using Renbevia.Framework;
using Renbevia.Option;
using Renbevia.ServerHelp;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// One DUT on the home page: Start and Stop, the progress of the running sequence, the items
    /// measured so far and the result of the last run. It follows the framework's events for its
    /// DUT, which arrive on the engine's threads and are shown on the UI thread.
    /// </summary>
    public class DutPanel : UserControl
    {
        /// <summary>
        /// Zero-based; the title shows it plus one, so id 0 is "DUT1".
        /// </summary>
        private readonly int _id;
        private readonly Label _title = new Label();
        private readonly Button _start = new Button();
        private readonly Button _stop = new Button();
        private readonly UsrProgressBar _progress = new UsrProgressBar();
        private readonly UsrOBListView _items = new UsrOBListView();
        private readonly Label _result = new Label();
        /// <summary>
        /// Number of item rows already shown; the next GetItem call starts from this index.
        /// </summary>
        private int _itemCount;
        private bool _sequenceLoaded;
        private string _environmentMessage;

        public DutPanel(int id)
        {
            _id = id;
            this.BackColor = Color.WhiteSmoke;
            this.Padding = new Padding(4);

            _title.Text = string.Format("DUT{0}", id + 1);
            _title.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
            _title.SetBounds(4, 8, 70, 24);
            _start.Text = "Start";
            _start.SetBounds(80, 4, 80, 30);
            _start.Click += (s, e) => OnStartClick();
            _stop.Text = "Stop";
            _stop.SetBounds(166, 4, 80, 30);
            _stop.Click += (s, e) => DutManagerHelper.Instance.StopDut(_id);

            _progress.Maximum = 100;
            _progress.TextPos = new Point(4, 6);
            _progress.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

            _items.Init();
            _items.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            AddColumn("Name", 140, m => m.Name);
            AddColumn("Band", 60, m => m.Band);
            AddColumn("Channel", 60, m => m.Channel);
            AddColumn("Condition", 80, m => m.Condition);
            AddColumn("Lower", 60, m => m.lower);
            AddColumn("Value", 60, m => m.value.ToString("F3"));
            AddColumn("Upper", 60, m => m.upper);
            AddColumn("Unit", 50, m => m.Unit);
            AddColumn("Result", 60, m => m.result ? "Pass" : "Fail");

            _result.Font = new Font(this.Font.FontFamily, 11, FontStyle.Bold);
            _result.TextAlign = ContentAlignment.MiddleLeft;
            _result.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            this.Controls.AddRange(new Control[] { _title, _start, _stop, _progress, _items, _result });
            this.Resize += (s, e) => LayoutParts();
            LayoutParts();

            AppEvent bus = App.Instance.AppEvent[EventType.Framework];
            bus.RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkStart, OnStart);
            bus.RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkStatus, OnStatus);
            bus.RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkItem, OnItem);
            bus.RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkResult, OnResult);
            bus.RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkEnd, OnEnd);
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(Renbevia.ServerHelp.EventId.InitEnvironmentStatus, OnEnvironment);
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(Renbevia.ServerHelp.EventId.LoadSeqFileStatus, OnLoadSeq);
        }

        /// <summary>
        /// The home page: the panels of the first DutCount DUTs side by side, following later
        /// changes of DutCount.
        /// </summary>
        public static Control CreateHomePage()
        {
            Panel page = new Panel();
            page.BackColor = Color.White;
            // All MaxDutCount panels are built once; a change of DutCount only hides or shows
            // them.
            DutPanel[] panels = new DutPanel[OptionHelper.Instance.MaxDutCount];
            for (int i = 0; i < panels.Length; i++)
            {
                panels[i] = new DutPanel(i);
                page.Controls.Add(panels[i]);
            }
            page.Layout += (s, e) =>
            {
                // Clamped to 1..panels.Length: DutCount 0 shows one panel, and DutCount 8 with 4
                // panels shows 4.
                int count = Math.Max(1, Math.Min(OptionHelper.Instance.DutCount, panels.Length));
                // With a 1000 px wide page and 4 panels, each gets 250 px and is set 248 wide,
                // leaving a 2 px gap.
                int width = page.ClientSize.Width / count;
                for (int i = 0; i < panels.Length; i++)
                {
                    panels[i].Visible = i < count;
                    panels[i].SetBounds(i * width, 0, width - 2, page.ClientSize.Height);
                }
            };
            // PropertyChanged is static and may be raised off the UI thread, so the layout is
            // marshalled through Show.
            OptionHelper.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "DutCount")
                    Show(page, () => page.PerformLayout());
            };
            return page;
        }

        private void AddColumn(string text, int width, Func<UIITem, object> aspect)
        {
            OLVColumn column = new OLVColumn();
            column.Text = text;
            column.Width = width;
            // Every object in the list must be a UIITem, or the cast throws while the row is
            // drawn.
            column.AspectGetter = m => aspect((UIITem)m);
            _items.AllColumns.Add(column);
            _items.Columns.Add(column);
        }

        private void LayoutParts()
        {
            int width = this.ClientSize.Width - 8;
            _progress.SetBounds(4, 40, width, 28);
            _result.SetBounds(4, this.ClientSize.Height - 64, width, 60);
            // The list runs from y 72 to Height - 68, 4 px above the result label. At a height of
            // 400 it spans 72 to 332, and the result spans 336 to 396.
            _items.SetBounds(4, 72, width, Math.Max(20, this.ClientSize.Height - 140));
        }

        private void OnStartClick()
        {
            if (!DutManagerHelper.Instance.Enable)
            {
                ShowResult("Sequence or environment is not ready", Color.DarkOrange);
                return;
            }
            DutManagerHelper.Instance.StartDut(_id);
        }

        /// <summary>
        /// BeginInvoke returns before the action runs, so the handlers copy what they need from the
        /// event args first and the lambdas use only those copies.
        /// </summary>
        private static void Show(Control control, Action action)
        {
            if (control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action();
        }

        private bool Mine(AppEventArgs e)
        {
            // SubId must be a boxed int; any other type, such as a long, never matches.
            return e.SubId is int && (int)e.SubId == _id;
        }

        private void ShowResult(string text, Color color)
        {
            _result.Text = text;
            _result.ForeColor = color;
        }

        private void OnEnvironment(object sender, AppEventArgs e)
        {
            // Ok comes once for all DUTs; Fail names the first DUT that is not ready.
            if (e.State == EventState.Ok || Mine(e))
            {
                // Convert.ToString(null) gives an empty string, not null, so a Fail without data
                // still marks the DUT as not ready.
                string message = e.State == EventState.Ok ? null : Convert.ToString(e.Data);
                Show(this, () =>
                {
                    _environmentMessage = message;
                    ShowReadiness();
                });
            }
        }

        private void OnLoadSeq(object sender, AppEventArgs e)
        {
            // Not filtered by DUT: every panel takes the same load state, and any state but Ok
            // counts as not loaded.
            bool loaded = e.State == EventState.Ok;
            Show(this, () =>
            {
                _sequenceLoaded = loaded;
                ShowReadiness();
            });
        }

        private void ShowReadiness()
        {
            // An environment fault is shown in preference to a missing sequence.
            if (_environmentMessage != null)
                ShowResult("Environment is not ready: " + _environmentMessage, Color.DarkOrange);
            else if (!_sequenceLoaded)
                ShowResult("Sequence is not loaded", Color.DarkOrange);
            else
                ShowResult("Ready", Color.DimGray);
        }

        private void OnStart(object sender, AppEventArgs e)
        {
            if (!Mine(e))
                return;
            Show(this, () =>
            {
                // Start stays disabled until OnEnd for this DUT.
                _start.Enabled = false;
                ShowResult("Testing...", Color.RoyalBlue);
            });
        }

        private void OnStatus(object sender, AppEventArgs e)
        {
            if (!Mine(e))
                return;
            EventState state = e.State;
            object data = e.Data;
            object reserved = e.Reserved;
            Show(this, () =>
            {
                if (state == EventState.AppFrameworkStatusPass || state == EventState.AppFrameworkStatusFail)
                {
                    // Data is the step just ended, Reserved the number of steps.
                    _progress.Maximum = Math.Max(1, Convert.ToInt32(reserved));
                    _progress.Value = Math.Min(_progress.Maximum, Convert.ToInt32(data));
                }
                else if (state == EventState.AppFrameworkStatusStart || state == EventState.AppFrameworkStatusResult
                    || state == EventState.AppFrameworkIgnore)
                {
                    _progress.Text = Convert.ToString(reserved);
                }
            });
        }

        private void OnItem(object sender, AppEventArgs e)
        {
            if (!Mine(e))
                return;
            EventState state = e.State;
            // Data that is not an int counts as 0, so no rows are added.
            int count = e.Data is int ? (int)e.Data : 0;
            Show(this, () =>
            {
                if (state == EventState.Reset)
                {
                    _itemCount = 0;
                    _items.ClearObjects();
                    return;
                }
                // GetItem hands out one shared object, so each row is a copy of it.
                List<UIITem> rows = new List<UIITem>();
                // The loop resumes at _itemCount, so repeated or lower counts add nothing. If
                // GetItem returns null, the loop stops there and the next event retries that
                // index.
                for (; _itemCount < count; _itemCount++)
                {
                    UIITem item = DutManagerHelper.Instance.GetItem(_id, _itemCount);
                    if (item == null)
                        break;
                    rows.Add(new UIITem { Name = item.Name, Band = item.Band, Channel = item.Channel, Unit = item.Unit, Condition = item.Condition, lower = item.lower, value = item.value, upper = item.upper, result = item.result });
                }
                if (rows.Count > 0)
                    _items.AddObjects(rows);
            });
        }

        private void OnResult(object sender, AppEventArgs e)
        {
            if (!Mine(e))
                return;
            string text;
            Color color;
            Dictionary<string, object> para = e.Data as Dictionary<string, object>;
            if (e.State == EventState.AppFrameworkResultPass || para == null)
            {
                text = "PASS";
                color = Color.ForestGreen;
            }
            else
            {
                // The dictionary must hold ei, ri, errorCode, actionName and repairCode; a missing
                // key throws on the engine's thread.
                ErrorRepairHelper.ErrorInfo ei = (ErrorRepairHelper.ErrorInfo)para["ei"];
                ErrorRepairHelper.RepairInfo ri = (ErrorRepairHelper.RepairInfo)para["ri"];
                bool english = OptionHelper.Instance.Language == Language.English;
                // X8 pads the code to eight hex digits: 31 shows as 0x0000001F.
                text = string.Format("FAIL 0x{0:X8} {1}: {2}\r\nRepair {3}: {4}", para["errorCode"], para["actionName"],
                    english ? ei.Description_EN : ei.Description_CN, para["repairCode"], ri.Description);
                color = Color.Red;
            }
            Show(this, () => ShowResult(text, color));
        }

        private void OnEnd(object sender, AppEventArgs e)
        {
            if (Mine(e))
                Show(this, () => _start.Enabled = true);
        }
    }
}
