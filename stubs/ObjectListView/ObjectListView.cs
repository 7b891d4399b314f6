// Stand-in for BrightIdeasSoftware.ObjectListView and FastDataListView (the ObjectListView
// library is not available here): a plain WinForms ListView in Details view that lists model
// objects, one row each, asking its OLVColumns for each cell's text and image when it draws.
// It also gives the selection, colour, cell-click, cell-format and cell-edit members its callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode
        {
            None,
            SingleClick,
            DoubleClick
        }

        /// <summary>The models given to SetObjects (for a tree, the roots).</summary>
        protected ArrayList objects = new ArrayList();

        bool _initializing;
        bool _resizingColumns;
        int _hotIndex = -1;
        Control _cellEditor;

        public ObjectListView()
        {
            View = View.Details;
            OwnerDraw = true;
            DoubleBuffered = true;
            AllColumns = new List<OLVColumn>();
            OverlayText = new TextOverlay();
            RowHeight = -1;
        }

        public List<OLVColumn> AllColumns { get; set; }

        public CellEditActivateMode CellEditActivation { get; set; }

        public bool CellEditUseWholeCell { get; set; }

        public string EmptyListMsg { get; set; }

        public string GroupWithItemCountFormat { get; set; }

        public string GroupWithItemCountSingularFormat { get; set; }

        public Color SelectedBackColor { get; set; }

        public Color SelectedForeColor { get; set; }

        public Color UnfocusedSelectedBackColor { get; set; }

        public Color UnfocusedSelectedForeColor { get; set; }

        public bool UseAlternatingBackColors { get; set; }

        public Color AlternateRowBackColor { get; set; }

        public bool UseHotItem { get; set; }

        public HotItemStyle HotItemStyle { get; set; }

        public TextOverlay OverlayText { get; set; }

        /// <summary>Kept; the row height follows the font and SmallImageList.</summary>
        public int RowHeight { get; set; }

        /// <summary>When true, FormatCell is raised for every cell as it is drawn.</summary>
        public bool UseCellFormatEvents { get; set; }

        /// <summary>Kept only: rows are always real items here, so the base list never runs virtual.</summary>
        public new bool VirtualMode { get; set; }

        public event CellEditEventHandler CellEditStarting;

        public event EventHandler<FormatCellEventArgs> FormatCell;

        public event EventHandler<CellClickEventArgs> CellClick;

        #region Objects and selection

        public IEnumerable Objects
        {
            get { return new ArrayList(objects); }
            set { SetObjects(value); }
        }

        public virtual void SetObjects(IEnumerable collection)
        {
            FinishCellEdit();
            objects = new ArrayList();
            if (collection != null)
            {
                foreach (object model in collection)
                {
                    objects.Add(model);
                }
            }
            BuildList();
        }

        public virtual void AddObjects(ICollection models)
        {
            if (models == null)
            {
                return;
            }
            objects.AddRange(models);
            BuildList();
        }

        public virtual void ClearObjects()
        {
            SetObjects(null);
        }

        public OLVListItem SelectedItem
        {
            get { return SelectedIndices.Count > 0 ? Items[SelectedIndices[0]] as OLVListItem : null; }
        }

        public object SelectedObject
        {
            get
            {
                OLVListItem item = SelectedItem;
                return item == null ? null : item.RowObject;
            }
            set
            {
                OLVListItem item = ModelToItem(value);
                SelectedIndex = item == null ? -1 : item.Index;
            }
        }

        /// <summary>Index of the first selected row, -1 when none. Setting an index out of range does nothing; -1 clears.</summary>
        public int SelectedIndex
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
            set
            {
                if (value < 0)
                {
                    SelectedIndices.Clear();
                    return;
                }
                if (value >= Items.Count)
                {
                    return;
                }
                foreach (int index in new ArrayList(SelectedIndices))
                {
                    if (index != value)
                    {
                        Items[index].Selected = false;
                    }
                }
                Items[value].Selected = true;
                Items[value].Focused = true;
                Items[value].EnsureVisible();
            }
        }

        OLVListItem ModelToItem(object model)
        {
            if (model == null)
            {
                return null;
            }
            foreach (ListViewItem item in Items)
            {
                if (Equals((item as OLVListItem).RowObject, model))
                {
                    return item as OLVListItem;
                }
            }
            return null;
        }

        /// <summary>The models shown as rows, in order.</summary>
        protected virtual IList GetRowModels()
        {
            return objects;
        }

        /// <summary>Recreates the rows from the models, keeping the selected model selected.</summary>
        protected void BuildList()
        {
            FinishCellEdit();
            object selected = SelectedObject;
            BeginUpdate();
            try
            {
                Items.Clear();
                _hotIndex = -1;
                var items = new List<ListViewItem>();
                foreach (object model in GetRowModels())
                {
                    var subItems = new ListViewItem.ListViewSubItem[Math.Max(1, Columns.Count)];
                    for (int i = 0; i < subItems.Length; i++)
                    {
                        subItems[i] = new OLVListSubItem("");
                    }
                    var item = new OLVListItem(model, subItems);
                    item.UseItemStyleForSubItems = false;
                    FillItem(item);
                    items.Add(item);
                }
                Items.AddRange(items.ToArray());
                if (selected != null)
                {
                    OLVListItem item = ModelToItem(selected);
                    if (item != null)
                    {
                        item.Selected = true;
                        item.Focused = true;
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
            ResizeFreeSpaceFillingColumns();
        }

        void FillItem(OLVListItem item)
        {
            for (int i = 0; i < Columns.Count && i < item.SubItems.Count; i++)
            {
                var column = Columns[i] as OLVColumn;
                item.SubItems[i].Text = column == null ? "" : column.GetStringValue(item.RowObject);
            }
        }

        #endregion

        #region Drawing

        /// <summary>Where the image and text of a row's first cell start (trees indent their children).</summary>
        protected virtual int GetFirstCellOffset(object model)
        {
            return 2;
        }

        /// <summary>Draws a tree's expand/collapse mark; a plain list has none.</summary>
        protected virtual void DrawExpander(Graphics g, Rectangle cell, object model, Color color)
        {
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = false;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            var item = e.Item as OLVListItem;
            var column = e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex] as OLVColumn : null;
            if (item == null)
            {
                e.DrawDefault = true;
                return;
            }
            object model = item.RowObject;

            // The cell as the callers' FormatCell sees it, with its current values.
            var cell = new OLVListSubItem(column == null ? "" : column.GetStringValue(model));
            cell.ForeColor = ForeColor;
            cell.BackColor = (UseAlternatingBackColors && item.Index % 2 == 1) ? AlternateRowBackColor : BackColor;
            if (UseCellFormatEvents && FormatCell != null)
            {
                FormatCell(this, new FormatCellEventArgs { Column = column, Model = model, SubItem = cell });
            }

            Color back = cell.BackColor;
            Color fore = cell.ForeColor;
            if (item.Selected && (FullRowSelect || e.ColumnIndex == 0))
            {
                if (Focused || ContainsFocus)
                {
                    back = SelectedBackColor.IsEmpty ? SystemColors.Highlight : SelectedBackColor;
                    fore = SelectedForeColor.IsEmpty ? SystemColors.HighlightText : SelectedForeColor;
                }
                else
                {
                    back = !UnfocusedSelectedBackColor.IsEmpty ? UnfocusedSelectedBackColor : SelectedBackColor.IsEmpty ? SystemColors.Highlight : SelectedBackColor;
                    fore = !UnfocusedSelectedForeColor.IsEmpty ? UnfocusedSelectedForeColor : SelectedForeColor.IsEmpty ? SystemColors.HighlightText : SelectedForeColor;
                }
            }
            else if (UseHotItem && HotItemStyle != null && item.Index == _hotIndex)
            {
                if (!HotItemStyle.BackColor.IsEmpty) back = HotItemStyle.BackColor;
                if (!HotItemStyle.ForeColor.IsEmpty) fore = HotItemStyle.ForeColor;
            }

            Rectangle r = e.Bounds;
            using (var brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, r);
            }

            int x = r.X + 2;
            if (e.ColumnIndex == 0)
            {
                DrawExpander(e.Graphics, r, model, fore);
                x = r.X + GetFirstCellOffset(model);
            }

            Image image = column == null ? null : column.GetImage(model, SmallImageList);
            if (image != null)
            {
                int h = Math.Min(image.Height, r.Height - 2);
                int w = image.Height == 0 ? 0 : image.Width * h / image.Height;
                e.Graphics.DrawImage(image, new Rectangle(x, r.Y + (r.Height - h) / 2, w, h));
                x += w + 2;
            }

            var textRect = new Rectangle(x, r.Y, Math.Max(0, r.Right - x - 2), r.Height);
            TextRenderer.DrawText(e.Graphics, cell.Text, Font, textRect, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            if (GridLines)
            {
                using (var pen = new Pen(Color.FromArgb(220, 220, 220)))
                {
                    e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                    e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!UseHotItem)
            {
                return;
            }
            ListViewItem item = GetItemAt(e.X, e.Y);
            SetHotIndex(item == null ? -1 : item.Index);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHotIndex(-1);
        }

        void SetHotIndex(int index)
        {
            if (index == _hotIndex)
            {
                return;
            }
            int old = _hotIndex;
            _hotIndex = index;
            if (old >= 0 && old < Items.Count) Invalidate(Items[old].Bounds);
            if (index >= 0 && index < Items.Count) Invalidate(Items[index].Bounds);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion

        #region Columns

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeFreeSpaceFillingColumns();
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            ResizeFreeSpaceFillingColumns();
        }

        /// <summary>Gives the columns marked FillsFreeSpace the width the others leave.</summary>
        protected void ResizeFreeSpaceFillingColumns()
        {
            if (_initializing || _resizingColumns || View != View.Details)
            {
                return;
            }
            var fillers = new List<OLVColumn>();
            int used = 0;
            foreach (ColumnHeader header in Columns)
            {
                var column = header as OLVColumn;
                if (column != null && column.FillsFreeSpace)
                {
                    fillers.Add(column);
                }
                else
                {
                    used += header.Width;
                }
            }
            if (fillers.Count == 0)
            {
                return;
            }
            int width = ClientSize.Width - 4;
            if (Items.Count > 0 && Items[Items.Count - 1].Bounds.Bottom > ClientSize.Height)
            {
                width -= SystemInformation.VerticalScrollBarWidth;
            }
            int each = Math.Max(30, (width - used) / fillers.Count);
            _resizingColumns = true;
            try
            {
                foreach (OLVColumn column in fillers)
                {
                    if (column.Width != each)
                    {
                        column.Width = each;
                    }
                }
            }
            finally
            {
                _resizingColumns = false;
            }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            ResizeFreeSpaceFillingColumns();
        }

        #endregion

        #region Clicks and cell editing

        /// <summary>Handles a click on the first cell's margin (a tree's expander); true when handled.</summary>
        protected virtual bool HandleExpanderClick(OLVListItem item, int x)
        {
            return false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_cellEditor != null)
            {
                FinishCellEdit();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int columnIndex;
            OLVListItem item = HitCell(e.X, e.Y, out columnIndex);
            if (item == null)
            {
                return;
            }
            if (columnIndex == 0 && HandleExpanderClick(item, e.X))
            {
                return;
            }
            OLVColumn column = columnIndex >= 0 && columnIndex < Columns.Count ? Columns[columnIndex] as OLVColumn : null;
            if (CellClick != null)
            {
                CellClick(this, new CellClickEventArgs { Column = column, Model = item.RowObject });
            }
            if (CellEditActivation == CellEditActivateMode.SingleClick)
            {
                StartCellEdit(item, columnIndex);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && CellEditActivation == CellEditActivateMode.DoubleClick)
            {
                int columnIndex;
                OLVListItem item = HitCell(e.X, e.Y, out columnIndex);
                if (item != null)
                {
                    StartCellEdit(item, columnIndex);
                }
            }
        }

        OLVListItem HitCell(int x, int y, out int columnIndex)
        {
            columnIndex = -1;
            ListViewHitTestInfo hit = HitTest(x, y);
            var item = hit.Item as OLVListItem;
            if (item == null)
            {
                return null;
            }
            columnIndex = hit.SubItem == null ? 0 : item.SubItems.IndexOf(hit.SubItem);
            return item;
        }

        /// <summary>Asks CellEditStarting for an editor of the cell and places it over the cell.</summary>
        public void StartCellEdit(OLVListItem item, int columnIndex)
        {
            FinishCellEdit();
            var column = columnIndex >= 0 && columnIndex < Columns.Count ? Columns[columnIndex] as OLVColumn : null;
            if (item == null || column == null || !column.IsEditable)
            {
                return;
            }
            Rectangle bounds = item.SubItems[columnIndex].Bounds;
            if (columnIndex == 0)
            {
                int offset = GetFirstCellOffset(item.RowObject);
                bounds = new Rectangle(item.Bounds.X + offset, item.Bounds.Y, Math.Max(0, Columns[0].Width - offset), item.Bounds.Height);
            }
            var args = new CellEditEventArgs { Column = column, RowObject = item.RowObject, CellBounds = bounds };
            if (CellEditStarting != null)
            {
                CellEditStarting(this, args);
            }
            if (args.Cancel || args.Control == null)
            {
                return;
            }
            _cellEditor = args.Control;
            Controls.Add(_cellEditor);
            _cellEditor.BringToFront();
            _cellEditor.Leave += OnCellEditorLeave;
            _cellEditor.Focus();
        }

        void OnCellEditorLeave(object sender, EventArgs e)
        {
            if (sender == _cellEditor && IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(FinishCellEdit));
            }
        }

        /// <summary>Removes the editor (its Leave handlers run first) and redraws the rows.</summary>
        public void FinishCellEdit()
        {
            Control editor = _cellEditor;
            if (editor == null)
            {
                return;
            }
            _cellEditor = null;
            if (editor.ContainsFocus)
            {
                Focus();
            }
            editor.Leave -= OnCellEditorLeave;
            editor.Visible = false;
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    Controls.Remove(editor);
                    editor.Dispose();
                }));
            }
            else
            {
                Controls.Remove(editor);
            }
            foreach (ListViewItem item in Items)
            {
                FillItem(item as OLVListItem);
            }
            Invalidate();
        }

        #endregion
    }

    /// <summary>Stand-in for the data-bound fast list: here it lists like ObjectListView.</summary>
    public class FastDataListView : ObjectListView
    {
    }
}
