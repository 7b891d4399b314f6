using System;
using System.Windows.Forms;
using Global.GUIHelp;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// The user interface: Init prepares it (before the trace log exists), Start shows the main
    /// window and runs until it closes, Release ends what was started. When the window is up it
    /// raises SPLASH_READY and UI_READY on channel 0; APP_EXIT closes it.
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
    }
}
