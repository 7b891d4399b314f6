/*
 * Title bar that moves its parent form by hand. MouseDown records the press point, and MouseMove
 * with the left button held shifts ParentForm by how far the pointer moved. A left double-click
 * toggles between maximized and normal. On Load the same three handlers are also attached to each
 * direct child Panel or Label, so those parts drag the form too. Painting is double-buffered to
 * limit flicker while dragging.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public partial class UsrFrmTitle2 : UserControl
    {
        /// <summary>
        /// Stored in the coordinates of whichever control got the press. This stays consistent
        /// because MouseMove reads e.X from the same control.
        /// </summary>
        Point _mouseDownPoint;          //表示鼠标按下时候，鼠标相对于渲染窗体的坐标  

        #region 构造函数

        public UsrFrmTitle2()
        {
            InitializeComponent();
            // User painting, painting only in WM_PAINT and double buffering together reduce
            // flicker; UpdateStyles applies the new styles.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();

            this.Load += this.TitleBarBase_Load;
            this.MouseDoubleClick += this.TitleBarBase_MouseDoubleClick;
            this.MouseDown += this.TitleBarBase_MouseDown;
            this.MouseMove += this.TitleBarBase_MouseMove;
        }

        #endregion

        #region 控件相关设置
        /// <summary> 
        /// 鼠标左键按下事件
        /// </summary>
        private void TitleBarBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this._mouseDownPoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        private void TitleBarBase_MouseMove(object sender, MouseEventArgs e)
        {
            // A maximized form is never moved by dragging.
            if (this.ParentForm != null && this.ParentForm.WindowState == FormWindowState.Maximized)
                return;
            //判断鼠标按下左键
            if (e.Button == System.Windows.Forms.MouseButtons.Left && this.ParentForm != null)
            {
                int x, y;
                // Form at (100,100), pressed at (20,5), pointer now at (30,8) moves the form to
                // (110,103). The bar moves with the form, so the next event's point is near (20,5)
                // again and offsets do not pile up.
                x = this.ParentForm.Location.X + e.X - _mouseDownPoint.X;
                y = this.ParentForm.Location.Y + e.Y - _mouseDownPoint.Y;
                this.ParentForm.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// 窗体加载后初始化
        /// </summary>
        private void TitleBarBase_Load(object sender, EventArgs e)
        {
            // Only direct children present at Load are hooked; nested controls and ones added
            // later do not drag the form.
            foreach (Control c in this.Controls)
            {
                if (c is Panel || c is Label)
                {
                    c.MouseDoubleClick += this.TitleBarBase_MouseDoubleClick;
                    c.MouseDown += this.TitleBarBase_MouseDown;
                    c.MouseMove += this.TitleBarBase_MouseMove;
                }
            }
        }

        /// <summary>
        /// 鼠标双击事件
        /// 切换窗体显示正常和最大化
        /// </summary>
        private void TitleBarBase_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.ParentForm != null && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (this.ParentForm.WindowState == FormWindowState.Maximized)
                {
                    this.ParentForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
                else
                {
                    this.ParentForm.WindowState = FormWindowState.Maximized;
                }
            }
        }
        #endregion
    }
}
