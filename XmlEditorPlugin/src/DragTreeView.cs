/*
 * Provides drag-and-drop reordering for a tree whose node Tags hold SeqNode or SeqFolder objects.
 * ItemDrag starts a move for any node except the first root. DragOver sorts the hover point on the
 * node under the cursor into before, into, after or refused, and draws a marker for it. DragDrop
 * then applies that last result to the model through SeqModelHelper and to the tree's node
 * collections. The result is kept in _lastNode and _lastPosition, which DragOver,
 * CheckNodePosition and DragDrop share, so a drop acts on what was last drawn rather than on the
 * exact release point.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using System.Xml.XPath;
using System.Xml.Xsl;


using Renbevia.XmlParse;
using Global.GUIHelp;

namespace XmlEditorPlugin
{
    class DragTreeView : TreeView
    {
        /// <summary>
        /// Node that was under the cursor at the last hover change. It is cleared when a drag
        /// starts and is read by DragDrop as the drop target.
        /// </summary>
        TreeNode _lastNode;
        /// <summary>
        /// Zone last chosen on _lastNode. Invalid means the drop is refused and DragDrop does
        /// nothing.
        /// </summary>
        LocationPosition _lastPosition;

        /// <summary>
        /// When true, ItemDrag starts no drag and the subclass ignores clicks on state images.
        /// </summary>
        protected bool _lock;

        /// <summary>
        /// Invoked with no arguments after DragDrop has moved both the model object and the tree
        /// node.
        /// </summary>
        public Action SeqChanged;

        #region 构造函数

        /// <summary>
        /// Hook for subclasses to set up images and handlers. The constructor does not call it, so
        /// it runs only when called on an instance.
        /// </summary>
        internal virtual void Init()
        { }

        public DragTreeView()
        {
            // AllowDrop must be on for the control to receive DragOver and DragDrop. The three
            // handlers below make up the whole move cycle.
            this.AllowDrop = true;
            this.DragOver += new DragEventHandler(DragTreeView_DragOver);
            this.ItemDrag += new ItemDragEventHandler(DragTreeView_ItemDrag);
            this.DragDrop += new DragEventHandler(DragTreeView_DragDrop);
        }

        #endregion

        #region 绘制特效方法

        /// <summary>
        /// 在拖拽到节点上方,绘制插入线
        /// </summary>
        /// <param name="NodeOver"></param>
        private void DrawNodeTop(TreeNode NodeOver, int pixels)
        {
            Graphics g = this.CreateGraphics();
            int x, y, r;
            Point[] ps1, ps2;

            // The indent x spans the node's icon, its state icon and 8 more pixels, so the line
            // starts left of the icons. Both ImageList and StateImageList must hold an image at
            // the node's indexes, or the indexer throws.
            int imgWidth = ImageList.Images[NodeOver.ImageIndex].Size.Width;

            int stateImgWidth = StateImageList.Images[NodeOver.StateImageIndex].Size.Width;

            x = imgWidth + stateImgWidth + 8;
            y = NodeOver.Bounds.Left - x;
            r = this.Width - 10;

            // Two small triangles pointing inward mark the ends of the line: one at the left edge
            // y and one 10 pixels short of the control's right edge. For example, Top 40 and
            // pixels 4 put the tips and the line at 44.
            ps1 = new Point[]
            {
                new Point(y, NodeOver.Bounds.Top - 4 + pixels),
                new Point(y, NodeOver.Bounds.Top + 4 + pixels),
                new Point(y + 4, NodeOver.Bounds.Y + pixels)
            };
            ps2 = new Point[]
            {
                new Point(r, NodeOver.Bounds.Top - 4 + pixels),
                new Point(r, NodeOver.Bounds.Top + 4 + pixels),
                new Point(r - 4, NodeOver.Bounds.Y + pixels)
            };

            // Drawing on CreateGraphics is not kept, so repainting first erases the previous
            // marker, and the next repaint erases this one.
            Refresh();
            g.FillPolygon(Brushes.DarkGray, ps1);
            g.FillPolygon(Brushes.DarkGray, ps2);
            g.DrawLine(new Pen(Color.DarkGray, 2), new Point(y, NodeOver.Bounds.Top + pixels), new Point(r, NodeOver.Bounds.Top + pixels));
        }

        /// <summary>
        /// 在拖拽到节点下方,绘制插入线
        /// </summary>
        /// <param name="NodeOver"></param>
        private void DrawNodeBottom(TreeNode NodeOver, int pixels)
        {
            Graphics g = this.CreateGraphics();
            int x, y, r;
            Point[] ps1, ps2;

            int imgWidth = ImageList.Images[NodeOver.ImageIndex].Size.Width;

            int stateImgWidth = StateImageList.Images[NodeOver.StateImageIndex].Size.Width;

            // Same geometry as DrawNodeTop, mirrored to the bottom edge. The line sits pixels
            // above Bounds.Bottom; for example, Bottom 58 and pixels 4 put it at 54.
            x = imgWidth + stateImgWidth + 8;
            y = NodeOver.Bounds.Left - x;
            r = this.Width - 10;

            ps1 = new Point[]
            {
                new Point(y, NodeOver.Bounds.Bottom - 4 - pixels),
                new Point(y, NodeOver.Bounds.Bottom + 4 - pixels),
                new Point(y + 4, NodeOver.Bounds.Bottom - pixels)
            };
            ps2 = new Point[]
            {
                new Point(r, NodeOver.Bounds.Bottom - 4 - pixels),
                new Point(r, NodeOver.Bounds.Bottom + 4 - pixels),
                new Point(r - 4, NodeOver.Bounds.Bottom - pixels)
            };

            Refresh();
            g.FillPolygon(Brushes.DarkGray, ps1);
            g.FillPolygon(Brushes.DarkGray, ps2);
            g.DrawLine(new Pen(Color.DarkGray, 2), new Point(y, NodeOver.Bounds.Bottom - pixels), new Point(r, NodeOver.Bounds.Bottom - pixels));
        }

        /// <summary>
        /// 在拖拽到文件夹上,绘制目标符号
        /// </summary>
        /// <param name="NodeOver"></param>
        private void DrawAddToFolder(TreeNode NodeOver)
        {
            Graphics g = this.CreateGraphics();
            int x;
            Point[] ps1;

            // The marker starts 2 pixels right of the node's text bounds.
            x = NodeOver.Bounds.Right + 2;

            // The points form a small triangle whose tip at x points left toward the node, centred
            // vertically on the row.
            ps1 = new Point[] {
                    new Point(x + 4, NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2 + 4),
                    new Point(x + 4, NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2 + 4),
                    new Point(x + 4, NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2 - 4),
                    new Point(x, NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2)
                };

            Refresh();
            g.FillPolygon(Brushes.DarkGray, ps1);
        }

        #endregion

        #region 拖拽事件

        /// <summary>
        /// 获得拖拽操作与放置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // Clears the insertion marker before anything else, including on the refused-drop
            // return.
            Refresh();

            // Nothing to do when no node was hovered or the last hover was refused.
            if (_lastNode == null || _lastPosition == LocationPosition.Invalid)
                return;

            TreeNode TargetNode = _lastNode;
            // ItemDrag passed the TreeNode itself, so it comes back out of the data object under
            // its type name.
            TreeNode DragNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

            switch (_lastPosition)
            {
                case LocationPosition.Top:
                    // The model is moved first and the tree then mirrors it. The target's index is
                    // read after the dragged node is removed, so a move within the same parent
                    // still lands directly before the target. For example, with siblings A, B, C,
                    // dragging C onto the top of A removes C, finds A at 0 and inserts C at 0.
                    SeqModelHelper.MoveBefore(DragNode.Tag as SeqNode, TargetNode.Tag as SeqNode);
                    DragNode.Parent.Nodes.Remove(DragNode);

                    TargetNode.Parent.Nodes.Insert(TargetNode.Parent.Nodes.IndexOf(TargetNode), DragNode);
                    break;
                case LocationPosition.Bottom:
                    // Follows the same order as Top, but inserts one past the target, using Add
                    // when the target is the last child. For example, with A, B, C, dragging A
                    // below B leaves B, C, finds B at 0 and inserts A at 1, giving B, A, C.
                    SeqModelHelper.MoveAfter(DragNode.Tag as SeqNode, TargetNode.Tag as SeqNode);
                    DragNode.Parent.Nodes.Remove(DragNode);
                    int index = TargetNode.Parent.Nodes.IndexOf(TargetNode);
                    if (index == TargetNode.Parent.Nodes.Count - 1)
                    {
                        TargetNode.Parent.Nodes.Add(DragNode);
                    }
                    else
                    {
                        TargetNode.Parent.Nodes.Insert(index + 1, DragNode);
                    }
                    break;
                case LocationPosition.Middle:
                    // DragOver chooses Middle only for nodes tagged SeqFolder, so this cast
                    // matches. The dragged node becomes the folder's first child.
                    SeqModelHelper.MoveInto(DragNode.Tag as SeqNode, TargetNode.Tag as SeqFolder);
                    DragNode.Parent.Nodes.Remove(DragNode);
                    if (TargetNode.Nodes.Count == 0)
                        TargetNode.Nodes.Add(DragNode);
                    else
                        TargetNode.Nodes.Insert(0, DragNode);
                    break;
            }
            if (SeqChanged != null)
                SeqChanged();
        }

        /// <summary>
        /// 获得拖拽对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Dragging is disabled while locked.
            if (_lock) return;

            // The first root node cannot be dragged. The cached target is reset so a target left
            // over from an earlier drag cannot be dropped on. DoDragDrop runs the whole
            // DragOver/DragDrop loop before it returns.
            if (e.Item != Nodes[0])
            {
                _lastNode = null;
                _lastPosition = LocationPosition.Invalid;
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// 拖拽时绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragTreeView_DragOver(object sender, DragEventArgs e)
        {
            // Cursor.Position is in screen coordinates and must be converted to client coordinates
            // for GetNodeAt.
            TreeNode mouseNode = GetNodeAt(PointToClient(Cursor.Position));//获得当前节点
            TreeNode dragNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");//获得拖拽节点

            // Selecting the hovered node highlights it; a null value clears the selection.
            SelectedNode = mouseNode;

            if (mouseNode == null || dragNode == null)
            {
                // With nothing under the cursor or no TreeNode in the data, the drop is refused,
                // and the control repaints only if the refusal is new.
                if (CheckNodePosition(mouseNode, LocationPosition.Invalid))
                    Refresh();
                e.Effect = DragDropEffects.None;
                return;
            }

            // Hovering over the dragged node itself is refused in the outer else.
            if (mouseNode != dragNode)
            {
                // A node whose full path begins with the dragged node's path and a separator is the
                // dragged node's descendant; dropping there would place a node inside itself, so it is
                // refused.
                if (!mouseNode.FullPath.StartsWith(dragNode.FullPath + PathSeparator, StringComparison.Ordinal))
                {
                    // Vertical offset of the cursor within the hovered row, from 0 at the top edge
                    // to Bounds.Height at the bottom.
                    int stateImgHeight = PointToClient(Cursor.Position).Y - mouseNode.Bounds.Top;

                    if (mouseNode.Tag is SeqFolder)
                    {
                        // The first root folder accepts only drops into it, never before or after
                        // it, and it refuses a node that is already its direct child.
                        if (mouseNode == Nodes[0])
                        {
                            if (dragNode.Parent != mouseNode)
                            {
                                if (CheckNodePosition(mouseNode, LocationPosition.Middle))
                                {
                                    e.Effect = DragDropEffects.Move;//设置拖拽样式
                                    DrawAddToFolder(mouseNode);//绘制效果
                                }
                            }
                            else
                            {
                                if (CheckNodePosition(mouseNode, LocationPosition.Invalid))
                                {
                                    Refresh();
                                    e.Effect = DragDropEffects.None;
                                }
                            }
                        }
                        else if (stateImgHeight < mouseNode.Bounds.Height / 3)
                        {
                            if (CheckNodePosition(mouseNode, LocationPosition.Top))
                            {
                                e.Effect = DragDropEffects.Move;
                                DrawNodeTop(mouseNode, mouseNode.Bounds.Height / 4);
                            }
                        }
                        else if (stateImgHeight > mouseNode.Bounds.Height * 2 / 3)
                        {
                            if (CheckNodePosition(mouseNode, LocationPosition.Bottom))
                            {
                                e.Effect = DragDropEffects.Move;
                                DrawNodeBottom(mouseNode, mouseNode.Bounds.Height / 4);
                            }
                        }
                        else
                        {
                            // Moving a node into the folder that already holds it directly is
                            // refused.
                            if (dragNode.Parent != mouseNode)
                            {
                                if (CheckNodePosition(mouseNode, LocationPosition.Middle))
                                {
                                    e.Effect = DragDropEffects.Move;//设置拖拽样式
                                    DrawAddToFolder(mouseNode);//绘制效果
                                }
                            }
                            else
                            {
                                if (CheckNodePosition(mouseNode, LocationPosition.Invalid))
                                {
                                    Refresh();
                                    e.Effect = DragDropEffects.None;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Plain nodes cannot contain others, so the row is split into halves: an
                        // offset below Height/2 inserts before, and anything else inserts after.
                        if (stateImgHeight < mouseNode.Bounds.Height / 2)
                        {
                            if (CheckNodePosition(mouseNode, LocationPosition.Top))
                            {
                                e.Effect = DragDropEffects.Move;//设置拖拽样式
                                DrawNodeTop(mouseNode, mouseNode.Bounds.Height / 4);//绘制效果
                            }
                        }
                        else
                        {
                            if (CheckNodePosition(mouseNode, LocationPosition.Bottom))
                            {
                                e.Effect = DragDropEffects.Move;
                                DrawNodeBottom(mouseNode, mouseNode.Bounds.Height / 4);
                            }
                        }
                    }
                }
                else
                {
                    if (CheckNodePosition(mouseNode, LocationPosition.Invalid))
                    {
                        Refresh();
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            else
            {
                if (CheckNodePosition(mouseNode, LocationPosition.Invalid))
                {
                    Refresh();
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// 优化重绘问题,如果是原来的节点,方法不予执行
        /// </summary>
        /// <param name="node"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        private bool CheckNodePosition(TreeNode node, LocationPosition position)
        {
            // Returns true and stores the pair only when the node or zone differs from the last
            // call. DragOver therefore redraws the marker and sets the effect only on a change,
            // rather than repainting on every mouse move. This also keeps _lastNode and
            // _lastPosition current for DragDrop.
            if (node == _lastNode && position == _lastPosition)
            {
                return false;
            }
            else
            {
                _lastNode = node;
                _lastPosition = position;
                return true;
            }
        }

        #endregion

        #region 枚举
        /// <summary>
        /// Drop zone on the hovered node: before it, into it, after it, or refused.
        /// </summary>
        private enum LocationPosition
        {
            Top,
            Middle,
            Bottom,
            Invalid,
        }
        #endregion
    }
}
