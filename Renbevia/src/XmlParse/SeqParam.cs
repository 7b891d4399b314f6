/*
 * Models one action parameter as a tree in which each node keeps its value, a child list, a parent
 * link and the owning action. A real change to Value marks the node edited and informs the owner.
 * When the node is the GroupCount child of a group, the change also makes the group copy or hide
 * entries, and this happens before listeners are told. Children must be attached with AddChild,
 * and the owner set, before group counting runs, because copies take both from the group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Renbevia.XmlParse
{
    public class ParamList : List<SeqParam>
    {
    }

    /// <summary>
    /// One parameter of an action, a tree like the &lt;Param&gt; elements of the file. A "Group"
    /// parameter holds a "GroupCount" child and its entries; the first GroupCount entries are
    /// shown, missing ones are copied from the last, the others are hidden (Invisible).
    /// </summary>
    public class SeqParam : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised for every property change of any parameter, with the property name.
        /// </summary>
        public static event Action<SeqParam, string> SeqParamChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        private string _value;
        /// <summary>
        /// Becomes true on a real change of Value and on every copy that Copy makes; ClearEdited
        /// resets it for the whole subtree.
        /// </summary>
        private bool _edited;
        /// <summary>
        /// After construction, only ApplyGroupCount changes it, and only on a group's entries.
        /// </summary>
        private bool _invisible;
        /// <summary>
        /// Kept in file order, because a group's entries are counted by their position in this
        /// list, with the GroupCount child left out.
        /// </summary>
        private ParamList _children = new ParamList();
        private Dictionary<string, string> _attribute = new Dictionary<string, string>();

        internal SeqParam(string name, string value, string control, string tag, string description, bool invisible, bool readOnly)
        {
            Name = name;
            _value = value;
            Control = control;
            Tag = tag;
            Description = description;
            _invisible = invisible;
            Readonly = readOnly;
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public string Control { get; private set; }
        public string Tag { get; private set; }
        public bool Readonly { get; private set; }

        /// <summary>
        /// The other attributes of the element, e.g. "Elements" (a comma list) and "Filter".
        /// </summary>
        public Dictionary<string, string> Attribute
        {
            get { return _attribute; }
        }

        public SeqParam Parent { get; private set; }

        internal SeqAction Owner { get; set; }

        public ParamList Children
        {
            get { return _children; }
        }

        /// <summary>
        /// The children that are not hidden, built anew on every read.
        /// </summary>
        public ParamList ChildrenDisplay
        {
            get
            {
                // A fresh list on each read, so changes to the returned list do not touch
                // Children.
                ParamList list = new ParamList();
                foreach (SeqParam child in _children)
                {
                    if (!child.Invisible)
                    {
                        list.Add(child);
                    }
                }
                return list;
            }
        }

        public string Value
        {
            get { return _value; }
            set
            {
                // Ordinal string comparison, so setting the same text raises nothing and does not
                // mark the node edited.
                if (_value == value)
                {
                    return;
                }
                _value = value;
                SetEdited(true);
                if (Owner != null)
                {
                    Owner.MarkEdited();
                }
                // Example: setting GroupCount from 2 to 4 adds two entries copied from the last
                // one. Setting it back to 2 only hides them, and raising it again shows them with
                // their old values. This runs before the Value event, so listeners already see the
                // new children.
                if (Parent != null && Name == "GroupCount" && Parent.Control == "Group")
                {
                    Parent.ApplyGroupCount();
                }
                Raise("Value");
            }
        }

        public bool Edited
        {
            get { return _edited; }
        }

        public bool Invisible
        {
            get { return _invisible; }
        }

        internal void AddChild(SeqParam child)
        {
            child.Parent = this;
            _children.Add(child);
        }

        internal void SetOwner(SeqAction owner)
        {
            Owner = owner;
            foreach (SeqParam child in _children)
            {
                child.SetOwner(owner);
            }
        }

        internal void ClearEdited()
        {
            SetEdited(false);
            foreach (SeqParam child in _children)
            {
                child.ClearEdited();
            }
        }

        internal void ApplyGroupCount()
        {
            SeqParam count = null;
            List<SeqParam> entries = new List<SeqParam>();
            foreach (SeqParam child in _children)
            {
                if (child.Name == "GroupCount")
                {
                    count = child;
                }
                else
                {
                    entries.Add(child);
                }
            }
            int n;
            // Leaves the group unchanged when there is no GroupCount child, when there is no entry
            // to copy from, or when the trimmed count is not an integer (empty text, "abc").
            if (count == null || entries.Count == 0 || !int.TryParse(count.Value.Trim(), out n))
            {
                return;
            }
            while (entries.Count < n)
            {
                // Copies the current last entry, which after the first pass is the previous copy.
                SeqParam copy = entries[entries.Count - 1].Copy();
                // Trailing digits give way to the new position: with entries "Item1" to "Item3"
                // and a count of 5, the copies are named "Item4" and then "Item5".
                copy.Name = Regex.Replace(copy.Name, @"\d+$", string.Empty) + (entries.Count + 1);
                // Copy leaves Owner null, so the owner is set here for the copy and its whole
                // subtree.
                copy.SetOwner(Owner);
                AddChild(copy);
                entries.Add(copy);
            }
            for (int i = 0; i < entries.Count; ++i)
            {
                // A count of zero or below hides every entry; entries beyond the count stay in
                // Children and keep their values.
                entries[i].SetInvisible(i >= n);
            }
        }

        /// <summary>
        /// Deep copy with a fresh attribute dictionary and copied children. The copy starts visible
        /// and marked edited, with no parent or owner until the caller attaches it.
        /// </summary>
        private SeqParam Copy()
        {
            SeqParam copy = new SeqParam(Name, _value, Control, Tag, Description, false, Readonly);
            copy._edited = true;
            foreach (KeyValuePair<string, string> pair in _attribute)
            {
                copy._attribute.Add(pair.Key, pair.Value);
            }
            foreach (SeqParam child in _children)
            {
                copy.AddChild(child.Copy());
            }
            return copy;
        }

        private void SetEdited(bool edited)
        {
            if (_edited != edited)
            {
                _edited = edited;
                Raise("Edited");
            }
        }

        private void SetInvisible(bool invisible)
        {
            if (_invisible != invisible)
            {
                _invisible = invisible;
                Raise("Invisible");
            }
        }

        private void Raise(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            if (SeqParamChanged != null)
            {
                SeqParamChanged(this, propertyName);
            }
        }
    }
}
