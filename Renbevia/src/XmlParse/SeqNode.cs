using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Renbevia.XmlParse
{
    /// <summary>
    /// A node of the sequence tree: a folder or an action. Edited marks a change since the last
    /// load or save, and every change also marks the sequence at the top of the tree.
    /// </summary>
    public abstract class SeqNode
    {
        /// <summary>
        /// Raised with "Parent" after a node was put into, moved within or taken out of a folder
        /// (Parent is already updated, null after removal), and with "Enabled" on a change.
        /// </summary>
        public static event PropertyChangedEventHandler Static_PropertyChanged;

        /// <summary>
        /// Raised when Edited changes, so the tree can repaint.
        /// </summary>
        public event Action NeedRefresh;

        protected string _name = string.Empty;
        private bool _enabled = true;
        private bool _edited;

        internal SeqNode(string name, bool enabled, string description)
        {
            _name = name;
            _enabled = enabled;
            Description = description;
        }

        public virtual string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    MarkEdited();
                }
            }
        }

        public string Description { get; private set; }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    MarkEdited();
                    RaiseStatic(this, "Enabled");
                }
            }
        }

        public bool Edited
        {
            get { return _edited; }
        }

        /// <summary>
        /// Free for the tree view (its TreeNode).
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Free for the overview (its control).
        /// </summary>
        public object Reserved { get; set; }

        public SeqFolder Parent { get; internal set; }

        internal void SetEdited(bool edited)
        {
            if (_edited != edited)
            {
                _edited = edited;
                if (NeedRefresh != null)
                {
                    NeedRefresh();
                }
            }
        }

        internal void MarkEdited()
        {
            SetEdited(true);
            SeqNode top = this;
            while (top.Parent != null)
            {
                top = top.Parent;
            }
            if (top is SeqSequence)
            {
                top.SetEdited(true);
            }
        }

        internal static void RaiseStatic(SeqNode node, string propertyName)
        {
            if (Static_PropertyChanged != null)
            {
                Static_PropertyChanged(node, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public class SeqFolder : SeqNode
    {
        private List<SeqNode> _children = new List<SeqNode>();

        internal SeqFolder(string name, bool enabled, string description)
            : base(name, enabled, description)
        {
        }

        public List<SeqNode> Children
        {
            get { return _children; }
        }
    }

    /// <summary>
    /// The top folder of a file, named "Root". Its Edited flag tells whether the file has unsaved
    /// changes.
    /// </summary>
    public class SeqSequence : SeqFolder
    {
        internal SeqSequence(bool locked)
            : base("Root", true, string.Empty)
        {
            Lock = locked;
        }

        public bool Lock { get; private set; }
    }

    /// <summary>
    /// Where an action comes from in the SpatLib catalogue: library, function, class, and the
    /// sub-function and action names it was created from.
    /// </summary>
    public class SeqSpatInfo
    {
        internal SeqSpatInfo(string dllName, string fnTag, string className, string subFunction, string actionName)
        {
            DllName = dllName;
            FnTag = fnTag;
            Class = className;
            SubFunction = subFunction;
            ActionName = actionName;
        }

        public string DllName { get; private set; }
        public string FnTag { get; private set; }
        public string Class { get; private set; }
        public string SubFunction { get; private set; }
        public string ActionName { get; private set; }
    }

    public class SeqAction : SeqNode
    {
        private static List<string> _names = new List<string>();

        private string _key;

        internal SeqAction(string name, bool enabled, string description, string key, bool pre, SeqSpatInfo spatInfo)
            : base(name, enabled, description)
        {
            _key = key;
            Pre = pre;
            SpatInfo = spatInfo;
        }

        /// <summary>
        /// The action names of the sequence the editor works on: filled by
        /// SeqParserHelper.LoadSeq, added to by CreateSeqAction, followed by a rename and
        /// taken from by SeqModelHelper.Remove.
        /// </summary>
        public static ICollection<string> Names
        {
            get { return _names; }
        }

        public override string Name
        {
            get { return _name; }
            set
            {
                int index = _names.IndexOf(_name);
                if (_name != value && index >= 0)
                {
                    _names[index] = value;
                }
                base.Name = value;
            }
        }

        public string Key
        {
            get { return _key; }
            set
            {
                if (_key != value)
                {
                    _key = value;
                    MarkEdited();
                }
            }
        }

        /// <summary>
        /// A pre-action runs before the test proper (the framework holds its results back).
        /// </summary>
        internal bool Pre { get; private set; }

        public SeqSpatInfo SpatInfo { get; private set; }

        public SeqParam FlowCtrl { get; internal set; }
        public SeqParam Option { get; internal set; }
        public SeqParam Param { get; internal set; }
    }
}
