using System.Drawing;
using System.Windows.Forms;
using Renbevia.IUI;

namespace CommonSettingPlugin
{
    /// <summary>
    /// The settings dialog (the IUiSetting plug-in): the font page and the test page on tabs, with
    /// OK and Cancel. Init runs each page's Init once, InitData loads the current options into the
    /// pages, and ApplyData (after OK) stores them; the options save themselves as they are set.
    /// </summary>
    public class FrmSetting : Form, IUiSetting
    {
        private readonly FontPage _fontPage = new FontPage();
        private readonly TestPage _testPage = new TestPage();

        public FrmSetting()
        {
            this.Text = "Settings";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(640, 500);

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            AddPage(tabs, "Font", _fontPage);
            AddPage(tabs, "Test", _testPage);

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // No AcceptButton: OK is pressed by a click, which first moves the focus and so lets
            // the test page check the box being left.
            this.CancelButton = cancel;

            this.Controls.Add(tabs);
            this.Controls.Add(buttons);
        }

        private static void AddPage(TabControl tabs, string caption, Control page)
        {
            TabPage tab = new TabPage(caption);
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            tabs.TabPages.Add(tab);
        }

        public void Init()
        {
            _fontPage.Init();
            _testPage.Init();
        }

        public void InitData()
        {
            _fontPage.InitData();
            _testPage.InitData();
        }

        public void ApplyData()
        {
            _fontPage.ApplyData();
            _testPage.ApplyData();
        }
    }
}
