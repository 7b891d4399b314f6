using System;
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    /// <summary>
    /// The desktop's toast: a borderless label near the bottom of the desktop that hides itself
    /// after a few seconds. Init makes it the one Toast.MakeText shows on.
    /// </summary>
    public class FrmToast : FrmTooltip
    {
        internal static FrmToast Current;

        private readonly Label _text = new Label();
        private readonly Timer _timer = new Timer();

        public Form Desktop { get; set; }

        public FrmToast()
        {
            this.BackColor = Color.FromArgb(60, 72, 82);
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(360, 48);
            _text.Dock = DockStyle.Fill;
            _text.TextAlign = ContentAlignment.MiddleCenter;
            _text.ForeColor = Color.White;
            this.Controls.Add(_text);
            _timer.Interval = 2500;
            _timer.Tick += (s, e) => { _timer.Stop(); SetVisable(false); };
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public new void Init()
        {
            base.Init();
            // Created now, on the desktop's thread, so other threads can post to it.
            this.CreateHandle();
            Current = this;
        }

        internal void ShowText(string text)
        {
            if (!IsHandleCreated || IsDisposed)
                return;
            BeginInvoke(new Action(() =>
            {
                if (Desktop == null || Desktop.IsDisposed || !Desktop.Visible)
                    return;
                _text.Text = text;
                Size size = TextRenderer.MeasureText(text, _text.Font);
                this.ClientSize = new Size(Math.Max(360, size.Width + 40), Math.Max(48, size.Height + 24));
                this.Location = new Point(Desktop.Left + (Desktop.Width - Width) / 2, Desktop.Bottom - Height - 40);
                if (Owner == null)
                    Owner = Desktop;
                if (!Visible)
                {
                    Form active = Form.ActiveForm ?? Desktop;
                    Show();
                    // Where showing takes the keyboard anyway, it goes back to the form worked in.
                    if (active != this && (ContainsFocus || Form.ActiveForm == this))
                        (active.ActiveControl ?? active).Focus();
                }
                BringToFront();
                _timer.Stop();
                _timer.Start();
            }));
        }
    }
}
