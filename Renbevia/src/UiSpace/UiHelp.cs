using System;
using System.Windows.Forms;
using Global.GUIHelp;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// The user interface: Init prepares it (before the trace log exists), Start shows the main
    /// window and runs until it closes, Release ends what was started. When the window is up it
    /// raises SPLASH_READY and UI_READY on channel 0; APP_EXIT closes it. For the robot protocol
    /// it starts (StartSyncRequest) and stops (StopJigRequest) the DUT given in SubId,
    /// FlashIntoRenbevia brings the window to the front on its home page, and the settings dialog
    /// is reported as Protocol's UINotification (UI_Open, UI_Close of UI_SETTING). For the OCK remote
    /// control SPLASH_CLOSE does the same, START_TEST and TEST_END start and stop the DUT in SubId,
    /// and SCRIPT_WARE_SAVEFILE shows its sequence in the editor (LoadSeqExternal).
    /// </summary>
    public class UiHelp
    {
        public static readonly UiHelp Instance = new UiHelp();

        private FrmMain _desktop;

        private UiHelp()
        {
        }

        public FrmMain Desktop
        {
            get { return _desktop; }
        }

        public void Init()
        {
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.APP_EXIT, OnAppExit);
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.StartSyncRequest, (s, e) => Renbevia.ServerHelp.DutManagerHelper.Instance.StartDut((int)e.SubId));
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.StopJigRequest, (s, e) => Renbevia.ServerHelp.DutManagerHelper.Instance.StopDut((int)e.SubId));
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.FlashIntoRenbevia, OnFlashIntoRenbevia);
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.SPLASH_CLOSE, OnFlashIntoRenbevia);
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.START_TEST, (s, e) => Renbevia.ServerHelp.DutManagerHelper.Instance.StartDut((int)e.SubId));
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.TEST_END, (s, e) => Renbevia.ServerHelp.DutManagerHelper.Instance.StopDut((int)e.SubId));
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.SCRIPT_WARE_SAVEFILE, (s, e) => App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.LoadSeqExternal, null, EventState.Request, e.Data)));
        }

        public void Start()
        {
            _desktop = new FrmMain();
            App.DeskTop = _desktop;
            _desktop.Init();
            Control home = DutPanel.CreateHomePage();
            home.Dock = DockStyle.Fill;
            _desktop.Home.Controls.Add(home);
            // A failed MES login ends the start before the window shows.
            if (!FrameworkStart.Init())
            {
                Release(true);
                return;
            }
            // Each workspace that ProHelp finds in UI/Plugin becomes a page after the home page,
            // with the caption and icon of its WorkspaceAttb.
            Renbevia.ServerHelp.ProHelp.Instance.Init();
            foreach (Renbevia.IUI.IUiWorkspace workspace in Renbevia.ServerHelp.ProHelp.Instance.Plugins)
            {
                Form page = (Form)workspace;
                page.TopLevel = false;
                workspace.Init();
                int index = _desktop.AddPage(workspace.Attb.Name, page);
                UsrBtnAnim button = (UsrBtnAnim)_desktop.PageBar.Controls[index];
                button.LbImage = Func.ResizeImage(System.Drawing.Image.FromFile(App.ResPath + "/drawable/icon/" + workspace.Attb.Icon), 24, 24);
                button.LbImageLayout = System.Drawing.ContentAlignment.MiddleLeft;
            }
            // The settings plug-in that ProHelp found opens as a dialog from the page bar; its
            // options are applied only when it closes with OK.
            Renbevia.IUI.IUiSetting setting = Renbevia.ServerHelp.ProHelp.Instance.PluginUiSetting;
            if (setting != null)
            {
                setting.Init();
                Button button = new Button();
                button.Text = "SETTING";
                button.Size = new System.Drawing.Size(100, 34);
                button.Margin = new Padding(0);
                button.FlatStyle = FlatStyle.Flat;
                button.ForeColor = System.Drawing.Color.White;
                button.Click += (s, e) =>
                {
                    setting.InitData();
                    App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.UINotification, null, EventState.UI_Open, Protocol.UIState.UI_SETTING));
                    if (setting.ShowDialog(_desktop) == DialogResult.OK)
                        setting.ApplyData();
                    App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.UINotification, null, EventState.UI_Close, Protocol.UIState.UI_SETTING));
                };
                _desktop.PageBar.Controls.Add(button);
            }
            _desktop.Shown += (s, e) =>
            {
                App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.SPLASH_READY));
                App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.UI_READY));
            };
            Application.Run(_desktop);
            Release(true);
        }

        /// <summary>
        /// Ends what Start started (when started is true) and the trace log.
        /// </summary>
        public void Release(bool started)
        {
            if (started)
                FrameworkStart.Release();
            if (App.Instance.Log != null)
                App.Instance.Release();
        }

        private void OnAppExit(object sender, AppEventArgs e)
        {
            Form desktop = _desktop;
            if (desktop == null || desktop.IsDisposed)
                return;
            desktop.BeginInvoke(new Action(desktop.Close));
        }

        private void OnFlashIntoRenbevia(object sender, AppEventArgs e)
        {
            FrmMain desktop = _desktop;
            if (desktop == null || desktop.IsDisposed || !desktop.IsHandleCreated)
                return;
            desktop.BeginInvoke(new Action(() =>
            {
                if (desktop.WindowState == FormWindowState.Minimized)
                    desktop.WindowState = FormWindowState.Normal;
                desktop.ShowPage(0);
                desktop.Activate();
            }));
        }
    }
}
