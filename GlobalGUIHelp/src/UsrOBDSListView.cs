/*
 * FastDataListView subclass whose Init applies a shared look. It sets grid lines and full-row
 * selection, gray selection colors whether focused or not, plain rows, and a light-gray hot-item
 * highlight. Init is virtual so subclasses can extend it.
 */
using System.Drawing;
using BrightIdeasSoftware;
namespace Global.GUIHelp
{
    public partial class UsrOBDSListView : FastDataListView
    {
        public virtual void Init()
        {
            GridLines = true;
            FullRowSelect = true;
            ForeColor = Color.FromArgb(53, 77, 103);
            SelectedBackColor = Color.DarkGray;
            SelectedForeColor = Color.White;
            UnfocusedSelectedBackColor = Color.DarkGray;
            UnfocusedSelectedForeColor = Color.White;
            // The alternate row color only takes effect if UseAlternatingBackColors is later
            // turned on.
            UseAlternatingBackColors = false;
            AlternateRowBackColor = Color.FromArgb(241,242,245);
            UseHotItem = true;
            this.HotItemStyle = new HotItemStyle()
            {
                BackColor = Color.LightGray,
                ForeColor = Color.White
            };
        }
    }
}
