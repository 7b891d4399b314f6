/*
 * Limits where a click can toggle this checkbox. Left-button presses and double-clicks that land
 * to the right of the measured label text are swallowed before the base control sees them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XmlEditorPlugin
{
    class MyCheckBox : CheckBox
    {
        #region 拦截消息
        const int WM_LBUTTONDOWN = 513;
        const int WM_LBUTTONDBLCLK = 515;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK)
            {
                Point clickPoint = new Point((int)m.LParam);
                Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
                // Example: text measuring 60 pixels gives a cutoff of 74, so a click at X 80
                // returns a zero result and never reaches the base handler.
                if (clickPoint.X > 14 + textSize.Width)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
            }
            base.WndProc(ref m);
        }
        #endregion
    }
}
