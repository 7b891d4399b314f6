/*
 * Abstract base for borderless, 70 percent opaque popup forms. Init hides the form from the
 * taskbar, and SetVisable, which subclasses may override, shows or hides it.
 */
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public abstract partial class FrmTooltip : Form
    {
        public FrmTooltip()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.ShowInTaskbar = false;
        }

        public virtual void SetVisable(bool flag)
        {
            this.Visible = flag;
        }
    }
}
