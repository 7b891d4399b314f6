/*
 * Loads the default sequence kept beside the tests, edits it through SeqModelHelper and node
 * properties, saves it and loads it back, comparing whole trees as strings built by the two Dump
 * methods. Other tests cover grouped parameters, files that fail to parse, the read-only check,
 * the pre-action mark and the static list of action names. SeqParserHelper is one shared instance,
 * so each test loads the file it needs before asserting on Parser or SeqPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Renbevia.XmlParse;
using Xunit;

namespace Renbevia.Tests
{
    public class XmlParseTests
    {
        /// <summary>
        /// Parameter XML for CreateSeqAction: a FlowCtrl group with a FailStop check box and a
        /// Param group with a Level combo box offering 1, 2 and 3.
        /// </summary>
        const string Template =
            "<Param Name=\"FlowCtrl\"><Param Name=\"FailStop\" Value=\"1\" Control=\"CheckBox\" /></Param>" +
            "<Param Name=\"Param\"><Param Name=\"Level\" Value=\"3\" Control=\"ComboBox\" Elements=\"1,2,3\" /></Param>";

        static string DefaultSeq
        {
            // Project/Default.SEQ under the test run's base folder; the tests expect its top level
            // to start with a folder followed by two actions.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Project", "Default.SEQ"); }
        }

        static string TempFile(string text)
        {
            // A unique .SEQ path in the temp folder; given an empty string it serves as a target
            // for SaveSeqAs.
            string path = Path.Combine(Path.GetTempPath(), "seq" + Guid.NewGuid().ToString("N") + ".SEQ");
            File.WriteAllText(path, text);
            return path;
        }

        static SeqParam Child(SeqParam param, string name)
        {
            return param.Children.First(p => p.Name == name);
        }

        static string Dump(SeqNode node)
        {
            // Name plus + or - for Enabled, then a folder's children in brackets, or an action's
            // Key and its three parameter groups in parentheses; a disabled GsmTxPower keyed G1
            // starts "GsmTxPower-G1(". Any node that is not a folder is read as an action.
            string text = node.Name + (node.Enabled ? "+" : "-");
            if (node is SeqFolder)
            {
                return text + "[" + string.Join(",", (node as SeqFolder).Children.Select(Dump)) + "]";
            }
            SeqAction action = node as SeqAction;
            return text + action.Key + "(" + Dump(action.FlowCtrl) + Dump(action.Option) + Dump(action.Param) + ")";
        }

        static string Dump(SeqParam param)
        {
            // Writes every parameter field, the attributes in enumeration order and the children
            // in braces, so two dumps match only when values, flags and attribute order all match.
            string attributes = string.Join(";", param.Attribute.Select(a => a.Key + "=" + a.Value));
            return param.Name + "=" + param.Value + "/" + param.Control + "/" + param.Tag + "/" + param.Invisible + "/" + param.Readonly +
                "/" + attributes + "{" + string.Join(",", param.Children.Select(Dump)) + "}";
        }

        [Fact]
        public void EditedSequenceSavesAndLoadsBackWithTheSameTreeAndValues()
        {
            SeqParserHelper helper = SeqParserHelper.Instance;
            string msg = "";
            Assert.True(helper.LoadSeq(DefaultSeq, ref msg), msg);
            SeqSequence root = helper.Parser.Sequence;
            Assert.Equal("Default", helper.Parser.Header.ProjectInfo.ProjectName);
            Assert.False(root.Edited);

            // Static_PropertyChanged is raised for all nodes, so the handler logs, in order, each
            // node whose Parent changes; it is detached in finally because the static event
            // outlives the test.
            var parents = new List<SeqNode>();
            System.ComponentModel.PropertyChangedEventHandler onParent = (s, e) =>
            {
                if (e.PropertyName == "Parent") parents.Add(s as SeqNode);
            };
            SeqNode.Static_PropertyChanged += onParent;
            try
            {
                SeqFolder prepare = (SeqFolder)root.Children[0];
                SeqAction gsm = (SeqAction)root.Children[1];
                SeqAction disconnect = (SeqAction)root.Children[2];
                SeqFolder folder = SeqModelHelper.CreateSeqFolder("Extra");
                SeqModelHelper.InsertAfter(folder, gsm);
                SeqAction added = SeqModelHelper.CreateSeqAction("GsmTest", "Tx", "Tx Level", "TxLevel", "TxLevel", Template, "TxLevel", "Level check");
                SeqModelHelper.AddInto(added, folder);
                SeqModelHelper.MoveInto(disconnect, folder);
                SeqModelHelper.MoveBefore(gsm, prepare);
                SeqNode readSn = prepare.Children[1];
                SeqModelHelper.Remove(readSn);
                // Each of the five operations changes exactly one node's Parent, in call order,
                // and the removed node is left with none.
                Assert.Equal(new SeqNode[] { folder, added, disconnect, gsm, readSn }, parents);
                Assert.Same(folder, disconnect.Parent);
                Assert.Null(readSn.Parent);

                // Enabled, Key and parameter values all count as edits, and Edited shows on the
                // changed parameter, its action and the root.
                gsm.Enabled = false;
                gsm.Key = "G1";
                Child(disconnect.Param, "Power Off").Value = "1";
                Child(added.Param, "Level").Value = "2";
                Assert.True(root.Edited && gsm.Edited && Child(added.Param, "Level").Edited);
            }
            finally
            {
                SeqNode.Static_PropertyChanged -= onParent;
            }

            string expected = Dump(root);
            string saved = TempFile("");
            Assert.True(helper.SaveSeqAs(saved, ref msg), msg);
            // SaveSeqAs makes the new file the current path and clears Edited throughout the tree,
            // down to the parameters of untouched actions.
            Assert.Equal(saved, helper.SeqPath);
            Assert.False(root.Edited);
            Assert.False(Child(((SeqAction)root.Children[0]).FlowCtrl, "FailStop").Edited);

            Assert.True(helper.LoadSeq(saved, ref msg), msg);
            Assert.Equal(expected, Dump(helper.Parser.Sequence));
            // MoveBefore put this action ahead of the first folder, so it leads the reloaded tree,
            // disabled and keyed G1; the checked prefix is 14 characters.
            Assert.Equal("GsmTxPower-G1(", Dump(helper.Parser.Sequence.Children[0]).Substring(0, 14));
        }

        [Fact]
        public void SavingAnUneditedSequenceWritesTheSameFile()
        {
            string msg = "";
            Assert.True(SeqParserHelper.Instance.LoadSeq(DefaultSeq, ref msg), msg);
            string saved = TempFile("");
            Assert.True(SeqParserHelper.Instance.SaveSeqAs(saved, ref msg), msg);
            // An unedited tree must save to the same text, apart from line endings and surrounding
            // whitespace.
            Assert.Equal(File.ReadAllText(DefaultSeq).Replace("\r\n", "\n").Trim(), File.ReadAllText(saved).Replace("\r\n", "\n").Trim());
        }

        [Fact]
        public void GroupCountShowsThatManyEntriesCopyingTheLast()
        {
            string msg = "";
            Assert.True(SeqParserHelper.Instance.LoadSeq(DefaultSeq, ref msg), msg);
            SeqAction gsm = (SeqAction)SeqParserHelper.Instance.Parser.Sequence.Children[1];
            SeqParam points = Child(gsm.Param, "Points");
            // GroupCount sets how many Point entries are shown after it.
            Assert.Equal(new[] { "GroupCount", "Point1", "Point2" }, points.ChildrenDisplay.Select(p => p.Name));

            // Raising it to 3 adds Point3, expected to copy the values of Point2, the last entry,
            // and marks the action edited.
            Child(points, "GroupCount").Value = "3";
            Assert.Equal(new[] { "GroupCount", "Point1", "Point2", "Point3" }, points.ChildrenDisplay.Select(p => p.Name));
            Assert.Equal("698", Child(Child(points, "Point3"), "Channel").Value);
            Assert.True(gsm.Edited);

            // Lowering it to 1 hides entries instead of deleting them: Children still holds
            // GroupCount and all three points.
            Child(points, "GroupCount").Value = "1";
            Assert.Equal(new[] { "GroupCount", "Point1" }, points.ChildrenDisplay.Select(p => p.Name));
            Assert.Equal(4, points.Children.Count);
        }

        [Fact]
        public void BadFileGivesFalseAndAMessageAndKeepsTheLoadedSequence()
        {
            string msg = "";
            Assert.True(SeqParserHelper.Instance.LoadSeq(DefaultSeq, ref msg), msg);
            SeqParserV1 loaded = SeqParserHelper.Instance.Parser;
            // An unclosed element, an unknown element name and an unexpected root each make
            // LoadSeq fail with a message, while the parser and path from the last good load stay
            // in place.
            foreach (string text in new[] { "<Sequence><Action Name=\"A\">", "<Sequence><Step Name=\"A\" /></Sequence>", "<Steps />" })
            {
                msg = "";
                Assert.False(SeqParserHelper.Instance.LoadSeq(TempFile(text), ref msg));
                Assert.NotEqual("", msg);
            }
            Assert.Same(loaded, SeqParserHelper.Instance.Parser);
            Assert.Equal(DefaultSeq, SeqParserHelper.Instance.SeqPath);
        }

        [Fact]
        public void ReadOnlyFileIsDetected()
        {
            string path = TempFile("<Sequence />");
            Assert.False(SeqParserHelper.Instance.IsSeqReadOnly(path));
            // The check follows the file's read-only attribute, which is reset afterwards so the
            // file can be changed or deleted again.
            File.SetAttributes(path, FileAttributes.ReadOnly);
            Assert.True(SeqParserHelper.Instance.IsSeqReadOnly(path));
            File.SetAttributes(path, FileAttributes.Normal);
        }

        [Fact]
        public void PreActionMarkAndFirstActionAfterIt()
        {
            // Flash is marked Pre and Off is disabled, so the first action after the pre-action
            // that NotPreActionName is expected to give is Cal.
            string path = TempFile(
                "<Sequence><Header><ProjectInfo ProjectName=\"P\" /></Header>" +
                "<Folder Name=\"F\" Enabled=\"1\"><Action Name=\"Flash\" Pre=\"1\" /><Action Name=\"Off\" Enabled=\"0\" /></Folder>" +
                "<Action Name=\"Cal\" /><Action Name=\"Rf\" /></Sequence>");
            string msg = "";
            Assert.True(SeqParserHelper.Instance.LoadSeq(path, ref msg), msg);
            SeqParserV1 parser = SeqParserHelper.Instance.Parser;
            Assert.True(parser.ExistPreAction);
            Assert.Equal("Cal", parser.NotPreActionName);

            ((SeqFolder)parser.Sequence.Children[0]).Children[0].Enabled = false;
            // ExistPreAction follows the current Enabled flags rather than the state at load, so
            // disabling the only pre-action turns it off.
            Assert.False(parser.ExistPreAction);
            Assert.True(SeqParserHelper.Instance.LoadSeq(DefaultSeq, ref msg), msg);
            Assert.False(SeqParserHelper.Instance.Parser.ExistPreAction);
            Assert.Equal("ConnectPhone", SeqParserHelper.Instance.Parser.NotPreActionName);
        }

        [Fact]
        public void NamesFollowLoadCreateRenameAndRemove()
        {
            string msg = "";
            Assert.True(SeqParserHelper.Instance.LoadSeq(DefaultSeq, ref msg), msg);
            // Names is static and expected to be refilled on each load, so after this load it
            // holds exactly the default file's four action names.
            Assert.Equal(new[] { "ConnectPhone", "Disconnect", "GsmTxPower", "ReadSN" }, SeqAction.Names.OrderBy(n => n));
            SeqSequence root = SeqParserHelper.Instance.Parser.Sequence;

            // The new name is registered as soon as the action is created, before it is placed in
            // the tree, and renaming swaps the old name for the new one.
            SeqAction added = SeqModelHelper.CreateSeqAction("PhoneCommand", "Info", "Read SN", "ReadSN", "ReadSN", Template, "ReadSN1", "");
            Assert.Contains("ReadSN1", SeqAction.Names);
            SeqModelHelper.AddInto(added, root);
            added.Name = "ReadSN2";
            Assert.Contains("ReadSN2", SeqAction.Names);
            Assert.DoesNotContain("ReadSN1", SeqAction.Names);

            // Removing a folder also drops the names of the actions inside it, here ConnectPhone
            // and ReadSN.
            SeqModelHelper.Remove(root.Children.OfType<SeqFolder>().First());
            Assert.Equal(new[] { "Disconnect", "GsmTxPower", "ReadSN2" }, SeqAction.Names.OrderBy(n => n));
        }
    }
}
