// Stand-in for BrightIdeasSoftware.TreeListView (the ObjectListView library is not available
// here): an ObjectListView whose rows are the roots given to SetObjects and, under each expanded
// row, the children that ChildrenGetter gives, indented, with a +/- mark to expand and collapse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace BrightIdeasSoftware
{
    public class TreeListView : ObjectListView
    {
        public delegate bool CanExpandGetterDelegate(object model);

        public delegate IEnumerable ChildrenGetterDelegate(object model);

        const int IndentWidth = 16;

        public TreeListView()
        {
            TreeModel = new Tree(this);
        }

        /// <summary>Tells whether a model has children to show.</summary>
        public CanExpandGetterDelegate CanExpandGetter { get; set; }

        /// <summary>Gives the children of a model; asked once per branch until the branch is rebuilt.</summary>
        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        public Tree TreeModel { get; private set; }

        public override void SetObjects(IEnumerable collection)
        {
            TreeModel.Clear();
            base.SetObjects(collection);
        }

        public override void AddObjects(ICollection models)
        {
            TreeModel.ResetRoots();
            base.AddObjects(models);
        }

        public virtual bool IsExpanded(object model)
        {
            Tree.Branch branch = TreeModel.GetBranch(model);
            return branch != null && branch.IsExpanded;
        }

        public virtual void Expand(object model)
        {
            Tree.Branch branch = TreeModel.GetBranch(model);
            if (branch == null || !branch.CanExpand)
            {
                return;
            }
            branch.IsExpanded = true;
            BuildList();
        }

        public virtual void Collapse(object model)
        {
            Tree.Branch branch = TreeModel.GetBranch(model);
            if (branch == null || !branch.IsExpanded)
            {
                return;
            }
            branch.IsExpanded = false;
            BuildList();
        }

        public virtual void ExpandAll()
        {
            var pending = new Stack<Tree.Branch>(TreeModel.Roots);
            while (pending.Count > 0)
            {
                Tree.Branch branch = pending.Pop();
                if (branch.CanExpand)
                {
                    branch.IsExpanded = true;
                    foreach (Tree.Branch child in branch.Children)
                    {
                        pending.Push(child);
                    }
                }
            }
            BuildList();
        }

        /// <summary>Asks ChildrenGetter again for every branch; with preserveState the expanded models stay expanded.</summary>
        public virtual void RebuildAll(bool preserveState)
        {
            var expanded = new List<object>();
            if (preserveState)
            {
                foreach (Tree.Branch branch in TreeModel.AllBranches())
                {
                    if (branch.IsExpanded)
                    {
                        expanded.Add(branch.Model);
                    }
                }
            }
            TreeModel.Clear();
            var pending = new Stack<Tree.Branch>(TreeModel.Roots);
            while (pending.Count > 0)
            {
                Tree.Branch branch = pending.Pop();
                if (expanded.Contains(branch.Model) && branch.CanExpand)
                {
                    branch.IsExpanded = true;
                    foreach (Tree.Branch child in branch.Children)
                    {
                        pending.Push(child);
                    }
                }
            }
            BuildList();
        }

        protected override IList GetRowModels()
        {
            var rows = new ArrayList();
            foreach (Tree.Branch root in TreeModel.Roots)
            {
                AddVisible(root, rows);
            }
            return rows;
        }

        void AddVisible(Tree.Branch branch, ArrayList rows)
        {
            rows.Add(branch.Model);
            if (branch.IsExpanded)
            {
                foreach (Tree.Branch child in branch.Children)
                {
                    AddVisible(child, rows);
                }
            }
        }

        protected override int GetFirstCellOffset(object model)
        {
            Tree.Branch branch = TreeModel.GetBranch(model);
            return (branch == null ? 0 : branch.Level * IndentWidth) + IndentWidth;
        }

        /// <summary>
        /// This stub draws only a plain square in the given colour, with a minus sign and an added
        /// vertical stroke while the branch is collapsed. No lines join parents to children, unlike
        /// ObjectListView's TreeRenderer, which draws such connecting lines by default.
        /// </summary>
        protected override void DrawExpander(Graphics g, Rectangle cell, object model, Color color)
        {
            Tree.Branch branch = TreeModel.GetBranch(model);
            if (branch == null || !branch.CanExpand)
            {
                return;
            }
            var box = new Rectangle(cell.X + branch.Level * IndentWidth + 3, cell.Y + (cell.Height - 9) / 2, 8, 8);
            using (var pen = new Pen(color))
            {
                g.DrawRectangle(pen, box);
                g.DrawLine(pen, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                if (!branch.IsExpanded)
                {
                    g.DrawLine(pen, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
                }
            }
        }

        protected override bool HandleExpanderClick(OLVListItem item, int x)
        {
            Tree.Branch branch = TreeModel.GetBranch(item.RowObject);
            if (branch == null || !branch.CanExpand)
            {
                return false;
            }
            int left = item.Bounds.X + branch.Level * IndentWidth;
            if (x < left || x >= left + IndentWidth)
            {
                return false;
            }
            if (branch.IsExpanded)
            {
                Collapse(item.RowObject);
            }
            else
            {
                Expand(item.RowObject);
            }
            return true;
        }

        /// <summary>The branches of the tree: one per model shown or fetched.</summary>
        public class Tree
        {
            readonly TreeListView _owner;
            readonly Dictionary<object, Branch> _map = new Dictionary<object, Branch>();
            List<Branch> _roots;

            internal Tree(TreeListView owner)
            {
                _owner = owner;
            }

            internal List<Branch> Roots
            {
                get
                {
                    if (_roots == null)
                    {
                        _roots = new List<Branch>();
                        foreach (object model in _owner.objects)
                        {
                            Branch branch;
                            if (model != null && _map.TryGetValue(model, out branch) && branch.Level == 0)
                            {
                                _roots.Add(branch);
                            }
                            else
                            {
                                _roots.Add(MakeBranch(model, null));
                            }
                        }
                    }
                    return _roots;
                }
            }

            /// <summary>The branch of a model that has been shown or fetched, else null.</summary>
            public Branch GetBranch(object model)
            {
                Branch branch;
                if (model != null && Roots != null && _map.TryGetValue(model, out branch))
                {
                    return branch;
                }
                return null;
            }

            internal void ResetRoots()
            {
                _roots = null;
            }

            internal void Clear()
            {
                _map.Clear();
                _roots = null;
            }

            internal IEnumerable<Branch> AllBranches()
            {
                return new List<Branch>(_map.Values);
            }

            Branch MakeBranch(object model, Branch parent)
            {
                var branch = new Branch(this, model, parent);
                if (model != null)
                {
                    _map[model] = branch;
                }
                return branch;
            }

            /// <summary>One model in the tree with its expansion state and fetched children.</summary>
            public class Branch
            {
                readonly Tree _tree;
                List<Branch> _children = new List<Branch>();

                /// <summary>False until ChildrenGetter has been asked; set false to have it asked again.</summary>
                public bool alreadyHasChildren;

                internal Branch(Tree tree, object model, Branch parent)
                {
                    _tree = tree;
                    Model = model;
                    ParentBranch = parent;
                    Level = parent == null ? 0 : parent.Level + 1;
                }

                public object Model { get; private set; }

                public Branch ParentBranch { get; private set; }

                public int Level { get; private set; }

                public bool IsExpanded { get; set; }

                public bool CanExpand
                {
                    get
                    {
                        var getter = _tree._owner.CanExpandGetter;
                        return Model != null && getter != null && getter(Model);
                    }
                }

                public List<Branch> Children
                {
                    get
                    {
                        if (!alreadyHasChildren)
                        {
                            var old = new Dictionary<object, Branch>();
                            foreach (Branch child in _children)
                            {
                                if (child.Model != null) old[child.Model] = child;
                            }
                            _children = new List<Branch>();
                            var getter = _tree._owner.ChildrenGetter;
                            IEnumerable models = (Model != null && getter != null) ? getter(Model) : null;
                            if (models != null)
                            {
                                foreach (object model in models)
                                {
                                    Branch child;
                                    // A child fetched before keeps its expansion state.
                                    if (model != null && old.TryGetValue(model, out child))
                                    {
                                        _tree._map[model] = child;
                                        _children.Add(child);
                                    }
                                    else
                                    {
                                        _children.Add(_tree.MakeBranch(model, this));
                                    }
                                }
                            }
                            alreadyHasChildren = true;
                        }
                        return _children;
                    }
                }
            }
        }
    }
}
