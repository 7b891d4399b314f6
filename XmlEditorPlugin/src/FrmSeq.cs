/*
 * Runs the sequence editor workspace: a node tree on the left, and on the right tabbed overview,
 * option and parameter views over a shared description label. Loading goes through
 * SeqParserHelper, then the tree and overview are filled from its Parser and DutManagerHelper
 * loads the same file. Saving uses SaveSeqAs and asks for a new path while the target is
 * read-only. Edits reported by the node tree or by SeqParam set _changed and append "*" to the
 * path box, and code that uses that text as a path strips the "*" first. Init wires these events,
 * and the app events that lock the buttons, ask to save on close and load files sent from
 * elsewhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Global.GUIHelp;
using Renbevia.IUI;
using Renbevia.Option;
using Renbevia.ServerHelp;
using Renbevia.XmlParse;

namespace XmlEditorPlugin
{
    [WorkspaceAttb(11, "SEQ", "0.0.0.0", @"XmlEditor.png")]
    public partial class FrmSeq : Form, IUiWorkspace
    {
        /// <summary>
        /// Workspace metadata, settable from outside; nothing in this class reads or assigns it.
        /// </summary>
        public WorkspaceAttb Attb { get; set; }

        /// <summary>
        /// Set by OnSeqChanged and cleared after a successful load or save. OnWindowClosing checks
        /// it together with Sequence.Edited, and FrmSeq_VisibleChanged checks it alone.
        /// </summary>
        private bool _changed = false;

        public FrmSeq()
        {
            // Builds the controls only; no events beyond the designer's are wired until Init runs.
            InitializeComponent();
        }

        /// <summary>
        /// Disables each button whose privilege bit is clear, initialises the four child views,
        /// then subscribes to edit, font and app events. Bits 0x2 and 0x4 are rechecked in
        /// OnAppFrameworkEnd and after a load, so the privilege gate holds after the buttons are
        /// re-enabled.
        /// </summary>
        public void Init()
        {
            if ((OptionHelper.Instance.Privilege & 0x2) == 0)//Save Seq
            {
                this.btn_save.Enabled = false;
            }

            if ((OptionHelper.Instance.Privilege & 0x4) == 0)//Load Seq
            {
                this.btn_load.Enabled = false;
            }

            _nodeTree.Init();
            _option.Init();
            _param.Init();
            _overview.Init();
            // SeqParamChanged is reached through the type, so this handler hears changes from
            // every SeqParam, not only those shown here.
            SeqParam.SeqParamChanged += OnParamChanged;
            _nodeTree.SeqChanged = OnSeqChanged;
            // Binds each control's Font, ForeColor and, where named, BackColor to an entry on the
            // General option page.
            OptionHelper.Instance.RegisterFontEvent(Page.General, @"Button: Title All",
                btn_load, @"Font", @"ForeColor", @"");
            OptionHelper.Instance.RegisterFontEvent(Page.General, @"Button: Title All",
                btn_save, @"Font", @"ForeColor", @"");
            OptionHelper.Instance.RegisterFontEvent(Page.General, @"View: Action Tree",
                _nodeTree, @"Font", @"ForeColor", @"BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.General, @"Label: Description",
                lb_desc, @"Font", @"ForeColor", @"BackColor");
            OptionHelper.Instance.RegisterFontEvent(Page.General, @"Text: Seq Path",
                textBox_SeqPath, @"Font", @"ForeColor", @"BackColor");
            // Engine events drive button locking (Working disables, AppFramework re-enables); the
            // Muliti handler carries window closing and external load requests.
            App.Instance.AppEvent[(int)EventHandlerAttribute.Handler.Engine].RegistEvent(
                Renbevia.ServerHelp.EventId.AppFramework, OnAppFrameworkEnd);
            App.Instance.AppEvent[(int)EventHandlerAttribute.Handler.Engine].RegistEvent(
                Renbevia.ServerHelp.EventId.Working, OnAppFrameworkWroking);
            App.Instance.AppEvent[(int)EventHandlerAttribute.Handler.Muliti].RegistEvent(
                Global.GUIHelp.EventId.WindowClosing, OnWindowClosing);
            App.Instance.AppEvent[(int)EventHandlerAttribute.Handler.Muliti].RegistEvent(
                Global.GUIHelp.EventId.LoadSeqExternal, OnLoadSeqExternal);
        }

        /// <summary>
        /// Returns without touching e.State when there is no parser, the sequence is locked, or
        /// neither _changed nor Sequence.Edited is set; in those cases e.State is left as the
        /// caller set it.
        /// </summary>
        private void OnWindowClosing(object sender, AppEventArgs e)
        {
            if (null == SeqParserHelper.Instance.Parser)
            {
                return;
            }

            if (SeqParserHelper.Instance.Parser.Sequence.Lock)
            {
                return;
            }

            if (!_changed && !SeqParserHelper.Instance.Parser.Sequence.Edited)
            {
                return;
            }

            // The path box may end in the "*" unsaved marker; for "C:\a.seq*" the last "*" is at
            // index 8 = Length-1, so sPath becomes "C:\a.seq".
            string sPath = textBox_SeqPath.Text;
            if (textBox_SeqPath.Text.LastIndexOf("*") == textBox_SeqPath.Text.Length - 1)
            {
                sPath = textBox_SeqPath.Text.Substring(0, textBox_SeqPath.Text.Length - 1);
            }

            // Only a read-only target forces the loop below; a writable path skips straight to
            // SaveSeqAs.
            bool bReadOnly = SeqParserHelper.Instance.IsSeqReadOnly(sPath);
            FormConfirmExit exitForm = new FormConfirmExit(bReadOnly);
            string msg = string.Empty;
            if (DialogResult.OK == exitForm.ShowDialog(this))
            {
                if (exitForm.Save)
                {
                    // Loops until a writable path is picked. Cancelling the file dialog or the
                    // read-only tip, or a failed save, returns with e.State Cancel.
                    e.State = EventState.Cancel;
                    while (bReadOnly)
                    {
                        SaveFileDialog dlg = new SaveFileDialog();
                        dlg.InitialDirectory = Path.GetDirectoryName(sPath);
                        dlg.FileName = @"*.SEQ";
                        dlg.Filter = @"SEQ File|*.SEQ";
                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            sPath = dlg.FileName;
                            // The chosen path is checked again, so picking another read-only file
                            // keeps the loop going after the user confirms the tip.
                            bReadOnly = SeqParserHelper.Instance.IsSeqReadOnly(sPath);
                            if (bReadOnly)
                            {
                                if (DialogResult.OK != MessageBox.Show(
                                LanguageHelp.GetString(@"seq_savereadonly_tip"),
                                LanguageHelp.GetString(@"save"),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1))
                                {
                                    return;
                                }
                            }
                        }
                        else
                        {
                            return;
                        }
                    }

                    if (!SeqParserHelper.Instance.SaveSeqAs(sPath, ref msg))
                    {
                        MessageBox.Show(msg);
                        return;
                    }

                }

                // OK from the exit dialog sets Intercept once any save asked for has happened; any
                // other result sets Cancel.
                e.State = EventState.Intercept;
            }
            else
            {
                e.State = EventState.Cancel;
            }
        }

        /// <summary>
        /// Disables both buttons while the engine reports work, marshalling to the UI thread when
        /// raised from another thread.
        /// </summary>
        private void OnAppFrameworkWroking(object sender, AppEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(
                    () =>
                    {
                        btn_save.Enabled = false;
                        btn_load.Enabled = false;
                    }));
                return;
            }

            btn_save.Enabled = false;
            btn_load.Enabled = false;
        }

        /// <summary>
        /// Leaves the buttons disabled while any DUT index from 0 to MaxDutCount-1 is still
        /// running; with MaxDutCount 0 the loop is skipped and the buttons are restored.
        /// </summary>
        private void OnAppFrameworkEnd(object sender, AppEventArgs e)
        {
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; ++i)
            {
                if (DutManagerHelper.Instance.IsRunning(i))
                {
                    return;
                }
            }

            if (InvokeRequired)
            {
                Invoke(new Action(
                    () =>
                    {
                        // Restores the privilege-based state from Init rather than simply
                        // enabling, so a user without the save or load bit stays locked out.
                        btn_save.Enabled = (OptionHelper.Instance.Privilege & 0x2) != 0;
                        btn_load.Enabled = (OptionHelper.Instance.Privilege & 0x4) != 0;
                    }));
                return;
            }

            btn_save.Enabled = (OptionHelper.Instance.Privilege & 0x2) != 0;
            btn_load.Enabled = (OptionHelper.Instance.Privilege & 0x4) != 0;
        }

        /// <summary>
        /// A ComboBox value change can alter which rows are shown, so both tree lists are rebuilt
        /// with state kept; other property changes only refresh nothing here.
        /// </summary>
        private void OnParamChanged(SeqParam param, string propertyName)
        {
            switch (propertyName)
            {
                case @"Value":
                    if (param.Control == @"ComboBox")
                    {
                        _option.TreeListView.RebuildAll(true);
                        _param.TreeListView.RebuildAll(true);
                    }
                    break;
                default:
                    break;
            }

            // Any edited parameter marks the sequence changed whatever property was named.
            if (param.Edited)
            {
                OnSeqChanged();
            }
        }

        /// <summary>
        /// Marks unsaved edits once; the "*" is appended only when the text does not already end in
        /// it. On an empty box LastIndexOf gives -1, which equals Length-1, so no marker is added.
        /// </summary>
        private void OnSeqChanged()
        {
            _changed = true;
            if (textBox_SeqPath.Text.LastIndexOf("*") != textBox_SeqPath.Text.Length - 1)
            {
                textBox_SeqPath.Text += "*";
            }
        }

        /// <summary>
        /// Both lists are cleared first, so a deselection or a non-action node leaves them empty.
        /// </summary>
        private void _nodeTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            _option.TreeListView.Objects = null;
            _param.TreeListView.Objects = null;

            if (_nodeTree.SelectedNode == null)
            {
                return;
            }

            if (_nodeTree.SelectedNode.Tag is SeqAction)
            {
                // The option list always holds the action's FlowCtrl group and adds the Option
                // group only when it has children.
                var list = new List<SeqParam>();
                list.Add((_nodeTree.SelectedNode.Tag as SeqAction).FlowCtrl);
                if ((_nodeTree.SelectedNode.Tag as SeqAction).Option.Children.Count != 0)
                {
                    list.Add((_nodeTree.SelectedNode.Tag as SeqAction).Option);
                }
                _option.TreeListView.SetObjects(list);
                _option.TreeListView.ExpandAll();
                // Parameters are shown from ChildrenDisplay, not from the full child list.
                _param.TreeListView.SetObjects((_nodeTree.SelectedNode.Tag as SeqAction).Param.ChildrenDisplay);
            }

            if (_nodeTree.SelectedNode.Tag is SeqAction)
            {
                lb_desc.Text = string.Format("{0}\r\nFileName: {1}\r\nFunction: {2} | Class: {3}",
                    (_nodeTree.SelectedNode.Tag as SeqNode).Description,
                    (_nodeTree.SelectedNode.Tag as SeqAction).SpatInfo.DllName,
                    (_nodeTree.SelectedNode.Tag as SeqAction).SpatInfo.FnTag,
                    (_nodeTree.SelectedNode.Tag as SeqAction).SpatInfo.Class);
            }
            else
            {
                // Non-action nodes show only their own description, read through the SeqNode cast.
                lb_desc.Text = (_nodeTree.SelectedNode.Tag as SeqNode).Description;
            }
        }

        /// <summary>
        /// Dispatches on the button ID set in the designer (btn_load 0, btn_save 2) against
        /// UsrBtnEvKind.
        /// </summary>
        private void OnBtnClicked(object sender, CtrlEvArgs ev)
        {
            string msg = @"";
            switch (ev.ID)
            {
                case (int)UsrBtnEvKind.Load:
                    {
                        // Each load starts in the Project folder under the app base directory,
                        // even though the previous folder is stored just below.
                        dlg_openFile.InitialDirectory = @Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Project");
                        dlg_openFile.FileName = @"*.seq";
                        dlg_openFile.Filter = @"SEQ File|*.SEQ|All files(*.*)|*.*";
                        if (DialogResult.OK != dlg_openFile.ShowDialog())
                        {
                            break;
                        }

                        string sPath = dlg_openFile.FileName;
                        dlg_openFile.InitialDirectory = Path.GetDirectoryName(sPath);
                        // Views are emptied before parsing, so a failed load leaves an empty
                        // editor rather than the previous sequence.
                        textBox_SeqPath.Text = sPath;
                        _param.TreeListView.Objects = null;
                        _option.TreeListView.Objects = null;
                        _overview.Root = null;
                        _nodeTree.Nodes.Clear();
                        if (!SeqParserHelper.Instance.LoadSeq(sPath, ref msg))
                        {
                            // On a parse failure the path is cleared, saving is disabled, a Fail
                            // event is raised on the Muliti handler and S0091 is logged.
                            MessageBox.Show(msg);
                            textBox_SeqPath.Text = "";
                            btn_save.Enabled = false;
                            App.Instance.AppEvent[(int)EventHandlerAttribute.Handler.Muliti].CallEvent(
                                this, new AppEventArgs(Renbevia.ServerHelp.EventId.None, null,
                                EventState.Fail, null, null));

                            RenbeviaExceptionHelper.Add(new RenbeviaException(
                                -1,
                                @"Load Seq File Fail",
                                uint.MaxValue,
                                System.DateTime.Now,
                                @"S0091"));
                            return;
                        }

                        // Save availability again follows the privilege bit; the path box is set
                        // without "*" and _changed is reset.
                        btn_save.Enabled = (OptionHelper.Instance.Privilege & 0x2) != 0;
                        _changed = false;
                        _nodeTree.LoadSeq(SeqParserHelper.Instance.Parser);
                        _overview.Root = SeqParserHelper.Instance.Parser.Sequence;

                        // The editor views are already filled at this point, so a failure here
                        // logs S0091 but leaves the sequence shown and save as set above.
                        if (!DutManagerHelper.Instance.LoadSeqFile(System.Windows.Forms.Application.StartupPath + @"\App\SpatLib", sPath))
                        {
                            RenbeviaExceptionHelper.Add(new RenbeviaException(
                                -1,
                                @"Load Seq File Fail",
                                uint.MaxValue,
                                System.DateTime.Now,
                                @"S0091"));
                            return;
                        }
                    }
                    break;
                case (int)UsrBtnEvKind.Save:
                    {
                        // The normal save tip is replaced by the read-only tip when the current
                        // file cannot be written.
                        string tip = LanguageHelp.GetString(@"seq_save_tip");
                        string sPath = textBox_SeqPath.Text;
                        if (textBox_SeqPath.Text.LastIndexOf("*") == textBox_SeqPath.Text.Length - 1)
                        {
                            sPath = textBox_SeqPath.Text.Substring(0, textBox_SeqPath.Text.Length - 1);
                        }

                        string defaultFileExt = @"*.SEQ";
                        bool bReadOnly = false;
                        bReadOnly = SeqParserHelper.Instance.IsSeqReadOnly(sPath);
                        if (bReadOnly)
                        {
                            tip = LanguageHelp.GetString(@"seq_savereadonly_tip");
                            bReadOnly = true;
                            // Suggests a new name beside the original: for "D:\Project\Test.seq"
                            // the name runs from index 11 to the "." at 15, giving
                            // "Test_Modify.SEQ".
                            int iFileNameBegin = sPath.LastIndexOf(@"\") + 1;
                            int iFileNameEnd = sPath.LastIndexOf(@".");
                            if (-1 != iFileNameBegin && -1 != iFileNameEnd && iFileNameBegin < iFileNameEnd)
                            {
                                defaultFileExt = sPath.Substring(iFileNameBegin, iFileNameEnd - iFileNameBegin) + "_Modify.SEQ";
                            }
                        }

                        // The confirmation shows on every pass; for a writable path it runs once,
                        // while a read-only choice repeats the confirmation and the file dialog
                        // until a writable path is picked or the user cancels.
                        do
                        {
                            if (DialogResult.OK != MessageBox.Show(
                                tip,
                                LanguageHelp.GetString(@"save"),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1))
                            {
                                return;
                            }

                            if (bReadOnly)
                            {
                                SaveFileDialog dlg = new SaveFileDialog();
                                dlg.InitialDirectory = Path.GetDirectoryName(sPath);
                                dlg.FileName = defaultFileExt;
                                dlg.Filter = @"SEQ File|*.SEQ";
                                if (DialogResult.OK == dlg.ShowDialog())
                                {
                                    sPath = dlg.FileName;
                                    bReadOnly = SeqParserHelper.Instance.IsSeqReadOnly(sPath);
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        while (bReadOnly);
                        // On failure the error is shown and the "*" marker and _changed stay as
                        // they were.
                        if (!SeqParserHelper.Instance.SaveSeqAs(sPath, ref msg))
                        {
                            MessageBox.Show(msg);
                            return;
                        }

                        _nodeTree.Invalidate();
                        // If DutManagerHelper cannot reload the saved file, the method returns
                        // before the toast, so the path box keeps its "*" and _changed stays set.
                        if (!DutManagerHelper.Instance.LoadSeqFile(System.Windows.Forms.Application.StartupPath + @"\App\SpatLib", sPath))
                        {
                            return;
                        }

                        Toast.MakeText(LanguageHelp.GetString(@"save_success"));
                        textBox_SeqPath.Text = sPath;
                        _changed = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the sequence already held by SeqParserHelper.Parser, with the splitter at a third
        /// of the form width; the path box is filled from the SeqPath option made absolute.
        /// </summary>
        private void FrmSeq_Load(object sender, EventArgs e)
        {
            splitContainer2.SplitterDistance = this.Width / 3;
            string sPath = OptionHelper.Instance.SeqPath;
            sPath = System.IO.Path.GetFullPath(sPath);
            textBox_SeqPath.Text = sPath;
            _nodeTree.LoadSeq(SeqParserHelper.Instance.Parser);
            _overview.Root = SeqParserHelper.Instance.Parser.Sequence;
        }

        /// <summary>
        /// Warns by toast when the workspace is hidden with unsaved edits; only _changed is checked
        /// here, not Sequence.Edited.
        /// </summary>
        private void FrmSeq_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible && _changed)
            {
                Toast.MakeText(LanguageHelp.GetString(@"Seq_Changed"));
            }
        }

        private void OnLoadSeqExternal(object sender, AppEventArgs e)
        {
            // e.Data must hold a path string; it is made absolute before marshalling so both
            // branches use the same value.
            var sPath = Path.GetFullPath((string)e.Data);
            string msg = string.Empty;

            if (InvokeRequired)
            {
                // On the Invoke path every step runs inside the delegate and the method returns.
                // The direct path falls through to the shared lines below.
                Invoke(new Action(
                    () =>
                    {
                        // A file that does not parse leaves the shown sequence and its path.
                        if (!SeqParserHelper.Instance.LoadSeq(sPath, ref msg))
                        {
                            MessageBox.Show(msg);
                            return;
                        }
                        textBox_SeqPath.Text = sPath;
                        _changed = false;
                        _nodeTree.LoadSeq(SeqParserHelper.Instance.Parser);
                        _overview.Root = SeqParserHelper.Instance.Parser.Sequence;
                    }));
                return;
            }
            else
            {
                // Unlike the Load button, this route does not clear the views first, call
                // DutManagerHelper.LoadSeqFile or change btn_save.
                if (!SeqParserHelper.Instance.LoadSeq(sPath, ref msg))
                {
                    MessageBox.Show(msg);
                    return;
                }
                textBox_SeqPath.Text = sPath;
                _changed = false;
            }

            // Reached only on the direct path, after the path box and _changed are updated.
            _nodeTree.LoadSeq(SeqParserHelper.Instance.Parser);
            _overview.Root = SeqParserHelper.Instance.Parser.Sequence;
        }
    }
}
