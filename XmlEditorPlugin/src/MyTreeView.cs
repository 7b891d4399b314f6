/*
 * Shows a sequence of folders and actions as a checkable, owner-drawn tree and keeps the tree and
 * that model in step. LoadSeq builds the tree recursively, linking each tree node and model node
 * through their Tag properties. Context menu items, the F2/F3/F4 app events and clicks on a
 * selected label then add, delete, rename or rekey nodes: SeqModelHelper changes the model, the
 * tree is changed to match, and SeqChanged is raised. The _lock flag, read from the sequence at
 * load time, blocks menus, edits and label clicks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Renbevia.XmlParse;
using Global.GUIHelp;
using System.Drawing;

namespace XmlEditorPlugin
{
    class MyTreeView: TriStateDragTreeView
    {
        const int WM_LBUTTONDOWN = 0x201;
        const int WM_LBUTTONDBLCLK = 0x203;

        /// <summary>
        /// Set in BeforeLabelEdit once an edit is allowed and cleared in AfterLabelEdit; while it
        /// is set, OnDrawNode skips the selected node and OnMouseEnter leaves focus where it is.
        /// </summary>
        private bool _labelEditing;

        /// <summary>
        /// One dialog instance is reused for every added action; its Init runs once, inside this
        /// control's Init.
        /// </summary>
        AddAction _frmAddAction = new AddAction();

        /// <summary>
        /// True means the next committed label sets the node's Name; the change_key menu item sets
        /// it to false so the commit sets the action's Key instead, and every commit or cancel sets
        /// it back to true.
        /// </summary>
        bool _rename = true;

        /// <summary>
        /// Set only inside LoadSeq, so that checkbox changes made while building the tree are not
        /// written back to the model.
        /// </summary>
        bool _loading;

        public MyTreeView() : base()
        {
            // Text-only owner drawing routes each node's label through OnDrawNode, while the
            // control still draws lines, icons and checkboxes.
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                // Returning here leaves DrawDefault false, so nothing is painted over the label
                // edit box.
                if (_labelEditing) return;
                e.Graphics.FillRectangle(Brushes.Blue, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
                e.Graphics.DrawString(e.Node.Text, e.Node.TreeView.Font, Brushes.White, e.Bounds.Left, e.Bounds.Top);
                e.DrawDefault = false;
            }
            else if (e.Node.Tag != null && (e.Node.Tag as SeqNode).Edited)
            {
                // Edited nodes get their text area cleared to the control's BackColor and their
                // text drawn in red.
                using(var brush = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(brush, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
                e.Graphics.DrawString(e.Node.Text, e.Node.TreeView.Font, Brushes.Red, e.Bounds.Left, e.Bounds.Top);
                e.DrawDefault = false;
            }
            else e.DrawDefault = true;
        }

        internal override void Init()
        {
            base.Init();
            LabelEdit = true;
            ImageList = new ImageList();
            // The order of these four Add calls sets the indexes used elsewhere: 0 Unlock, 1 Lock,
            // 2 Folder, 3 Action; adding or reordering icons shifts those numbers.
            ImageList.Images.Add("Unlock", Func.ResizeImage(Image.FromFile(App.ResPath + "/drawable/icon/unlock32.png"), 20, 20));
            ImageList.Images.Add("Lock", Func.ResizeImage(Image.FromFile(App.ResPath + "/drawable/icon/lock32.png"), 20, 20));
            ImageList.Images.Add("Folder", Func.ResizeImage(Image.FromFile(App.ResPath + "/drawable/icon/folder32.png"), 20, 20));
            ImageList.Images.Add("Action", Func.ResizeImage(Image.FromFile(App.ResPath + "/drawable/icon/item32.png"), 20, 20));
            AfterLabelEdit += MyTreeView_AfterLabelEdit;
            BeforeLabelEdit += MyTreeView_BeforeLabelEdit;
            MouseClick += MyTreeView_MouseClick;
            _frmAddAction.Init();
            // F2 renames, F3 adds an action and F4 deletes; all three route to the same handler.
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.F2, OnKeyDown);
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.F3, OnKeyDown);
            App.Instance.AppEvent[(int)EventChannel.App].RegistEvent(EventId.F4, OnKeyDown);
        }

        void OnKeyDown(object sender, AppEventArgs e)
        {
            // Keys act only while the tree has focus and the sequence is unlocked.
            if (!Focused || SeqParserHelper.Instance.Parser.Sequence.Lock) return;
            switch ((EventId)e.Id)
            {
                case EventId.F2:
                    if(SelectedNode != null)
                    {
                        // The label is reduced to the bare Name before editing so the "  *key*"
                        // suffix is not typed into the name; AfterLabelEdit rebuilds the full text
                        // for actions.
                        SelectedNode.Text = (SelectedNode.Tag as SeqNode).Name;
                        SelectedNode.BeginEdit();
                    }
                    break;
                case EventId.F3:
                    if (SelectedNode != null)
                        AddAction(SelectedNode);
                    break;
                case EventId.F4:
                    if (SelectedNode != null)
                        DeleteNode(SelectedNode);
                    break;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Hovering gives the tree focus, which lets the F-key handler's Focused check pass;
            // during a label edit, focus stays with the edit box.
            if(!_labelEditing) Focus();
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (_loading) return;
            // SeqChanged fires only when the check state really differs from the model's Enabled
            // value.
            if ((e.Node.Tag as SeqNode).Enabled != e.Node.Checked)
            {
                (e.Node.Tag as SeqNode).Enabled = e.Node.Checked;
                if (SeqChanged != null)
                    SeqChanged();
            }
        }

        internal void LoadSeq(SeqParserV1 seqParserV1)
        {
            Nodes.Clear();
            BeginUpdate();
            _loading = true;
            _lock = seqParserV1.Sequence.Lock;
            // The recursive overload always adds exactly one top-level node for the sequence, so
            // Nodes[0] below exists.
            AddAction(seqParserV1.Sequence, Nodes);
            if(_lock)
            {
                // Index 1 is the Lock icon; a locked root also gets "(Locked)" appended to its
                // text.
                Nodes[0].ImageIndex = 1;
                Nodes[0].SelectedImageIndex = 1;
                Nodes[0].Text += "(Locked)";
            }
            else
            {
                Nodes[0].ImageIndex = 0;
                Nodes[0].SelectedImageIndex = 0;
            }
            ExpandAll();
            
            // _loading is cleared only after this refresh, so check events it triggers are ignored
            // as well.
            RefreshStateImage();
            _loading = false;
            EndUpdate();
        }

        void MyTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            if (_lock) return;
            // Only a single right click builds a menu; left clicks and double clicks do nothing
            // here.
            if(e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                TreeNode node = GetNodeAt(e.X, e.Y);
                if (node == null) return;
                // A new menu is built on every right click and replaces the node's previous one.
                ContextMenuStrip mPopupMenu = new ContextMenuStrip();
                if (node.Tag is SeqFolder)
                {
                    mPopupMenu.Items.Add(new ToolStripMenuItem(LanguageHelp.GetString("add_folder"), Image.FromFile(App.ResPath + "/drawable/icon/folder32.png")));
                    mPopupMenu.Items.Add(new ToolStripMenuItem(LanguageHelp.GetString("add_action"), Image.FromFile(App.ResPath + "/drawable/icon/item32.png")));
                    // The root folder is recognised by its text "Root" and gets no delete item.
                    if (node.Text != "Root")
                        mPopupMenu.Items.Add(new ToolStripMenuItem(LanguageHelp.GetString("delete"), Image.FromFile(App.ResPath + "/drawable/icon/delete32.png")));
                }
                else
                {
                    mPopupMenu.Items.Add(new ToolStripMenuItem(LanguageHelp.GetString("add_folder"), Image.FromFile(App.ResPath + "/drawable/icon/folder32.png")));
                    mPopupMenu.Items.Add(new ToolStripMenuItem(LanguageHelp.GetString("add_action"), Image.FromFile(App.ResPath + "/drawable/icon/item32.png")));
                    mPopupMenu.Items.Add(new ToolStripMenuItem(LanguageHelp.GetString("delete"), Image.FromFile(App.ResPath + "/drawable/icon/delete32.png")));
                    // Only actions offer change_key, because the handler below casts the node's
                    // Tag to SeqAction.
                    mPopupMenu.Items.Add(new ToolStripMenuItem(LanguageHelp.GetString("change_key")));
                }
                node.ContextMenuStrip = mPopupMenu;
                mPopupMenu.ItemClicked += (oo, ee) =>
                    {
                        // Closed first: under Mono a menu stays open over a dialog shown from here.
                        mPopupMenu.Close();
                        // Items are matched by comparing their text with the same localized
                        // strings, so the menu captions and these comparisons must stay identical.
                        string txt = ee.ClickedItem.Text;
                        if (txt == LanguageHelp.GetString("add_folder"))
                            AddFolder(node);
                        else if (txt == LanguageHelp.GetString("add_action"))
                            AddAction(node);
                        else if (txt == LanguageHelp.GetString("delete"))
                            DeleteNode(node);
                        else if(txt == LanguageHelp.GetString("change_key"))
                        {
                            _rename = false;
                            // The label shows the current key for editing; because _rename is
                            // false, the commit in AfterLabelEdit writes the new text to Key.
                            node.Text = (node.Tag as SeqAction).Key;
                            node.BeginEdit();
                        }
                    };
            }
        }

        private void DeleteNode(TreeNode node)
        {
            // The root is protected by its text, and the model is changed before the tree node is
            // removed.
            if (node.Text == "Root") return;
            SeqModelHelper.Remove(node.Tag as SeqNode);
            node.Parent.Nodes.Remove(node);
            if (SeqChanged != null)
                SeqChanged();
        }

        private void AddFolder(TreeNode node)
        {
            TreeNode n = new TreeNode();
            // The new folder starts as "New Folder", and a label edit is opened right away so the
            // user can rename it.
            SeqFolder folder = SeqModelHelper.CreateSeqFolder("New Folder");
            n.Tag = folder;
            n.Text = folder.Name;
            n.Checked = folder.Enabled;
            n.ImageIndex = 2;
            n.SelectedImageIndex = 2;
            // When the target is a folder, the new item becomes its first child; otherwise it goes
            // right after the target among its siblings.
            if(node.Tag is SeqFolder)
            {
                SeqModelHelper.AddInto(folder, node.Tag as SeqFolder);
                if(node.Nodes.Count == 0)
                    node.Nodes.Add(n);
                else
                    node.Nodes.Insert(0, n);
            }
            else
            {
                SeqModelHelper.InsertAfter(folder, node.Tag as SeqNode);
                // Example: with the target at index 2 of five siblings, the new node is inserted
                // at 3; with the target at index 4, the last one, it is appended.
                int p = node.Parent.Nodes.IndexOf(node);
                if (p == node.Parent.Nodes.Count - 1)
                    node.Parent.Nodes.Add(n);
                else
                    node.Parent.Nodes.Insert(p + 1, n);
            }
            // Selection and editing begin only after the node is attached, since BeginEdit needs a
            // node that is in the tree.
            RefreshStateImage();
            SelectedNode = n;
            n.BeginEdit();
            if (SeqChanged != null)
                SeqChanged();
        }

        private void AddAction(TreeNode node)
        {
            // Modal: on any result other than OK, neither the model nor the tree changes.
            if (_frmAddAction.ShowDialog(this) == DialogResult.OK)
            {
                TreeNode n = new TreeNode();
                SeqAction action = _frmAddAction.Action;
                n.Tag = action;
                // Back-link from model to tree node, as LoadSeq sets for loaded nodes.
                action.Tag = n;
                n.Checked = action.Enabled;
                n.ImageIndex = 3;
                n.SelectedImageIndex = 3;
                if (node.Tag is SeqFolder)
                {
                    SeqModelHelper.AddInto(action, node.Tag as SeqFolder);
                    if (node.Nodes.Count == 0)
                        node.Nodes.Add(n);
                    else
                        node.Nodes.Insert(0, n);
                    // In this branch the text is the name alone; the sibling branch below adds the
                    // key suffix when a key exists.
                    n.Text = action.Name;
                }
                else
                {
                    SeqModelHelper.InsertAfter(action, node.Tag as SeqNode);
                    int p = node.Parent.Nodes.IndexOf(node);
                    if (p == node.Parent.Nodes.Count - 1)
                        node.Parent.Nodes.Add(n);
                    else
                        node.Parent.Nodes.Insert(p + 1, n);
                    //更新ui
                    if(string.IsNullOrEmpty(action.Key))
                        n.Text = action.Name;
                    else
                        n.Text = string.Format("{0}  *{1}*", action.Name, action.Key);
                }
                RefreshStateImage();
                SelectedNode = n;
                if (SeqChanged != null)
                    SeqChanged();
            }
        }

        void MyTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (_lock)
            {
                e.CancelEdit = true;
                return;
            }
            // The root node's label can never be edited.
            if (e.Node == Nodes[0])
            {
                e.CancelEdit = true;
                return;
            }
            _labelEditing = true;
        }

        void MyTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            _labelEditing = false;
            // A null label means no new text was committed; only _rename is reset.
            if(e.Label != null)
            {
                if (_rename)
                {
                    // An empty or blank name is refused with a toast, and the label reverts.
                    if(e.Label.Trim() == "")
                    {
                        Toast.MakeText(LanguageHelp.GetString("invalid_auto_rollback"));
                        e.CancelEdit = true;
                        return;
                    }
                    // Only action names are checked against SeqAction.Names; folders may share
                    // names.
                    if (e.Node.Tag is SeqAction && SeqAction.Names.Contains(e.Label))
                    {
                        Toast.MakeText(LanguageHelp.GetString("exist_action"));
                        e.CancelEdit = true;
                        return;
                    }
                    (e.Node.Tag as SeqNode).Name = e.Label;
                    if(SeqChanged != null)
                        SeqChanged();
                }
                else
                {
                    (e.Node.Tag as SeqAction).Key = e.Label.Trim();
                    _rename = true;
                    if (SeqChanged != null)
                        SeqChanged();
                }
            }
            else _rename = true;
            // For actions, the displayed text is rebuilt from the model and the edit is cancelled
            // so the typed label doesn't replace it. Example: Name "Open" with Key "F5" shows as
            // "Open  *F5*".
            if(e.Node.Tag is SeqAction)
            {
                string name = (e.Node.Tag as SeqAction).Name;
                string key = (e.Node.Tag as SeqAction).Key;
                if (string.IsNullOrEmpty(key))
                    e.Node.Text = name;
                else
                    e.Node.Text = string.Format("{0}  *{1}*", name, key);
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Recursive builder used by LoadSeq: the node is attached to its parent collection before
        /// its children are added beneath it.
        /// </summary>
        private void AddAction(SeqNode seq, TreeNodeCollection parent)
        {
            TreeNode t = new TreeNode();
            t.Checked = seq.Enabled;
            t.Tag = seq;
            seq.Tag = t;
            parent.Add(t);
            if(seq is SeqFolder)
            {
                t.ImageIndex = 2;
                t.SelectedImageIndex = 2;
                t.Text = seq.Name;
                foreach (var node in (seq as SeqFolder).Children)
                    AddAction(node, t.Nodes);
            }
            else
            {
                t.ImageIndex = 3;
                t.SelectedImageIndex = 3;
                if (string.IsNullOrEmpty((seq as SeqAction).Key))
                    t.Text = seq.Name;
                else
                    t.Text = string.Format("{0}  *{1}*", seq.Name, (seq as SeqAction).Key);
                // Each action's NeedRefresh event repaints the whole tree, so changes in the
                // model, such as its Edited flag, reach OnDrawNode.
                seq.NeedRefresh += CallRefresh;
            }
        }

        void CallRefresh()
        {
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            
            if (m.Msg == WM_LBUTTONDOWN)//左键按下
            {
                // Point(int) splits the packed LParam into x from the low word and y from the high
                // word, giving the click position in client coordinates.
                TreeViewHitTestInfo hitTest = this.HitTest(new Point((int)m.LParam));
                // A click on empty space or in the indent selects the root and takes focus, and
                // the message is swallowed so the default handler doesn't act on it.
                if (hitTest.Location == TreeViewHitTestLocations.None || hitTest.Location == TreeViewHitTestLocations.Indent)
                {
                    if (Nodes.Count > 0)
                        SelectedNode = Nodes[0];
                    Focus();
                    m.Result = IntPtr.Zero;
                    return;
                }
                // A click to the right of a label selects that row's node, then falls through to
                // default processing.
                if (hitTest.Location == TreeViewHitTestLocations.RightOfLabel)
                {
                    SelectedNode = hitTest.Node;
                }
                else if (hitTest.Location == TreeViewHitTestLocations.Label && SelectedNode == hitTest.Node && !_lock)
                {
                    // A second click on an already selected label starts a rename with the bare
                    // name, as F2 does, and the message is consumed.
                    SelectedNode.Text = (SelectedNode.Tag as SeqNode).Name;
                    SelectedNode.BeginEdit();
                    m.Result = IntPtr.Zero;
                    return;
                }
            }
            else if (m.Msg == WM_LBUTTONDBLCLK)
            {
                TreeViewHitTestInfo hitTest = this.HitTest(new Point((int)m.LParam));
                // Double clicks on the checkbox image or the indent are swallowed and never reach
                // the base handler.
                if (hitTest != null && (hitTest.Location == TreeViewHitTestLocations.StateImage || hitTest.Location == TreeViewHitTestLocations.Indent))
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
            }
            else if (m.Msg == 0x0014)//擦除背景
            {
                // Returning without calling base.WndProc leaves this message unprocessed by the
                // default handler.
                return;
            }
            base.WndProc(ref m);
        }

    }
}
