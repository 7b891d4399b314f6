using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Global.GUIHelp;
using Renbevia.Option;
using Renbevia.ServerHelp;
using Renbevia.UiSpace;
using Renbevia.XmlParse;
using XmlEditorPlugin;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// The sequence editor page (FrmSeq with its MyTreeView) on copies of the default sequence,
    /// with the framework started as the main window starts it. Its dialogs are answered by a
    /// timer while they run.
    /// </summary>
    [Collection("Framework")]
    public class EditorTests : IDisposable
    {
        // One page for the whole run: its bus handlers stay registered, as in the program.
        private static FrmSeq _page;

        private readonly FrameworkFixture _fw;
        private readonly string _seq;

        public EditorTests(FrameworkFixture fw)
        {
            _fw = fw;
            Directory.SetCurrentDirectory(fw.Dir);
            App.StartupPath = AppDomain.CurrentDomain.BaseDirectory;
            App.ResPath = App.StartupPath + "/UI/_res";
            _seq = Path.Combine(fw.Dir, "edit" + Guid.NewGuid().ToString("N") + ".SEQ");
            File.Copy(fw.DefaultSeq, _seq);
            if (_page == null)
            {
                string msg = "";
                Assert.True(SeqParserHelper.Instance.LoadSeq(_seq, ref msg), msg);
                OptionHelper.Instance.SeqPath = _seq;
                ReadCatalogue();
                // Not shown: other tests answer their dialogs by looking through the open forms.
                _page = new FrmSeq();
                _page.Init();
            }
            Load(_seq);
        }

        /// <summary>
        /// The page loads the engine from the runner's own folder, which has no catalogue: the
        /// engine gets the test's sequence back for the tests that follow.
        /// </summary>
        public void Dispose()
        {
            DutManagerHelper.Instance.LoadSeqFile(_fw.SpatLib, _seq);
        }

        /// <summary>
        /// The SpatLib catalogue of App/SpatLib as SpatlibHelp.Init lists it; Init looks beside the
        /// entry program, which under the test runner is the runner's own folder.
        /// </summary>
        private static void ReadCatalogue()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App", "SpatLib", "SpatLib.xml");
            foreach (XElement library in XDocument.Load(file).Root.Elements("Library"))
            {
                var info = new SpatlibHelp.SpatInfo { LibaryName = (string)library.Attribute("Name") };
                info.data.funcList = new List<SpatlibHelp.SpatFunc>();
                foreach (XElement function in library.Elements("Function"))
                {
                    var func = new SpatlibHelp.SpatFunc { funcName = (string)function.Attribute("Name"), actionList = new List<SpatlibHelp.SpatAction>() };
                    foreach (XElement action in function.Elements("Action"))
                    {
                        var spatAction = new SpatlibHelp.SpatAction
                        {
                            className = (string)action.Attribute("Class"),
                            actionName = (string)action.Attribute("Name"),
                            subFunctionName = (string)action.Attribute("SubFunction"),
                            description = (string)action.Attribute("Description"),
                        };
                        spatAction.rc.data = string.Concat(action.Elements());
                        func.actionList.Add(spatAction);
                    }
                    info.data.funcList.Add(func);
                }
                SpatlibHelp.Instance.SpatInfoLst.Add(info);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static TreeView Tree
        {
            get { return Field<TreeView>(_page, "_nodeTree"); }
        }

        private static string PathText
        {
            get { return Field<TextBox>(_page, "textBox_SeqPath").Text; }
        }

        /// <summary>
        /// A sequence given from outside (the command line), as the main window passes it on.
        /// </summary>
        private static void Load(string seq)
        {
            App.Instance.AppEvent[(int)EventChannel.App].CallEvent(null, new AppEventArgs(Global.GUIHelp.EventId.LoadSeqExternal, null, EventState.Request, seq));
        }

        /// <summary>
        /// Answers the next modal dialog of type T with answer, once it shows.
        /// </summary>
        private static Timer Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form is T)
                    {
                        timer.Stop();
                        answer((T)form);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Edits a node's label as F2 does and types name.
        /// </summary>
        private static void Rename(TreeNode node, string name)
        {
            node.BeginEdit();
            foreach (Control box in node.TreeView.Controls)
            {
                if (box is TextBox)
                    box.Text = name;
            }
            node.EndEdit(false);
        }

        private static void AddActionAfter(TreeNode node)
        {
            node.TreeView.GetType().GetMethod("AddAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(TreeNode) }, null)
                .Invoke(node.TreeView, new object[] { node });
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>
        /// The main window, closed while the page has unsaved changes: the page's guard asks,
        /// and answer (a button of FormConfirmExit) is pressed.
        /// </summary>
        private static FrmMain CloseMainWindow(string answer)
        {
            var desktop = new FrmMain();
            desktop.Init();
            desktop.Show();
            using (Answer<FormConfirmExit>(f => Click(f, answer)))
            {
                desktop.Close();
            }
            return desktop;
        }

        [Fact]
        public void AnActionAddedFromTheCatalogueAndChangedIsSavedUnderANewNameAndLoadsBack()
        {
            TreeView tree = Tree;
            TreeNode root = tree.Nodes[0];
            Assert.Equal(_seq, PathText);
            Assert.Equal(3, root.Nodes.Count);

            // F3 on the last action opens the catalogue; its first action is taken as offered.
            SpatlibHelp.SpatAction first = SpatlibHelp.Instance.SpatInfoLst[0].data.funcList[0].actionList[0];
            using (Answer<AddAction>(f => Click(f, "btn_addAction")))
            {
                tree.GetType().GetMethod("AddAction", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(TreeNode) }, null)
                    .Invoke(tree, new object[] { root.Nodes[2] });
            }
            Assert.Equal(4, root.Nodes.Count);
            SeqAction action = (SeqAction)root.Nodes[3].Tag;
            Assert.Same(SeqParserHelper.Instance.Parser.Sequence, action.Parent);
            Assert.Equal(first.className, action.SpatInfo.Class);
            // Its own name is taken, so a number is added.
            Assert.Equal(first.actionName + "1", action.Name);
            Assert.EndsWith("*", PathText);

            // A rename to a name another action has is refused; a free one is taken.
            Rename(root.Nodes[3], "GsmTxPower");
            Assert.Equal(first.actionName + "1", action.Name);
            Rename(root.Nodes[3], "Reconnect");
            Assert.Equal("Reconnect", action.Name);
            Assert.Contains("Reconnect", SeqAction.Names);
            Assert.DoesNotContain(first.actionName + "1", SeqAction.Names);

            tree.SelectedNode = root.Nodes[3];
            action.Param.Children.Find(p => p.Name == "Timeout(ms)").Value = "2500";

            // Saved under the name typed into the path box when the window closes.
            string saved = Path.Combine(_fw.Dir, "saved" + Guid.NewGuid().ToString("N") + ".SEQ");
            Field<TextBox>(_page, "textBox_SeqPath").Text = saved + "*";
            using (FrmMain desktop = CloseMainWindow("btn_save"))
            {
                Assert.True(desktop.IsDisposed);
            }

            Load(_seq);
            Assert.Equal(3, Tree.Nodes[0].Nodes.Count);
            Load(saved);
            Assert.Equal(saved, PathText);
            root = Tree.Nodes[0];
            Assert.Equal("Reconnect", root.Nodes[3].Text);
            SeqAction back = (SeqAction)root.Nodes[3].Tag;
            Assert.Equal(first.className, back.SpatInfo.Class);
            Assert.Equal("2500", back.Param.Children.Find(p => p.Name == "Timeout(ms)").Value);
            Assert.False(back.Edited);
        }

        [Fact]
        public void CancelInTheUnsavedChangesGuardKeepsTheMainWindowOpen()
        {
            SeqParam powerOff = ((SeqAction)Tree.Nodes[0].Nodes[2].Tag).Param.Children[0];
            powerOff.Value = "1";
            Assert.EndsWith("*", PathText);

            using (FrmMain desktop = CloseMainWindow("btn_cancel"))
            {
                Assert.False(desktop.IsDisposed);
                Assert.True(desktop.Visible);
            }
            // Leaving without saving keeps the file as it was.
            using (FrmMain desktop = CloseMainWindow("btn_exit"))
            {
                Assert.True(desktop.IsDisposed);
            }
            Load(_seq);
            Assert.Equal("0", ((SeqAction)Tree.Nodes[0].Nodes[2].Tag).Param.Children[0].Value);
        }

        [Fact]
        public void ANameTypedWithBlanksIsCheckedAndStoredWithoutThem()
        {
            using (Answer<AddAction>(f =>
            {
                // Taken once the blanks are cut off: refused, and the dialog stays.
                f.Controls.Find("textbox_name", true)[0].Text = " GsmTxPower ";
                Click(f, "btn_addAction");
                Assert.True(f.Visible);
                f.Controls.Find("textbox_name", true)[0].Text = "  Spaced  ";
                Click(f, "btn_addAction");
            }))
            {
                AddActionAfter(Tree.Nodes[0].Nodes[2]);
            }
            Assert.Equal("Spaced", ((SeqAction)Tree.Nodes[0].Nodes[3].Tag).Name);
            Assert.Contains("Spaced", SeqAction.Names);
        }

        [Fact]
        public void AFreshLoadIsNotMarkedChangedAndAFileThatDoesNotParseKeepsTheShownSequence()
        {
            // A folder that is off holds actions that are on: the tree ticks it, the sequence stays as read.
            File.WriteAllText(_seq, File.ReadAllText(_seq).Replace("<Folder Name=\"Prepare\" Enabled=\"1\">", "<Folder Name=\"Prepare\" Enabled=\"0\">"));
            Load(_seq);
            Assert.Equal(_seq, PathText);
            Assert.False(((SeqNode)Tree.Nodes[0].Nodes[0].Tag).Enabled);
            Assert.False(SeqParserHelper.Instance.Parser.Sequence.Edited);

            string bad = Path.Combine(_fw.Dir, "bad" + Guid.NewGuid().ToString("N") + ".SEQ");
            File.WriteAllText(bad, "not a sequence");
            using (Answer<Form>(f => f.DialogResult = DialogResult.OK))
            {
                Load(bad);
            }
            Assert.Equal(_seq, PathText);
            Assert.Same(SeqParserHelper.Instance.Parser.Sequence, Tree.Nodes[0].Tag);
            Assert.Equal(3, Tree.Nodes[0].Nodes.Count);
        }

        /// <summary>
        /// Runs DUT 1 once on the test's sequence; atStart is called when the run has started.
        /// </summary>
        private void RunDut(Action atStart)
        {
            OptionHelper.Instance.LoopTest = false;
            Assert.True(DutManagerHelper.Instance.LoadSeqFile(_fw.SpatLib, _seq));
            bool active = true;
            var ended = new System.Threading.ManualResetEventSlim();
            App.Instance.AppEvent[EventType.Framework].RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkStart, (s, e) =>
            {
                if (active)
                    atStart();
            });
            App.Instance.AppEvent[EventType.Framework].RegistEvent(Renbevia.ServerHelp.EventId.AppFrameworkEnd, (s, e) =>
            {
                if (active)
                    ended.Set();
            });
            try
            {
                DutManagerHelper.Instance.StartDut(0);
                // The page passes the engine's events to this thread (its dialogs gave it a
                // window), so this thread keeps handling them while it waits.
                DateTime end = DateTime.Now.AddMinutes(1);
                while (!ended.Wait(50) && DateTime.Now < end)
                    Application.DoEvents();
                Assert.True(ended.IsSet, "the run did not end");
            }
            finally
            {
                active = false;
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in AllControls(child))
                    yield return inner;
            }
        }

        [Fact]
        public void LoadAndSaveAreLockedWhileADutTestsAndFreeAgainWhenItHasEnded()
        {
            Button load = Field<Button>(_page, "btn_load");
            Button save = Field<Button>(_page, "btn_save");
            bool locked = false;
            RunDut(() => locked = !load.Enabled && !save.Enabled);
            Assert.True(locked);
            Assert.True(load.Enabled && save.Enabled);
        }

        [Fact]
        public void WithoutTheSaveRightSaveStaysOffAfterALoadFromTheLoadButtonAndAfterARun()
        {
            Button load = Field<Button>(_page, "btn_load");
            Button save = Field<Button>(_page, "btn_save");
            OptionHelper.Instance.Privilege = 0x4;
            try
            {
                // The open dialog is answered with the test's sequence.
                using (Answer<Form>(f =>
                {
                    foreach (ComboBox box in AllControls(f).OfType<ComboBox>().Where(c => c.Text == "*.seq"))
                        box.Text = _seq;
                    AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                }))
                {
                    _page.GetType().GetMethod("OnBtnClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(_page, new object[] { load, new CtrlEvArgs(((UsrBtnID)load).ID) });
                }
                Assert.Equal(_seq, PathText);
                Assert.False(save.Enabled);

                RunDut(() => { });
                Assert.True(load.Enabled);
                Assert.False(save.Enabled);
            }
            finally
            {
                OptionHelper.Instance.Privilege = 0xFF;
                save.Enabled = true;
            }
        }
    }
}
