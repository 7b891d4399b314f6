/*
 * Borderless desktop form whose Init makes it top-level, turns on edge resizing from UsrFormZoom,
 * and binds and initializes its own toast form.
 */
using System.Windows.Forms;

namespace Global.GUIHelp
{
    public partial class FrmDesktop : UsrFormZoom
    {        
        FrmToast m_frmToast=new FrmToast();
       
       public FrmDesktop()
        {
            InitializeComponent();
        }
        public virtual void Init()
        {
            this.SetTopLevel(true);
            this.EnableZoom = true;
            m_frmToast.Desktop = this;
            m_frmToast.Init();
            
        }       
    }
}
