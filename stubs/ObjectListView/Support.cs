// Stand-in for the ObjectListView library (BrightIdeasSoftware), which is not available here:
// the small types its callers use (items, styles, event arguments and delegates).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public delegate object GroupKeyGetterDelegate(object rowObject);

    public delegate object ImageGetterDelegate(object rowObject);

    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    /// <summary>A row of an ObjectListView: the model object it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject, ListViewSubItem[] subItems) : base(subItems, -1)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; private set; }
    }

    /// <summary>A cell of an OLVListItem.</summary>
    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
        public OLVListSubItem(string text)
        {
            Text = text;
        }
    }

    /// <summary>Colours of the row under the mouse pointer.</summary>
    public class HotItemStyle
    {
        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }
    }

    /// <summary>Text shown over the list (kept, not drawn).</summary>
    public class TextOverlay
    {
        public string Text { get; set; }
    }

    public class CellClickEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }

        public object Model { get; internal set; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public bool Cancel { get; set; }

        /// <summary>The editor to place over the cell; it is removed again when it loses focus.</summary>
        public Control Control { get; set; }

        public OLVColumn Column { get; internal set; }

        public object RowObject { get; internal set; }

        public Rectangle CellBounds { get; internal set; }
    }

    public class FormatCellEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }

        public object Model { get; internal set; }

        /// <summary>The cell being drawn; its ForeColor and BackColor are used.</summary>
        public OLVListSubItem SubItem { get; internal set; }
    }
}
