/*
 * Adds three-state check boxes to the drag tree, with each node's state image showing checked,
 * unchecked or partly checked. A left click on a state image flips that node's Checked flag and
 * copies it to every descendant. The whole tree is then recomputed from the bottom up, so each
 * parent's image and Checked flag follow its children. The same recomputation runs whenever the
 * control is invalidated. Image indexes equal the nested CheckState values, so the order in which
 * Init adds images must match the enum.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

using Global.GUIHelp;

namespace XmlEditorPlugin
{
    class TriStateDragTreeView : DragTreeView
    {
        internal override void Init()
        {
            base.Init();
            // Images are added in the order Checked, Unchecked, Indeterminate, giving indexes 0, 1
            // and 2, which RefreshNodeStateImage sets from the enum values. The files load from
            // under App.ResPath.
            StateImageList = new ImageList();

            StateImageList.Images.Add("Checked", Image.FromFile(App.ResPath + @"/drawable/icon/checked.png"));
            StateImageList.Images.Add("Unchecked", Image.FromFile(App.ResPath + @"/drawable/icon/uncheck.png"));
            StateImageList.Images.Add("Indeterminate", Image.FromFile(App.ResPath + @"/drawable/icon/Indeterminate.png"));

            // Keys are reset by position to the enum names, which match the keys just given.
            StateImageList.Images.SetKeyName(0, CheckState.Checked.ToString());
            StateImageList.Images.SetKeyName(1, CheckState.Unchecked.ToString());
            StateImageList.Images.SetKeyName(2, CheckState.Indeterminate.ToString());

            MouseClick += new MouseEventHandler(TriStateDragTreeView_MouseClick);
            Invalidated += new InvalidateEventHandler(TriStateDragTreeView_Invalidated);
        }

        private void TriStateDragTreeView_Invalidated(object sender, InvalidateEventArgs e)
        {
            // Any Invalidate, including the Refresh calls the base class makes while dragging,
            // recomputes every node's state image.
            RefreshStateImage();
        }

        private void TriStateDragTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            if (_lock) return;
            TreeViewHitTestInfo hit = HitTest(e.X, e.Y);
            // Only left clicks that land on the state image toggle a node.
            if (e.Button == MouseButtons.Left && hit.Location == TreeViewHitTestLocations.StateImage)
            {
                // The flag is flipped before CheckNode because CheckNode copies the parent's value
                // down to its children.
                hit.Node.Checked = !hit.Node.Checked;
                CheckNode(hit.Node);
                RefreshStateImage();
            }
        }

        private void CheckNode(TreeNode node)
        {
            // Walks depth-first and sets Checked only where it differs from the parent's value.
            foreach (TreeNode n in node.Nodes)
            {
                if (n.Checked != node.Checked) n.Checked = node.Checked;
                CheckNode(n);
            }
        }

        /// <summary>
        /// 刷新状态域图片
        /// 三态效果的根本,此方法用于整棵树节点的刷新
        /// </summary>
        public void RefreshStateImage()
        {
            foreach (TreeNode node in Nodes)
            {
                RefreshNodeStateImage(node);
            }
        }

        /// <summary>
        /// 节点的刷新
        /// --1.该节点的子节点记录状态
        /// --2.根据以下原则确定该节点的状态
        /// --  2.1.若节点无子节点,且被选中,则状态为选中
        /// --    (此状态主要用于叶子节点,即字段,非叶子节点的复选框基本为非开即关)
        /// --  2.2.若子节点全部选中,则该节点被选中
        /// --  2.3.若子节点全部不选中,则该节点不选中
        /// --  2.4.若子节点部分选中或者不选中,则该节点的状态为部分选中
        /// --3.根据该节点的状态刷新该节点的图片和节点状态
        /// </summary>
        /// <param name="node">该传入的节点</param>
        /// <returns></returns>
        CheckState RefreshNodeStateImage(TreeNode node)
        {
            // A leaf's state comes straight from its Checked flag.
            if (node.Nodes.Count == 0) //如果该节点无子节点
            {
                if (node.Checked)
                {
                    node.StateImageIndex = 0;
                    return CheckState.Checked;
                }
                else
                {
                    node.StateImageIndex = 1;
                    return CheckState.Unchecked;
                }
            }

            // Children are refreshed first, so states flow up from the leaves. For example, one
            // checked and one unchecked child give Indeterminate, image index 2, and the parent's
            // Checked becomes true.
            CheckState result = RefreshNodesStateImage(node.Nodes);

            switch (result)
            {
                case CheckState.Unchecked: if (node.Checked) node.Checked = false; break;
                case CheckState.Checked:
                case CheckState.Indeterminate: if (!node.Checked) node.Checked = true; break;
            }

            node.StateImageIndex = (int)result;
            return result;
        }

        /// <summary>
        /// 节点集合的刷新
        /// --1.该节点集合的所有节点记录状态
        /// --2.根据以下原则确定该节点集合的状态
        /// --  2.1.若集合中全为(选中)状态,则集合状态为选中
        /// --  2.2.若集合中全为(未选中)状态,则集合状态为未选中
        /// --  2.3.若集合中同时存在(选中)(未选中),或者(部分选中),则该集合节点的状态为部分选中
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private CheckState RefreshNodesStateImage(TreeNodeCollection nodes)
        {
            // Both flags start true, and each child clears one or both. An empty collection would
            // report Checked, but RefreshNodeStateImage passes only non-empty ones.
            bool IsAllChecked = true;
            bool IsAllUnChecked = true;
            CheckState result;
            foreach (TreeNode node in nodes)
            {
                result = RefreshNodeStateImage(node);
                switch (result)
                {
                    case CheckState.Checked: IsAllUnChecked = false; break;
                    case CheckState.Unchecked: IsAllChecked = false; break;
                    case CheckState.Indeterminate:
                        IsAllUnChecked = false;
                        IsAllChecked = false;
                        break;
                }
            }
            if (IsAllChecked) return CheckState.Checked;
            else if (IsAllUnChecked) return CheckState.Unchecked;
            else return CheckState.Indeterminate;
        }

        /// <summary>
        /// 根据树节点Tag中记录的"State"状态赋值状态域的图片属性StateImageIndex
        /// </summary>
        /// <param name="node">传入的树节点</param>
        public void SetNodeStateImage(TreeNode node)
        {
            // Tag must be a Dictionary<string, object> with a "State" entry holding this class's
            // CheckState; otherwise the lookup or the cast throws.
            CheckState state = (CheckState)(node.Tag as Dictionary<string, object>)["State"];
            node.StateImageIndex = (int)state;
        }

        #region 枚举
        public enum CheckState
        {
            Checked,
            Unchecked,
            Indeterminate,
        }
        #endregion
    }
}
