// Stand-in for MetroFramework.Forms.MetroForm (the MetroFramework library is not available
// here): a plain Form with the Resizable switch.
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        bool _resizable = true;

        public bool Resizable
        {
            get { return _resizable; }
            set
            {
                _resizable = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
            }
        }
    }
}
