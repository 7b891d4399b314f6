/*
 * Title bar for a form set in TarFrm. A left-button press on the title label or on the bar starts
 * a native window move of TarFrm. Releasing the mouse over the close button's text label closes
 * TarFrm. Nothing happens while TarFrm is null. The BackColor override keeps its own value and
 * copies it to the close button.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

using System.Windows.Forms;
namespace Global.GUIHelp
{
    public partial class UsrFrmTitle : UserControl
    {
        #region Win32 API
        [DllImport("user32.dll")]
        public extern static bool ReleaseCapture();
        [DllImport("user32.dll")]
        public extern static bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        const int WM_SYSCOMMAND = 0x0112;
        const int SC_MOVE = 0xF010;
        const int HTCAPTION = 0x0002;
        #endregion Win32 API

        /// <summary>
        /// Backing value for the BackColor override; the base property is never assigned by the
        /// setter.
        /// </summary>
        private Color _backColor = Color.FromArgb(60, 72, 82);

        public Form TarFrm;        
        public string Title
        {
            get { return lb_title.Text; }
            set { lb_title.Text = value; }
        }
        public Font TitleFont
        {
            get { return lb_title.Font; }
            set { lb_title.Font = value; }
        }

        public override Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; btn_close.BackColor = value; this.Invalidate(); }
        }
        public UsrFrmTitle()
        {
            InitializeComponent();
            this.lb_title.MouseDown += new MouseEventHandler(OnTitleMouseDown);
            // Hooked to MouseUp on the button's inner label, so the close fires when the button is
            // released over that label.
            this.btn_close.lb_text.MouseUp += new MouseEventHandler(btn_close_click);

        }
        //标题鼠标响应
        protected void OnTitleMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && TarFrm != null)
            {
                // Releasing capture and sending WM_SYSCOMMAND with SC_MOVE plus HTCAPTION (0xF012)
                // hands the drag to Windows' own move loop, as if the caption were dragged.
                ReleaseCapture();
                SendMessage(this.TarFrm.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }
        //整个窗体鼠标响应
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Same move handling for presses that land on the bar itself rather than on the label.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && TarFrm != null)
            {
                ReleaseCapture();
                SendMessage(this.TarFrm.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }
        //关闭按钮
        private void btn_close_click(object sender, MouseEventArgs e)
        {
            if (TarFrm != null)
                TarFrm.Close();
        }
    }
}
