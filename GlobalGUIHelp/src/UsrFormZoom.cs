/*
 * Base form that, while EnableZoom is true, lets a window be resized from a 5-pixel band along its
 * edges. It does this by replacing the WM_NCHITTEST (0x0084) result with Windows resize hit-test
 * codes. One custom message number is turned into WM_NCLBUTTONDOWN on the caption, which starts a
 * window drag. With EnableZoom false every message goes straight to the base handler.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public partial class UsrFormZoom : Form
    {
        #region Win32 API
        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);
        #endregion Win32 API

        #region 其他常量
        /// <summary>
        /// These values match the Windows hit-test codes HTLEFT (10) through HTBOTTOMRIGHT (17)
        /// that WM_NCHITTEST may return.
        /// </summary>
        const int FENVOLIN_HTLEFT = 10;
        const int FENVOLIN_HTRIGHT = 11;
        const int FENVOLIN_HTTOP = 12;
        const int FENVOLIN_HTTOPLEFT = 13;
        const int FENVOLIN_HTTOPRIGHT = 14;
        const int FENVOLIN_HTBOTTOM = 15;
        const int FENVOLIN_HTBOTTOMLEFT = 16;
        const int FENVOLIN_HTBOTTOMRIGHT = 17;

        const int CS_DropSHADOW = 0x00020000;
        const int GCL_STYLE = (-26);
        #endregion 其他常量

        public bool EnableZoom = false;

        public UsrFormZoom()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            if (EnableZoom)
            {
                Point vPoint;
                switch (m.Msg)
                {
                    case 0x0084:
                        // The base handler runs first so a default hit-test result exists; the
                        // code below only replaces it near the edges.
                        base.WndProc(ref m);
                        // Maximized and minimized windows keep the default result, so they cannot
                        // be resized from the edges.
                        if (this.WindowState == FormWindowState.Normal)
                        {
                            // LParam packs screen coordinates, with x in the low word and y in the
                            // high word. The short casts keep the sign, so low word 0xFFF6 becomes
                            // -10 on a monitor left of the primary.
                            vPoint = new Point((short)(m.LParam.ToInt64() & 0xFFFF), (short)(m.LParam.ToInt64() >> 16 & 0xFFFF));
                            vPoint = PointToClient(vPoint);
                            // Corners are tested before plain edges. With client width 527, a
                            // point at x 524 and y 3 is within 5 pixels of both the right and top
                            // edges and yields HTTOPRIGHT.
                            if (vPoint.X <= 5)
                            {
                                if (vPoint.Y <= 5)
                                    m.Result = (IntPtr)FENVOLIN_HTTOPLEFT;
                                else
                                    if (vPoint.Y >= ClientSize.Height - 5)
                                        m.Result = (IntPtr)FENVOLIN_HTBOTTOMLEFT;
                                    else
                                        m.Result = (IntPtr)FENVOLIN_HTLEFT;
                            }
                            else
                                if (vPoint.X >= ClientSize.Width - 5)
                                {
                                    if (vPoint.Y <= 5)
                                        m.Result = (IntPtr)FENVOLIN_HTTOPRIGHT;
                                    else
                                        if (vPoint.Y >= ClientSize.Height - 5)
                                            m.Result = (IntPtr)FENVOLIN_HTBOTTOMRIGHT;
                                        else
                                            m.Result = (IntPtr)FENVOLIN_HTRIGHT;
                                }
                                else
                                    if (vPoint.Y <= 5)
                                        m.Result = (IntPtr)FENVOLIN_HTTOP;
                                    else
                                        if (vPoint.Y >= ClientSize.Height - 5)
                                            m.Result = (IntPtr)FENVOLIN_HTBOTTOM;

                        }
                        break;
                    case -999486:
                        // Rewritten as a non-client left-button press with wParam 2 (HTCAPTION),
                        // so Windows starts moving the window as if its caption were dragged.
                        m.Msg = 0x00A1;
                        m.LParam = IntPtr.Zero;
                        m.WParam = new IntPtr(2);
                        base.WndProc(ref m);
                        break;
                    default:
                        base.WndProc(ref m);
                        break;
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
