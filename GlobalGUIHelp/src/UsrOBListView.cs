/*
 * ObjectListView subclass whose Init applies the same look as UsrOBDSListView. It sets grid lines
 * and full-row selection, gray selection colors whether focused or not, plain rows, and a
 * light-gray hot-item highlight.
 */
using System.Drawing;
using BrightIdeasSoftware;
namespace Global.GUIHelp
{
    public partial class UsrOBListView : ObjectListView
    {
        public void Init()
        {
            GridLines = true;
            FullRowSelect = true;
            ForeColor = Color.FromArgb(53, 77, 103);
            SelectedBackColor = Color.DarkGray;
            SelectedForeColor = Color.White;
            UnfocusedSelectedBackColor = Color.DarkGray;
            UnfocusedSelectedForeColor = Color.White;
            UseAlternatingBackColors = false;
            AlternateRowBackColor = Color.FromArgb(241,242,245);
            UseHotItem = true;
            this.HotItemStyle = new HotItemStyle()
            {
                BackColor = Color.LightGray,
                ForeColor = Color.White
            };
        }
        /// <summary>
        /// The constructor only runs designer setup; callers must still call Init to apply the
        /// styling.
        /// </summary>
        public UsrOBListView()
        {
            InitializeComponent();
        }
    }
}
