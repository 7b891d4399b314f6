using System;
using System.Windows.Forms;

namespace XmlEditorPlugin
{
    /// <summary>
    /// Asked on exit while the sequence has unsaved changes. ShowDialog gives OK to exit (Save
    /// tells whether to save first) and Cancel to stay.
    /// </summary>
    public partial class FormConfirmExit : Form
    {
        private bool _save = false;

        public FormConfirmExit(bool readOnly)
        {
            InitializeComponent();
            label_readOnly.Visible = readOnly;
        }

        public bool Save
        {
            get { return _save; }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            _save = true;
        }
    }
}
