/*
 * Renders a sequence tree as a scrolling stack of WinForms controls. Folders become auto-sized
 * panels, actions become group boxes, and each action parameter tagged "Show" becomes a two-column
 * table whose leaf parameters appear as check boxes or combo boxes. Every node keeps its control
 * in Reserved, which lets the static SeqNode property-change handler insert, move or remove
 * controls without a full rebuild. Editor controls and parameters update each other through paired
 * change handlers, and the clear button unchecks every check box built by the last rebuild. Init
 * must run before Root is assigned, because RebulidAll uses the container and the button that Init
 * creates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renbevia.XmlParse;
using System.Windows.Forms;
using Renbevia.Option;

namespace XmlEditorPlugin
{
    internal class Overview : Panel
    {
        /// <summary>
        /// Holds every check box created since the last rebuild: RebulidAll empties it, AddParam
        /// fills it and clear_Click walks it.
        /// </summary>
        private List<MyCheckBox> _checkList = new List<MyCheckBox>();

        private SeqSequence _root;
        /// <summary>
        /// Assigning a root, or null, rebuilds all controls at once; with null the view is left
        /// empty.
        /// </summary>
        internal SeqSequence Root
        {
            get
            {
                return _root;
            }
            set
            {
                _root = value;
                RebulidAll();
            }
        }

        /// <summary>
        /// Scrolling panel that holds the whole tree; it is also the root node's Reserved panel.
        /// </summary>
        private Panel _container;
        private Button _clear;

        /// <summary>
        /// Builds no controls; all child controls come from Init.
        /// </summary>
        internal Overview()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal void Init()
        {
            // Added first, so it is Controls[0] of this panel. Docking runs from the highest child
            // index down, so the button panel added next takes the top strip and this Fill
            // container gets the rest.
            _container = new Panel();
            _container.Dock = DockStyle.Fill;
            _container.AutoSize = true;
            _container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _container.AutoScroll = true;
            _container.MouseEnter += new EventHandler(Overview_MouseEnter);
            this.Controls.Add(_container);

            //按钮面板
            Panel panel = new Panel();
            panel.Dock = DockStyle.Top;
            panel.Size = new System.Drawing.Size(60, 26);
            panel.Padding = new Padding(0, 0, 15, 0);
            panel.MouseEnter += new EventHandler(Overview_MouseEnter);
            this.Controls.Add(panel);

            //清除按钮
            _clear = new Button();
            _clear.FlatStyle = FlatStyle.System;
            _clear.Click += new EventHandler(clear_Click);
            _clear.Text = Global.GUIHelp.LanguageHelp.GetString("clear_all");
            _clear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Only English and Simplified Chinese get a specific font; any other language keeps
            // the button's default font.
            if (OptionHelper.Instance.Language == Language.en_US)
            {
                _clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            }
            else if (OptionHelper.Instance.Language == Language.zh_CN)
            {
                _clear.Font = new System.Drawing.Font("Microsoft YaHei", 9.5F);
            }
            _clear.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            _clear.Size = new System.Drawing.Size(100, 24);
            _clear.Dock = DockStyle.Right;
            panel.Controls.Add(_clear);

            // The event is static, so this handler hears property changes from every SeqNode,
            // including nodes outside the shown tree.
            SeqNode.Static_PropertyChanged += item_PropertyChanged;
        }

        /// <summary>
        /// Shared by the container, the button panel, group boxes, labels and flow panels, so the
        /// pointer entering any of them moves focus to the scrolling container.
        /// </summary>
        private void Overview_MouseEnter(object sender, EventArgs e)
        {
            _container.Focus();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Only a left click takes focus; other buttons get just the base handling.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                _container.Focus();
            }
        }

        /// <summary>
        /// 刷新Overview
        /// </summary>
        internal void RebulidAll()
        {
            ///重置容器
            _container.Controls.Clear();
            // Old controls and the check-box list are cleared together, so clear_Click never
            // touches check boxes from an earlier tree.
            _checkList.Clear();

            if (_root == null)
            {
                return;
            }

            // The root's Reserved must be the container so that a node later added at top level
            // finds a Panel to join in item_PropertyChanged.
            _root.Reserved = _container;

            // After the children are built, the clear button is enabled only while the parsed
            // sequence is not locked.
            AddAction(_root.Children, _container);

            //更新按钮
            _clear.Enabled = !SeqParserHelper.Instance.Parser.Sequence.Lock;
        }

        private void clear_Click(object sender, EventArgs e)
        {
            // Unchecking a checked box raises its CheckedChanged handler, which writes "0" into
            // its parameter, so clearing changes the underlying values and not only the display.
            foreach (MyCheckBox check in _checkList)
            {
                check.Checked = false;
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            // The count check guards against resizes before Init; Controls[0] is the container
            // because Init added it first.
            if (this.Controls.Count != 0)
            {
                //把_continer的宽度加1，避免出现小小的横向滚动条
                this.Controls[0].Size = new System.Drawing.Size(this.Controls[0].Size.Width + 1, this.Controls[0].Size.Height);
            }
        }

        /// <summary>
        /// WinForms stacks Top-docked controls from the highest child index down, so inserting each
        /// new control at index 0 leaves the first node at the highest index and on top. For
        /// children A, B, C the final indices are C=0, B=1, A=2, which shows A, B, C from top to
        /// bottom. Nodes that are neither folders nor actions get no control.
        /// </summary>
        private void AddAction(List<SeqNode> list, Panel parent)
        {
            foreach (SeqNode item in list)
            {
                if (item is SeqFolder)
                {
                    Panel panel = CreateFolder(item as SeqFolder, parent);
                    //因为是倒过来拼接，所以需要这样做
                    parent.Controls.Add(panel);
                    parent.Controls.SetChildIndex(panel, 0);
                }
                else if (item is SeqAction)
                {
                    GroupBox action = CreateAction(item as SeqAction, parent);
                    parent.Controls.Add(action);
                    parent.Controls.SetChildIndex(action, 0);
                }
            }
        }

        private Panel CreateFolder(SeqFolder folder, Panel parent)
        {
            // Auto-sized, top-docked panel that grows to fit its nested children; the whole
            // subtree is built before the caller attaches the panel.
            Panel panel = new Panel();
            panel.Dock = DockStyle.Top;
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ///文件夹不需要绑定属性变化的事件，因为文件夹本身不会修改
            AddAction(folder.Children, panel);

            //一定要让文件夹对象储存父面板，这样动作才方便添加
            folder.Reserved = panel;

            return panel;
        }

        private GroupBox CreateAction(SeqAction action, Panel parent)
        {
            // Builds the action's box, fills it with one table per "Show" parameter found by
            // AddTag, and records it in action.Reserved for later Enabled and Parent changes.
            GroupBox groupBox = new GroupBox();
            groupBox.Text = action.Name;
            groupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            groupBox.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            groupBox.Dock = DockStyle.Top;
            groupBox.Padding = new Padding(3, 3, 3, 6);
            //让groupbox自动根据控件大小自适应
            groupBox.AutoSize = true;
            groupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox.MouseClick += new MouseEventHandler(groupBox_MouseClick);
            groupBox.MouseEnter += new EventHandler(Overview_MouseEnter);

            AddTag(groupBox, action.Option);

            //当一个tag都没有时，直接隐藏动作
            if (groupBox.Controls.Count == 0)
            {
                groupBox.Visible = false;
            }
            else
            {
                // The count above was taken before this zero-height label is added, so it reflects
                // tag tables only. The label goes in at index 0, which puts it below all tables in
                // the Top dock stack.
                Label label = new Label();
                label.Dock = DockStyle.Top;
                label.AutoSize = false;
                label.Size = new System.Drawing.Size(0, 0);
                groupBox.Controls.Add(label);
                groupBox.Controls.SetChildIndex(label, 0);

                // A box with tables follows the action's Enabled flag, while a box without tables
                // stays hidden regardless; the Enabled handler keeps that same rule.
                groupBox.Visible = action.Enabled;
            }

            action.Reserved = groupBox;
            return groupBox;
        }

        #region 添加Tag

        /// <summary>
        /// 动态添加Control
        /// </summary>
        private void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A "Parent" change on a node with no control means the node is new; on a node that
            // has a control it means removal (parent now null) or a move. "Enabled" only affects
            // actions, and other property names are ignored.
            switch (e.PropertyName)
            {
                case "Parent":
                    SeqNode node = sender as SeqNode;

                    //增加元素的情况
                    if (node.Reserved == null)
                    {
                        // Nodes whose parent has no Reserved control are skipped, so nothing is
                        // built for nodes outside the displayed tree.
                        if (node.Parent == null || node.Parent.Reserved == null)
                        {
                            return;
                        }

                        Panel parentPanel = (node.Parent as SeqNode).Reserved as Panel;

                        Control control;
                        if (node is SeqAction)
                        {
                            control = CreateAction(node as SeqAction, parentPanel);
                        }
                        else
                        {
                            control = CreateFolder(node as SeqFolder, parentPanel);
                        }
                        int index = node.Parent.Children.IndexOf(node);

                        parentPanel.Controls.Add(control);
                        // Converts list position to control index for the reversed Top stacking.
                        // With the new control added the panel holds Count controls, so list
                        // position 0 maps to the last index and docks on top; with 4 controls,
                        // position 1 gives index 4-1-1 = 2. This relies on each sibling already
                        // having a control in this panel.
                        index = parentPanel.Controls.Count - 1 - index;
                        parentPanel.Controls.SetChildIndex(control, index);
                        parentPanel.Controls.SetChildIndex(control, index);
                    }
                    else//把移动的控件重新加入到相应位置
                    {
                        Control control = node.Reserved as Control;

                        //从某个节点删除，不需操作其它节点
                        if (node.Parent == null)
                        {
                            // Removing only the node's own control also drops its nested controls,
                            // since they live inside it.
                            control.Parent.Controls.Remove(control);
                        }
                        //在节点之间移动
                        else
                        {
                            Panel parentPanel = (node.Parent as SeqNode).Reserved as Panel;
                            int index = node.Parent.Children.IndexOf(node);

                            // Adding a control that already has a parent moves it out of its old
                            // parent panel, so no separate removal is needed before re-inserting
                            // it.
                            parentPanel.Controls.Add(control);
                            index = parentPanel.Controls.Count - 1 - index;
                            parentPanel.Controls.SetChildIndex(control, index);
                            parentPanel.Controls.SetChildIndex(control, index);
                        }
                    }

                    break;
                case "Enabled":
                    SeqNode node2 = sender as SeqNode;
                    // Folders ignore Enabled; only action boxes are shown or hidden.
                    if (node2 is SeqAction)
                    {
                        if (node2.Reserved != null)
                        {
                            GroupBox group = node2.Reserved as GroupBox;
                            //当一个tag都没有时，直接隐藏动作
                            if (group.Controls.Count != 0)
                            {
                                group.Visible = node2.Enabled;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 为groupbox添加标签
        /// </summary>
        private void AddTag(GroupBox groupBox, SeqParam param)
        {
            // Leaf parameters never produce tables; only a parameter with children can.
            if (param.Children.Count == 0)
            {
                return;
            }

            if (param.Tag != string.Empty)
            {
                // Walks the parameter tree depth-first, so every "Show" parameter at any depth
                // gets its own table in the same box. Each table is inserted at index 0, so the
                // tables stack from the top in the order they were found.
                switch (param.Tag)
                {
                    case "Show":
                        TableLayoutPanel tablePanel = CreateTag(param);
                        groupBox.Controls.Add(tablePanel);
                        groupBox.Controls.SetChildIndex(tablePanel, 0);
                        break;
                }
            }

            //继续往下查找
            foreach (SeqParam item in param.Children)
            {
                // Recursion also continues under a "Show" parameter, so a nested "Show" yields a
                // second table; AddParam skips "Show" children so their leaves are not repeated in
                // the outer table.
                AddTag(groupBox, item);
            }
        }

        /// <summary>
        /// 创建控件
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private TableLayoutPanel CreateTag(SeqParam param)
        {
            // One row: column 0 holds the parameter's name and column 1 a flow panel of its leaf
            // controls. The table's visibility follows the parameter's Invisible flag, now and on
            // later changes.
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.ColumnCount = 2;
            panel.RowCount = 1;
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.Dock = DockStyle.Top;
            panel.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            panel.Padding = new Padding(0);

            Label label = new Label();
            label.Size = new System.Drawing.Size(100, 23);
            label.Text = param.Name;
            label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            label.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label.AutoEllipsis = true;
            label.Dock = DockStyle.Fill;
            label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            label.Margin = new Padding(0, 0, 3, 0);
            label.Padding = new Padding(0, 3, 0, 0);
            label.BackColor = System.Drawing.Color.White;
            label.MouseClick += new MouseEventHandler(groupBox_MouseClick);
            label.MouseEnter += new EventHandler(Overview_MouseEnter);

            FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel();
            flowLayoutPanel.AutoSize = true;
            flowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel.Dock = DockStyle.Top;
            flowLayoutPanel.BackColor = System.Drawing.Color.White;
            flowLayoutPanel.Margin = new Padding(0);
            flowLayoutPanel.MouseClick += new MouseEventHandler(groupBox_MouseClick);
            flowLayoutPanel.MouseEnter += new EventHandler(Overview_MouseEnter);

            AddParam(flowLayoutPanel, param.Children);

            panel.Controls.Add(flowLayoutPanel, 1, 0);
            panel.Controls.Add(label, 0, 0);

            panel.Visible = !param.Invisible;
            param.PropertyChanged += (o, e) =>
            {
                switch (e.PropertyName)
                {
                    case "Invisible":
                        panel.Visible = !param.Invisible;
                        break;
                }
            };

            return panel;
        }

        private void AddParam(FlowLayoutPanel flowLayoutPanel, ParamList paramList)
        {
            // "Show" children are left to AddTag and "Ignore" children are dropped. "Wrap"
            // children force a line break after their control, and any other tag adds the control
            // with no break.
            foreach (SeqParam item in paramList)
            {
                switch (item.Tag)
                {
                    case "Show":
                        continue;
                    case "Wrap":
                        AddParam(flowLayoutPanel, item, true);
                        break;
                    case "Ignore":
                        continue;
                    default:
                        AddParam(flowLayoutPanel, item, false);
                        break;
                }
            }
        }

        private void AddParam(FlowLayoutPanel flowLayoutPanel, SeqParam param, bool wrap)
        {
            // A parameter with children is not shown itself; its children are processed by their
            // own tags, so this parameter's wrap flag is not passed down.
            if (param.Children.Count != 0)
            {
                AddParam(flowLayoutPanel, param.Children);
                return;
            }

            // Only "CheckBox" and "ComboBox" produce controls; any other value adds nothing.
            switch (param.Control)
            {
                case "CheckBox":
                    MyCheckBox checkbox = new MyCheckBox();
                    checkbox.Text = param.Name;
                    // Only the exact value "1" means checked; "0", empty or any other text shows
                    // unchecked.
                    checkbox.Checked = param.Value == "1" ? true : false;
                    checkbox.AutoSize = false;
                    checkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
                    checkbox.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    checkbox.AutoEllipsis = true;

                    //根据文字大小自动设置控件大小
                    System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(checkbox.Text, checkbox.Font);
                    if (size.Width > 85)//由于固定了CheckBox的大小为23，一行显示4个CheckBox，但有些CheckBox的文字过长，没办法完全显示，所以这里加了个判断，过长的文字设置长点
                    {
                        // Text measured wider than 85 px gets a 200 px box and shorter text gets
                        // 110 px, so a 60 px label stays at 110.
                        checkbox.Size = new System.Drawing.Size(200, 23);
                    }
                    else
                    {
                        checkbox.Size = new System.Drawing.Size(110, 23);
                    }

                    checkbox.Margin = new Padding(10, 0, 0, 0);
                    // The parameter is kept in Tag, and the handler below reads it from there to
                    // write "1" when checked and "0" when unchecked.
                    checkbox.Tag = param;

                    checkbox.Visible = !param.Invisible;

                    // A locked sequence still shows the box but disables editing.
                    checkbox.Enabled = !SeqParserHelper.Instance.Parser.Sequence.Lock;

                    checkbox.CheckedChanged += (o, e) =>
                    {
                        (checkbox.Tag as SeqParam).Value = checkbox.Checked ? "1" : "0";
                    };

                    flowLayoutPanel.Controls.Add(checkbox);

                    // Keeps the box in step with later parameter changes: a new value rechecks it,
                    // Invisible hides it, and an Edited parameter is drawn in red until Edited
                    // turns false.
                    param.PropertyChanged += (o, e) =>
                    {
                        switch (e.PropertyName)
                        {
                            case "Value":
                                checkbox.Checked = param.Value == "1" ? true : false;
                                break;
                            case "Invisible":
                                checkbox.Visible = !param.Invisible;
                                break;
                            case "Edited":
                                if (param.Edited)
                                {
                                    checkbox.ForeColor = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    checkbox.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                                }
                                break;
                        }
                    };

                    // Registered so the clear button can uncheck it.
                    _checkList.Add(checkbox);

                    if (wrap)
                    {
                        flowLayoutPanel.SetFlowBreak(checkbox, true);
                    }
                    break;
                case "ComboBox":
                    // Without an Elements attribute the parameter gets no control at all.
                    if (!param.Attribute.ContainsKey("Elements"))
                    {
                        return;
                    }

                    // Fixed 240 px cell: the label takes 80 px on the left and the combo box fills
                    // the remaining 160 px.
                    Panel panel = new Panel();
                    panel.Size = new System.Drawing.Size(240, 23);
                    panel.Visible = !param.Invisible;

                    Label label = new Label();
                    label.Size = new System.Drawing.Size(80, 23);
                    label.Text = param.Name;
                    label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
                    label.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    label.AutoEllipsis = true;
                    label.Padding = new Padding(2, 0, 0, 0);
                    label.Dock = DockStyle.Left;
                    label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    label.MouseEnter += new EventHandler(Overview_MouseEnter);

                    ComboBox startTypeComboBox = new ComboBox();
                    startTypeComboBox.FlatStyle = FlatStyle.Standard;
                    startTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    // Elements is a comma-separated list with empty entries dropped, so
                    // "Low,,High," yields the items Low and High.
                    startTypeComboBox.Items.AddRange(param.Attribute["Elements"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                    startTypeComboBox.Text = param.Value;
                    startTypeComboBox.AutoSize = false;
                    startTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
                    startTypeComboBox.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    startTypeComboBox.Size = new System.Drawing.Size(160, 23);
                    startTypeComboBox.Tag = param;

                    startTypeComboBox.Enabled = !SeqParserHelper.Instance.Parser.Sequence.Lock;

                    // Any selection change writes the selected text back into the parameter value.
                    startTypeComboBox.SelectedIndexChanged += (o, e) =>
                        {
                            param.Value = startTypeComboBox.Text;
                        };

                    startTypeComboBox.Dock = DockStyle.Fill;
                    // The combo box is added before the label, so the label has the higher index
                    // and docks left first; the Fill combo box then takes the space that is left.
                    panel.Controls.Add(startTypeComboBox);
                    panel.Controls.Add(label);

                    flowLayoutPanel.Controls.Add(panel);

                    // Same two-way binding as for check boxes, except that Edited recolors the
                    // label rather than the box.
                    param.PropertyChanged += (o, e) =>
                    {
                        switch (e.PropertyName)
                        {
                            case "Value":
                                startTypeComboBox.Text = param.Value;
                                break;
                            case "Invisible":
                                panel.Visible = !param.Invisible;
                                break;
                            case "Edited":
                                if (param.Edited)
                                {
                                    label.ForeColor = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    label.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
                                }
                                break;
                        }
                    };

                    if (wrap)
                    {
                        // Ends the flow row after this cell so the next control starts on a new
                        // line.
                        flowLayoutPanel.SetFlowBreak(panel, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Clicks on a group box, a tag label or a flow panel move focus back to the scrolling
        /// container.
        /// </summary>
        private void groupBox_MouseClick(object sender, MouseEventArgs e)
        {
            _container.Focus();
        }

        #endregion
    }
}
