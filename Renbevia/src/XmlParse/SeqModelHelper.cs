/*
 * Every edit moves nodes through the private Detach and Insert pair. Detach takes a node out of
 * its folder. Insert puts it at an index, marks it and its top sequence edited, and raises
 * "Parent". Remove instead marks the old folder, detaches the node and drops the action names of
 * its whole subtree from SeqAction.Names.
 */
using System;
using System.Xml.Linq;

namespace Renbevia.XmlParse
{
    /// <summary>
    /// The edits of the sequence tree. Each one updates the model, SeqAction.Names and the Edited
    /// flags, then raises SeqNode.Static_PropertyChanged "Parent" for the node.
    /// </summary>
    public static class SeqModelHelper
    {
        /// <summary>
        /// A new enabled action whose parameters come from the template rcData: the
        /// &lt;Param&gt; roots FlowCtrl, Option and Param, as inside an &lt;Action&gt; of a file.
        /// </summary>
        public static SeqAction CreateSeqAction(string libName, string funcName, string subFunctionName, string actionName, string className, string rcData, string name, string description)
        {
            SeqSpatInfo spatInfo = new SeqSpatInfo(libName, funcName, className, subFunctionName, actionName);
            SeqAction action = new SeqAction(name, true, description, string.Empty, false, spatInfo);
            // Wrapping rcData in an Action element lets ReadParams read the template as it reads
            // an action in a file.
            SeqParserV1.ReadParams(XElement.Parse("<Action>" + rcData + "</Action>"), action);
            SeqAction.Names.Add(name);
            return action;
        }

        public static SeqFolder CreateSeqFolder(string name)
        {
            return new SeqFolder(name, true, string.Empty);
        }

        /// <summary>
        /// Puts node first in folder.
        /// </summary>
        public static void AddInto(SeqNode node, SeqFolder folder)
        {
            Detach(node);
            Insert(node, folder, 0);
        }

        public static void InsertAfter(SeqNode node, SeqNode after)
        {
            Detach(node);
            // The index is taken after Detach, so a move within one folder counts the shortened
            // list: moving A after B in [A, B, C] leaves [B, C], gives index 0 + 1, then [B, A,
            // C].
            Insert(node, after.Parent, after.Parent.Children.IndexOf(after) + 1);
        }

        public static void MoveBefore(SeqNode node, SeqNode target)
        {
            Detach(node);
            Insert(node, target.Parent, target.Parent.Children.IndexOf(target));
        }

        public static void MoveAfter(SeqNode node, SeqNode target)
        {
            InsertAfter(node, target);
        }

        public static void MoveInto(SeqNode node, SeqFolder folder)
        {
            AddInto(node, folder);
        }

        public static void Remove(SeqNode node)
        {
            if (node.Parent == null)
            {
                return;
            }
            // The parent is marked before Detach, because afterwards the node no longer reaches
            // the top sequence.
            node.Parent.MarkEdited();
            Detach(node);
            RemoveNames(node);
            SeqNode.RaiseStatic(node, "Parent");
        }

        private static void Detach(SeqNode node)
        {
            if (node.Parent != null)
            {
                node.Parent.Children.Remove(node);
                node.Parent = null;
            }
        }

        private static void Insert(SeqNode node, SeqFolder folder, int index)
        {
            folder.Children.Insert(index, node);
            node.Parent = folder;
            // Parent is set first so that MarkEdited climbs to the new top sequence.
            node.MarkEdited();
            SeqNode.RaiseStatic(node, "Parent");
        }

        private static void RemoveNames(SeqNode node)
        {
            if (node is SeqAction)
            {
                SeqAction.Names.Remove(node.Name);
                return;
            }
            // Anything that is not an action is taken as a folder, and each action in the subtree
            // drops one matching name.
            foreach (SeqNode child in (node as SeqFolder).Children)
            {
                RemoveNames(child);
            }
        }
    }
}
