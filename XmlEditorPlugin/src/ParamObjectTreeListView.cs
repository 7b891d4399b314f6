/*
 * Shows a tree of SeqParam objects in a two-column TreeListView, with a name column and a value
 * column, and lets the user edit values in place using an editor chosen from each parameter's
 * Control string. Init must run after construction, because it loads the icon list and installs
 * the getters that every later handler relies on. Clicks and edit starts are rejected while the
 * parser's sequence is locked or the parameter is read-only. Editors write straight back into
 * SeqParam.Value and set the shared _editing flag, which MouseEnter checks. FormatCell colours
 * rows, and selection changes copy the parameter's description into an optional label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renbevia.XmlParse;
using Renbevia.Option;

namespace XmlEditorPlugin
{
    internal partial class ParamObjectTreeListView : UserControl
    {
        public ParamObjectTreeListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before the tree shows any rows, since ImageGetter and CellClick look up
        /// icons by key in SmallImageList. Keys "0" and "1" match a checkbox Value, so an unedited
        /// checkbox can use its Value directly as the key. Keys "2" and "3" are the red variants
        /// used once a checkbox has been edited.
        /// </summary>
        internal void Init()
        {
            TreeListView.SmallImageList = new ImageList();
            TreeListView.SmallImageList.Images.Add("0", Image.FromFile(Global.GUIHelp.App.ResPath + "/drawable/icon/uncheck.png"));
            TreeListView.SmallImageList.Images.Add("1", Image.FromFile(Global.GUIHelp.App.ResPath + "/drawable/icon/checked.png"));
            TreeListView.SmallImageList.Images.Add("2", Image.FromFile(Global.GUIHelp.App.ResPath + "/drawable/icon/uncheck_red.png"));
            TreeListView.SmallImageList.Images.Add("3", Image.FromFile(Global.GUIHelp.App.ResPath + "/drawable/icon/checked_red.png"));

            SetupColumns();

            // Hands the tree and the names of its Font, ForeColor and BackColor properties to
            // OptionHelper under a view key.
            OptionHelper.Instance.RegisterFontEvent(Page.View, "View: Parameter Tree List", TreeListView, "Font", "ForeColor", "BackColor");
        }

        /// <summary>
        /// Every getter casts the row object to SeqParam and dereferences it, so each model placed
        /// in the tree, roots and children alike, is expected to be a SeqParam.
        /// </summary>
        private void SetupColumns()
        {
            olvColumnName.AspectGetter = delegate(object x) { return (x as SeqParam).Name; };
            // Checkbox rows get empty text, so their value cell shows only the icon from
            // ImageGetter.
            olvColumnValue.AspectGetter = delegate(object x) { return ((x as SeqParam).Control == "CheckBox") ? "" : (x as SeqParam).Value; };
            // Chooses the checkbox icon from Value and Edited. For example, Edited false with
            // Value "1" gives key "1", checked. Edited true with Value "0" gives key "2", red
            // unchecked, and Edited true with any other value gives "3". Rows that are not
            // checkboxes get no image.
            olvColumnValue.ImageGetter = delegate(object x) {
                var p = x as SeqParam;
                if (p.Control == "CheckBox")
                {
                    if (p.Edited == false)
                    {
                        return TreeListView.SmallImageList.Images[p.Value];
                    }
                    if (p.Value == "0")
                    {
                        return TreeListView.SmallImageList.Images["2"];
                    }
                    else
                    {
                        return TreeListView.SmallImageList.Images["3"];
                    }
                }
                return null;
            };
            // A row is expandable only when ChildrenDisplay is non-empty. CellEditStarting uses
            // the same test to refuse editing of such parent rows.
            TreeListView.CanExpandGetter = delegate(object x) { return (x as SeqParam).ChildrenDisplay.Count != 0; };
            TreeListView.ChildrenGetter = delegate(object x) { return (x as SeqParam).ChildrenDisplay; };
        }

        /// <summary>
        /// Toggles a checkbox when its icon is clicked. Other controls are edited through
        /// CellEditStarting instead.
        /// </summary>
        private void TreeListView_CellClick(object sender, BrightIdeasSoftware.CellClickEventArgs e)
        {
            if (SeqParserHelper.Instance.Parser.Sequence.Lock == true)
            {
                return;
            }

            if (e.Column != null && e.Column.Text != olvColumnValue.Text)
            {
                return;
            }

            var p = e.Model as SeqParam;
            if (p == null)
            {
                return;
            }

            if (p.Readonly == true)
            {
                return;
            }

            if (p.Control == "CheckBox")
            {
                // Tests the mouse point and the same point shifted left by one icon width. If the
                // two fall in different subitems, the click lies within the first icon width of
                // the value cell, on the icon. Example: with a 16px icon and the value cell
                // starting at x=200, a click at 210 shifts to 194 in the name column and toggles,
                // while a click at 250 shifts to 234, stays in the value cell and does nothing.
                var screenP = TreeListView.PointToClient(Control.MousePosition);
                var a = TreeListView.HitTest(screenP.X, screenP.Y);
                var b = TreeListView.HitTest(screenP.X - TreeListView.SmallImageList.Images[p.Value].Size.Width, screenP.Y);
                if (a.SubItem != b.SubItem)
                {
                    // "1" becomes "0", and any other value becomes "1". Invalidate repaints so
                    // ImageGetter picks the new icon.
                    p.Value = (p.Value == "1") ? "0" : "1";
                    TreeListView.Invalidate();
                }
            }
        }

        /// <summary>
        /// Supplies the in-place editor for a value cell by setting e.Control, or vetoes the edit
        /// by setting e.Cancel. Edits are refused in this order: locked sequence, non-value column,
        /// non-SeqParam row, parent row, then read-only row, which also shows a toast. Each editor
        /// writes into p.Value and sets _editing to true.
        /// </summary>
        private void TreeListView_CellEditStarting(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            if (SeqParserHelper.Instance.Parser.Sequence.Lock == true)
            {
                e.Cancel = true;
                return;
            }
            if (e.Column == null || e.Column.Text != olvColumnValue.Text)
            {
                e.Cancel = true;
                return;
            }
            SeqParam p;
            p = e.RowObject as SeqParam;
            if (p == null)
            {
                e.Cancel = true;
                return;
            }

            if (p.ChildrenDisplay.Count != 0)
            {
                e.Cancel = true;
                return;
            }

            if (p.Readonly == true)
            {
                Global.GUIHelp.Toast.MakeText(Global.GUIHelp.LanguageHelp.GetString("ReadOnly"));
                e.Cancel = true;
                return;
            }

            switch (p.Control)
            {
                // Choices come from the comma-separated "Elements" attribute with empty entries
                // dropped, so "A,,B" yields A and B. Without that attribute no editor is offered.
                // The value is written on every selection change, and _editing is cleared only
                // when the box loses focus.
                case "ComboBox":
                    {
                        if (p.Attribute.ContainsKey("Elements") == false)
                        {
                            e.Cancel = true;
                            return;
                        }

                        var comboBox = new ComboBox();
                        comboBox.Bounds = e.CellBounds;
                        comboBox.FlatStyle = FlatStyle.Popup;
                        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                        comboBox.Items.AddRange(p.Attribute["Elements"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                        comboBox.Text = p.Value;
                        comboBox.SelectedIndexChanged += delegate{ p.Value = comboBox.Text; };
                        comboBox.Leave += delegate { _editing = false; };
                        e.Control = comboBox;
                        _editing = true;
                    }
                    break;
                case "CheckBox":
                    {
                        // Checkboxes never open an editor, because CellClick toggles them
                        // directly.
                        e.Cancel = true;
                    }
                    break;
                // Lays a panel over the right end of the cell, holding a clear button, a 2px gap,
                // then a 30px "..." browse button. Example: a cell spanning x 100 to 300 with
                // height 21 gives height 20, a panel at x=248 that is 52 wide, a 20x20 clear
                // button at (0,0), and the browse button at x=22.
                case "FileDialog":
                    {
                        var width = 30;
                        var height = e.CellBounds.Height - 1;

                        var detailPanel = new Panel();
                        detailPanel.BackColor = SystemColors.Control;
                        detailPanel.Bounds = new Rectangle(e.CellBounds.Right - (width + height + 2), e.CellBounds.Y, width + height + 2, e.CellBounds.Height);
                        e.Control = detailPanel;

                        var btn = new Button();
                        detailPanel.Controls.Add(btn);
                        btn.Size = new Size(width, e.CellBounds.Height);
                        btn.Location = new Point(height + 2, 0);
                        btn.Text = "...";
                        btn.Click += delegate
                        {
                            OpenFileDialog dlg = new OpenFileDialog();
                            dlg.Multiselect = false;
                            if (p.Attribute.ContainsKey("Filter") == true)
                            {
                                dlg.Filter = p.Attribute["Filter"];
                            }
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                p.Value = dlg.FileName;
                                // When the chosen path starts with the application base directory,
                                // compared case-insensitively, that prefix is replaced with ".\".
                                // Example: with base C:\App\, the path C:\App\data\a.txt becomes
                                // .\data\a.txt. Paths elsewhere are kept absolute.
                                int index = p.Value.IndexOf(AppDomain.CurrentDomain.BaseDirectory, StringComparison.OrdinalIgnoreCase);
                                if (index == 0)
                                {
                                    p.Value = p.Value.Remove(0, AppDomain.CurrentDomain.BaseDirectory.Length);
                                    p.Value = ".\\" + p.Value;
                                }
                            }
                        };

                        var btnClear = new Button();
                        btnClear.FlatStyle = FlatStyle.Flat;
                        btnClear.FlatAppearance.BorderSize = 0;
                        btnClear.Font = new Font("Webdings", 5);
                        btnClear.ForeColor = Color.FromArgb(80);
                        btnClear.Text = "r";
                        detailPanel.Controls.Add(btnClear);
                        btnClear.Size = new Size(height, height);
                        btnClear.Location = new Point(0, (e.CellBounds.Height - height) / 2);
                        btnClear.Click += delegate
                        {
                            // Clearing sets the value to an empty string rather than removing the
                            // parameter.
                            p.Value = "";
                        };

                        _editing = true;
                    }
                    break;
                // Same layout and relative-path rule as FileDialog, but it uses a save dialog,
                // which has no multiselect setting.
                case "SaveFileDialog":
                    {
                        var width = 30;
                        var height = e.CellBounds.Height - 1;

                        var detailPanel = new Panel();
                        detailPanel.BackColor = SystemColors.Control;
                        detailPanel.Bounds = new Rectangle(e.CellBounds.Right - (width + height + 2), e.CellBounds.Y, width + height + 2, e.CellBounds.Height);
                        e.Control = detailPanel;

                        var btn = new Button();
                        detailPanel.Controls.Add(btn);
                        btn.Size = new Size(width, e.CellBounds.Height);
                        btn.Location = new Point(height + 2, 0);
                        btn.Text = "...";
                        btn.Click += delegate
                        {
                            SaveFileDialog dlg = new SaveFileDialog();
                            if (p.Attribute.ContainsKey("Filter") == true)
                            {
                                dlg.Filter = p.Attribute["Filter"];
                            }
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                p.Value = dlg.FileName;
                                int index = p.Value.IndexOf(AppDomain.CurrentDomain.BaseDirectory, StringComparison.OrdinalIgnoreCase);
                                if (index == 0)
                                {
                                    p.Value = p.Value.Remove(0, AppDomain.CurrentDomain.BaseDirectory.Length);
                                    p.Value = ".\\" + p.Value;
                                }
                            }
                        };

                        var btnClear = new Button();
                        btnClear.FlatStyle = FlatStyle.Flat;
                        btnClear.FlatAppearance.BorderSize = 0;
                        btnClear.Font = new Font("Webdings", 5);
                        btnClear.ForeColor = Color.FromArgb(80);
                        btnClear.Text = "r";
                        detailPanel.Controls.Add(btnClear);
                        btnClear.Size = new Size(height, height);
                        btnClear.Location = new Point(0, (e.CellBounds.Height - height) / 2);
                        btnClear.Click += delegate
                        {
                            p.Value = "";
                        };

                        _editing = true;
                    }
                    break;
                // Same layout and relative-path rule again, using a folder browser, which takes no
                // filter.
                case "FolderDialog":
                    {
                        var width = 30;
                        var height = e.CellBounds.Height - 1;

                        var detailPanel = new Panel();
                        detailPanel.BackColor = SystemColors.Control;
                        detailPanel.Bounds = new Rectangle(e.CellBounds.Right - (width + height + 2), e.CellBounds.Y, width + height + 2, e.CellBounds.Height);
                        e.Control = detailPanel;

                        var btn = new Button();
                        detailPanel.Controls.Add(btn);
                        btn.Size = new Size(width, e.CellBounds.Height);
                        btn.Location = new Point(height + 2, 0);
                        btn.Text = "...";
                        btn.Click += delegate
                        {
                            FolderBrowserDialog dlg = new FolderBrowserDialog();
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                p.Value = dlg.SelectedPath;
                                int index = p.Value.IndexOf(AppDomain.CurrentDomain.BaseDirectory, StringComparison.OrdinalIgnoreCase);
                                if (index == 0)
                                {
                                    p.Value = p.Value.Remove(0, AppDomain.CurrentDomain.BaseDirectory.Length);
                                    p.Value = ".\\" + p.Value;
                                }
                            }
                        };

                        var btnClear = new Button();
                        btnClear.FlatStyle = FlatStyle.Flat;
                        btnClear.FlatAppearance.BorderSize = 0;
                        btnClear.Font = new Font("Webdings", 5);
                        btnClear.ForeColor = Color.FromArgb(80);
                        btnClear.Text = "r";
                        detailPanel.Controls.Add(btnClear);
                        btnClear.Size = new Size(height, height);
                        btnClear.Location = new Point(0, (e.CellBounds.Height - height) / 2);
                        btnClear.Click += delegate
                        {
                            p.Value = "";
                        };

                        _editing = true;
                    }
                    break;
                default:
                    // A parameter named GroupCount under a parent whose Control is "Group" gets a
                    // fixed 1 to 9 drop-down instead of a text box.
                    if (p.Parent != null && p.Name == "GroupCount" && p.Parent.Control == "Group")
                    {
                        var comboBox = new ComboBox();
                        comboBox.Bounds = e.CellBounds;
                        comboBox.FlatStyle = FlatStyle.Popup;
                        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                        comboBox.Items.AddRange(new object[]{ "1", "2", "3", "4", "5", "6", "7", "8", "9" });
                        // Trimmed so a value padded with spaces still matches one of the items.
                        comboBox.Text = p.Value.Trim();
                        // Returning focus to the tree makes the combo box lose focus, which fires
                        // Leave and commits the choice as soon as the drop-down closes.
                        comboBox.DropDownClosed += delegate
                        {
                            TreeListView.Focus();
                        };
                        comboBox.Leave += delegate
                        {
                            // After writing the count, the parent is collapsed, its branch marked
                            // as not yet having children, and then re-expanded. This makes the
                            // tree fetch the children again through ChildrenGetter instead of
                            // reusing the cached list. _editing is cleared only when the parent's
                            // branch is found.
                            p.Value = comboBox.Text;
                            var branch = TreeListView.TreeModel.GetBranch(p.Parent);
                            if (branch != null)
                            {
                                TreeListView.Collapse(p.Parent);
                                branch.alreadyHasChildren = false;
                                TreeListView.Expand(p.Parent);
                                _editing = false;
                            }
                        };
                        e.Control = comboBox;
                        _editing = true;
                    }
                    else
                    {
                        // The text box commits only on Leave, so whatever text is present when
                        // focus moves away is stored unchanged.
                        var textBox = new TextBox();
                        textBox.Bounds = e.CellBounds;
                        textBox.Text = p.Value;
                        textBox.Leave += delegate { p.Value = textBox.Text; _editing = false; };
                        e.Control = textBox;
                        _editing = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Double-clicking a row flips its expanded state, the same as clicking its expander.
        /// </summary>
        private void TreeListView_DoubleClick(object sender, EventArgs e)
        {
            var item = TreeListView.SelectedItem;
            if (item != null && item.RowObject != null)
            {
                if (TreeListView.IsExpanded(item.RowObject) == true)
                {
                    TreeListView.Collapse(item.RowObject);
                }
                else
                {
                    TreeListView.Expand(item.RowObject);
                }
            }
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected. The label is optional and is assigned
        /// through the DescriptionLabel property.
        /// </summary>
        private void TreeListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_descriptionLabel != null && TreeListView.SelectedIndex != -1)
            { 
                _descriptionLabel.Text = (TreeListView.SelectedItem.RowObject as SeqParam).Description;
            }
        }

        /// <summary>
        /// Read-only rows are greyed in every column except the value column. The Edited check runs
        /// afterwards, so an edited row shows red in all columns, even when it is read-only.
        /// </summary>
        private void TreeListView_FormatCell(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }

            var p = e.Model as SeqParam;
            if (p == null)
            {
                return;
            }

            if (e.Column.Text != olvColumnValue.Text && p.Readonly)
            {
                e.SubItem.ForeColor = Color.Gray;
            }

            if (p.Edited == true)
            {
                e.SubItem.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Focuses the tree when the pointer enters it, but not while an editor is open. Taking
        /// focus then would fire the editor's Leave and commit or close it early.
        /// </summary>
        private void TreeListView_MouseEnter(object sender, EventArgs e)
        {
            if (!_editing)
            {
                TreeListView.Focus();
            }
        }
    }
}
