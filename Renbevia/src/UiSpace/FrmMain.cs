using System;
using System.Drawing;
using System.Windows.Forms;
using Global.GUIHelp;

namespace Renbevia.UiSpace
{
    /// <summary>
    /// The main window: the title bar with the close button, a bar with one button per page, and
    /// the pages (the home page first). Pressing F2, F3 or F4 in it raises that key's id on
    /// channel 0; closing it first raises WindowClosing on channel 0, and a handler that sets
    /// e.State to Cancel keeps it open. A change of page is raised on channel 0 as Protocol's
    /// UINotification (UI_Close of the old page, UI_Open of the new), which the robot protocol
    /// broadcasts.
    /// </summary>
    public class FrmMain : FrmDesktop
    {
        private readonly UsrFrmTitle _title = new UsrFrmTitle();
        private readonly FlowLayoutPanel _pageBar = new FlowLayoutPanel();
        private readonly UsrFrmCollect _pages = new UsrFrmCollect();
        private readonly Panel _home = new Panel();

        public FrmMain()
        {
            this.Text = "Renbevia";
            this.ClientSize = new Size(1024, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPreview = true;

            _title.Dock = DockStyle.Top;
            _title.TarFrm = this;
            _title.Title = "Renbevia R" + Renbevia.Option.OptionHelper.Instance.Version;

            _pageBar.Dock = DockStyle.Top;
            _pageBar.Height = 34;
            _pageBar.BackColor = Color.FromArgb(60, 72, 82);
            _pageBar.Margin = new Padding(0);

            _pages.Dock = DockStyle.Fill;
            _home.BackColor = Color.White;

            this.Controls.Add(_pages);
            this.Controls.Add(_pageBar);
            this.Controls.Add(_title);
        }

        /// <summary>
        /// The page bar, where buttons that are not pages (settings) go too.
        /// </summary>
        public FlowLayoutPanel PageBar
        {
            get { return _pageBar; }
        }

        public Panel Home
        {
            get { return _home; }
        }

        public override void Init()
        {
            base.Init();
            _pages.Init();
            AddPage("HOME", _home);
        }

        /// <summary>
        /// Adds a page and its button; returns the page's index.
        /// </summary>
        public int AddPage(string caption, Control page)
        {
            _pages.AddItem(page);
            int index = _pages.Items.Count - 1;
            UsrBtnAnim button = new UsrBtnAnim();
            button.ID = index;
            button.Text_ = caption;
            button.Size = new Size(100, 34);
            button.Margin = new Padding(0);
            button.BgColor = _pageBar.BackColor;
            button.BgColorHover = Color.FromArgb(80, 96, 110);
            button.BgColorPressed = Color.FromArgb(40, 48, 55);
            button.BgColorChecked = Color.FromArgb(0, 122, 204);
            button.TextForeColor = Color.White;
            button.TextForeColorHover = Color.White;
            button.TextForeColorPressed = Color.White;
            button.Checkable = true;
            button.Exclusive = true;
            button.Click += (s, e) => ShowPage(((UsrBtnAnim)s).ID);
            _pageBar.Controls.Add(button);
            if (index == 0)
                button.Checked = true;
            return index;
        }

        public int CurrentPage
        {
            get { return _pages.CurrentIndex; }
        }

        public void ShowPage(int index)
        {
            int old = _pages.CurrentIndex;
            _pages.CurrentIndex = index;
            foreach (Control c in _pageBar.Controls)
            {
                UsrBtnAnim button = c as UsrBtnAnim;
                if (button != null && button.Checkable)
                    button.Checked = button.ID == index;
            }
            if (_pages.CurrentIndex != old)
            {
                App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.UINotification, null, EventState.UI_Close, PageState(old)));
                App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(Protocol.EventId.UINotification, null, EventState.UI_Open, PageState(index)));
            }
        }

        /// <summary>
        /// The page as the robot protocol names it: the home page, or a plug-in workspace (the
        /// sequence editor).
        /// </summary>
        private static Protocol.UIState PageState(int index)
        {
            return index == 0 ? Protocol.UIState.UI_HOME : Protocol.UIState.UI_SEQ;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2)
                App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.F2));
            else if (e.KeyCode == Keys.F3)
                App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.F3));
            else if (e.KeyCode == Keys.F4)
                App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, new AppEventArgs(EventId.F4));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            AppEventArgs args = new AppEventArgs(EventId.WindowClosing, null, EventState.Request);
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(this, args);
            if (args.State == EventState.Cancel)
                e.Cancel = true;
            base.OnFormClosing(e);
        }
    }
}
