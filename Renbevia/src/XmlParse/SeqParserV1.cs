/*
 * Reads a sequence XML file into a tree of folders and actions, each action carrying three
 * parameter trees, and writes that tree back. The constructor reads the root and the header, then
 * each node recursively; for every action it applies group counts. It then clears all edited
 * marks, so a fresh load shows no edits even though group counting creates copies marked edited.
 * Save rebuilds the XML from the model and leaves out empty attributes. The two queries search
 * enabled actions in document order. Bad content ends in an exception naming the problem and,
 * where known, the line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Renbevia.XmlParse
{
    /// <summary>
    /// Holds the project name from the header's ProjectInfo element; the parser never leaves it
    /// null.
    /// </summary>
    public class SeqProjectInfo
    {
        public string ProjectName { get; internal set; }
    }

    public class SeqHeader
    {
        private SeqProjectInfo _projectInfo = new SeqProjectInfo();

        public SeqProjectInfo ProjectInfo
        {
            get { return _projectInfo; }
        }
    }

    /// <summary>
    /// One .SEQ file read into the model (format in README):
    /// &lt;Sequence Lock&gt; holds &lt;Header&gt;&lt;ProjectInfo ProjectName/&gt;&lt;/Header&gt;, then
    /// &lt;Folder Name Enabled Description&gt; and &lt;Action Name Key Enabled Pre Description DllName
    /// FnTag Class SubFunction ActionName&gt; elements. An action holds three &lt;Param&gt; roots
    /// named FlowCtrl, Option and Param; a &lt;Param&gt; has Name Value Control Tag Invisible
    /// Readonly Description, any other attribute, and &lt;Param&gt; children.
    /// </summary>
    public class SeqParserV1
    {
        /// <summary>
        /// Attributes that map to SeqParam's own properties; any other attribute of a &lt;Param&gt;
        /// goes into its Attribute dictionary.
        /// </summary>
        private static readonly string[] _paramAttributes = { "Name", "Value", "Control", "Tag", "Invisible", "Readonly", "Description" };

        private SeqHeader _header = new SeqHeader();

        /// <summary>
        /// Reads the file; a file that is not a sequence throws with the reason.
        /// </summary>
        public SeqParserV1(string path)
        {
            // SetLineInfo keeps line numbers so that the error messages below can cite them.
            // Malformed XML throws here and the exception reaches the caller.
            XElement root = XDocument.Load(path, LoadOptions.SetLineInfo).Root;
            if (root.Name != "Sequence")
            {
                throw new InvalidDataException(string.Format("{0}: <Sequence> expected, <{1}> found", path, root.Name));
            }
            // Lock defaults to false, and as with every flag, only the exact text "1" counts as
            // true.
            Sequence = new SeqSequence(Flag(root, "Lock", false));
            foreach (XElement element in root.Elements())
            {
                // Every Header element is read, and a later one overwrites the name; a Header
                // without ProjectInfo gives an empty name.
                if (element.Name == "Header")
                {
                    XElement projectInfo = element.Element("ProjectInfo");
                    _header.ProjectInfo.ProjectName = projectInfo == null ? string.Empty : Text(projectInfo, "ProjectName");
                }
                else
                {
                    // Any other top-level element must be a Folder or an Action, otherwise
                    // ReadNode throws.
                    ReadNode(element, Sequence);
                }
            }
            // Needed when the file has no Header at all, because the name is otherwise never
            // assigned and Save writes it as an attribute.
            if (_header.ProjectInfo.ProjectName == null)
            {
                _header.ProjectInfo.ProjectName = string.Empty;
            }
            // Group counting during reading marks its copies edited; clearing here makes a freshly
            // loaded file show no edits.
            ClearEdited(Sequence);
        }

        public SeqSequence Sequence { get; private set; }

        public SeqHeader Header
        {
            get { return _header; }
        }

        /// <summary>
        /// True when an enabled action is marked as a pre-action.
        /// </summary>
        public bool ExistPreAction
        {
            // Disabled folders are skipped together with everything inside them, so a pre-action
            // placed there does not count.
            get { return FindAction(Sequence, true) != null; }
        }

        /// <summary>
        /// The name of the first enabled action that is not a pre-action, or null.
        /// </summary>
        public string NotPreActionName
        {
            get
            {
                SeqAction action = FindAction(Sequence, false);
                return action == null ? null : action.Name;
            }
        }

        /// <summary>
        /// Always writes Lock and the header, then each top-level node. The file is indented UTF-8
        /// without a byte order mark, and an existing file at the path is overwritten.
        /// </summary>
        internal void Save(string path)
        {
            XElement root = new XElement("Sequence", new XAttribute("Lock", Sequence.Lock ? "1" : "0"),
                new XElement("Header", new XElement("ProjectInfo", new XAttribute("ProjectName", _header.ProjectInfo.ProjectName))));
            foreach (SeqNode node in Sequence.Children)
            {
                root.Add(WriteNode(node));
            }
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                new XDocument(root).Save(writer);
            }
        }

        /// <summary>
        /// Resets the edited marks on this node and everything under it, including each action's
        /// three parameter roots.
        /// </summary>
        internal static void ClearEdited(SeqNode node)
        {
            node.SetEdited(false);
            if (node is SeqFolder)
            {
                foreach (SeqNode child in (node as SeqFolder).Children)
                {
                    ClearEdited(child);
                }
            }
            else
            {
                SeqAction action = node as SeqAction;
                action.FlowCtrl.ClearEdited();
                action.Option.ClearEdited();
                action.Param.ClearEdited();
            }
        }

        /// <summary>
        /// Fills FlowCtrl, Option and Param from the &lt;Param&gt; roots under element (a root that
        /// is missing stays empty) and applies the group counts.
        /// </summary>
        internal static void ReadParams(XElement element, SeqAction action)
        {
            // Placeholders, so that a root missing from the file still exists as an empty
            // parameter and is written back on save as a <Param> carrying only its Name.
            action.FlowCtrl = new SeqParam("FlowCtrl", string.Empty, string.Empty, string.Empty, string.Empty, false, false);
            action.Option = new SeqParam("Option", string.Empty, string.Empty, string.Empty, string.Empty, false, false);
            action.Param = new SeqParam("Param", string.Empty, string.Empty, string.Empty, string.Empty, false, false);
            foreach (XElement child in element.Elements())
            {
                SeqParam param = ReadParam(child);
                // A repeated root replaces the earlier one; any name other than these three aborts
                // the load.
                switch (param.Name)
                {
                    case "FlowCtrl":
                        action.FlowCtrl = param;
                        break;
                    case "Option":
                        action.Option = param;
                        break;
                    case "Param":
                        action.Param = param;
                        break;
                    default:
                        throw new InvalidDataException(string.Format("Action {0}: unknown parameter root {1}", action.Name, param.Name));
                }
            }
            // SetOwner runs first so that the entries group counting copies inherit the action as
            // their owner.
            foreach (SeqParam param in new SeqParam[] { action.FlowCtrl, action.Option, action.Param })
            {
                param.SetOwner(action);
                ApplyGroupCounts(param);
            }
        }

        /// <summary>
        /// Children are handled before their parent. Nested groups are therefore sized first, and a
        /// parent group that copies its last entry copies the nested entries too.
        /// </summary>
        private static void ApplyGroupCounts(SeqParam param)
        {
            foreach (SeqParam child in param.Children.ToArray())
            {
                ApplyGroupCounts(child);
            }
            if (param.Control == "Group")
            {
                param.ApplyGroupCount();
            }
        }

        private static void ReadNode(XElement element, SeqFolder parent)
        {
            SeqNode node;
            // Folders recurse into their children, which are read the same way as top-level
            // elements, so a Header inside a folder throws.
            if (element.Name == "Folder")
            {
                SeqFolder folder = new SeqFolder(Name(element), Flag(element, "Enabled", true), Text(element, "Description"));
                foreach (XElement child in element.Elements())
                {
                    ReadNode(child, folder);
                }
                node = folder;
            }
            else if (element.Name == "Action")
            {
                SeqSpatInfo spatInfo = new SeqSpatInfo(Text(element, "DllName"), Text(element, "FnTag"), Text(element, "Class"),
                    Text(element, "SubFunction"), Text(element, "ActionName"));
                // Enabled defaults to true and Pre to false when the attribute is missing.
                SeqAction action = new SeqAction(Name(element), Flag(element, "Enabled", true), Text(element, "Description"),
                    Text(element, "Key"), Flag(element, "Pre", false), spatInfo);
                ReadParams(element, action);
                node = action;
            }
            else
            {
                throw new InvalidDataException(string.Format("Line {0}: unknown element <{1}>", ((IXmlLineInfo)element).LineNumber, element.Name));
            }
            // The parent link is set, and Children keeps document order, which FindAction and Save
            // rely on.
            node.Parent = parent;
            parent.Children.Add(node);
        }

        private static SeqParam ReadParam(XElement element)
        {
            // Below an action, every element at any depth must be a <Param>.
            if (element.Name != "Param")
            {
                throw new InvalidDataException(string.Format("Line {0}: <Param> expected, <{1}> found", ((IXmlLineInfo)element).LineNumber, element.Name));
            }
            SeqParam param = new SeqParam(Name(element), Text(element, "Value"), Text(element, "Control"), Text(element, "Tag"),
                Text(element, "Description"), Flag(element, "Invisible", false), Flag(element, "Readonly", false));
            foreach (XAttribute attribute in element.Attributes())
            {
                // Extra attributes are stored by local name and are written back after the known
                // ones.
                if (Array.IndexOf(_paramAttributes, attribute.Name.LocalName) < 0)
                {
                    param.Attribute[attribute.Name.LocalName] = attribute.Value;
                }
            }
            foreach (XElement child in element.Elements())
            {
                param.AddChild(ReadParam(child));
            }
            return param;
        }

        private static XElement WriteNode(SeqNode node)
        {
            XElement element;
            // Enabled is always written for folders and actions; an empty Description or other
            // text is left out, which reads back as empty.
            if (node is SeqFolder)
            {
                element = new XElement("Folder", new XAttribute("Name", node.Name), new XAttribute("Enabled", node.Enabled ? "1" : "0"));
                AddText(element, "Description", node.Description);
                foreach (SeqNode child in (node as SeqFolder).Children)
                {
                    element.Add(WriteNode(child));
                }
                return element;
            }
            SeqAction action = node as SeqAction;
            element = new XElement("Action", new XAttribute("Name", node.Name));
            AddText(element, "Key", action.Key);
            element.Add(new XAttribute("Enabled", node.Enabled ? "1" : "0"));
            // Pre, Invisible and Readonly are written only when true, which matches their false
            // defaults on reading.
            if (action.Pre)
            {
                element.Add(new XAttribute("Pre", "1"));
            }
            AddText(element, "Description", node.Description);
            AddText(element, "DllName", action.SpatInfo.DllName);
            AddText(element, "FnTag", action.SpatInfo.FnTag);
            AddText(element, "Class", action.SpatInfo.Class);
            AddText(element, "SubFunction", action.SpatInfo.SubFunction);
            AddText(element, "ActionName", action.SpatInfo.ActionName);
            // All three roots are always written, placeholders included, in the order FlowCtrl,
            // Option, Param.
            element.Add(WriteParam(action.FlowCtrl), WriteParam(action.Option), WriteParam(action.Param));
            return element;
        }

        private static XElement WriteParam(SeqParam param)
        {
            XElement element = new XElement("Param", new XAttribute("Name", param.Name));
            AddText(element, "Value", param.Value);
            AddText(element, "Control", param.Control);
            AddText(element, "Tag", param.Tag);
            if (param.Invisible)
            {
                element.Add(new XAttribute("Invisible", "1"));
            }
            if (param.Readonly)
            {
                element.Add(new XAttribute("Readonly", "1"));
            }
            AddText(element, "Description", param.Description);
            foreach (KeyValuePair<string, string> pair in param.Attribute)
            {
                element.Add(new XAttribute(pair.Key, pair.Value));
            }
            foreach (SeqParam child in param.Children)
            {
                element.Add(WriteParam(child));
            }
            return element;
        }

        /// <summary>
        /// Depth-first search in document order. A folder with no match returns null, and the
        /// search goes on with the next sibling.
        /// </summary>
        private static SeqAction FindAction(SeqFolder folder, bool pre)
        {
            foreach (SeqNode node in folder.Children)
            {
                if (!node.Enabled)
                {
                    continue;
                }
                SeqAction action = node is SeqFolder ? FindAction(node as SeqFolder, pre) : node as SeqAction;
                if (action != null && action.Pre == pre)
                {
                    return action;
                }
            }
            return null;
        }

        private static string Name(XElement element)
        {
            string name = Text(element, "Name");
            // A missing Name and an empty one are both rejected, because Text returns empty text
            // for a missing attribute.
            if (name.Length == 0)
            {
                throw new InvalidDataException(string.Format("Line {0}: <{1}> without a Name", ((IXmlLineInfo)element).LineNumber, element.Name));
            }
            return name;
        }

        private static string Text(XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? string.Empty : attribute.Value;
        }

        private static bool Flag(XElement element, string name, bool def)
        {
            XAttribute attribute = element.Attribute(name);
            // Only "1" is true, so "true", "yes" and "0" all give false; a missing attribute gives
            // the default.
            return attribute == null ? def : attribute.Value == "1";
        }

        private static void AddText(XElement element, string name, string value)
        {
            // Null and empty values write no attribute, so on reading they come back as empty
            // strings.
            if (!string.IsNullOrEmpty(value))
            {
                element.Add(new XAttribute(name, value));
            }
        }
    }
}
