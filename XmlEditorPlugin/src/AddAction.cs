/*
 * Runs a modal dialog for choosing a library, one of its functions and one of that function's
 * actions, then builds a new sequence action from that choice. Init must be called after
 * construction. It first attaches the column getters and the selection handlers, and only then
 * fills the library list, because selecting row 0 sets off a cascade: the library handler fills
 * the function list and selects its row 0, the function handler then fills the action list, and
 * the action handler proposes a name and description. The caller reads Action once the dialog
 * returns OK.
 */
using Global.GUIHelp;
using static Renbevia.ServerHelp.SpatlibHelp;
using Renbevia.ServerHelp;
using Renbevia.XmlParse;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MetroFramework.Forms;

namespace XmlEditorPlugin
{
    public partial class AddAction : MetroForm
    {
        public AddAction()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // Must come before LoadDllList, or the first automatic selection would find no
            // handlers and leave the function and action lists empty.
            SetColumn();

            LoadDllList();
        }

        private void SetColumn()
        {
            SetDllColumn();
            SetFuncColumn();
            SetActionColumn();
        }

        private void SetActionColumn()
        {
            // The group key is the first character uppercased, so "move" goes under "M".
            olvColumn_action.AspectGetter = x => (x as SpatAction).SubFunctionName;

            olvColumn_action.GroupKeyGetter = x =>
            {
                return (x as SpatAction).SubFunctionName[0].ToString().ToUpper();
            };

            ListView_action.SelectedIndexChanged +=
                (o, e) =>
                {
                    if (ListView_action.SelectedIndex == -1)
                    {
                        return;
                    }

                    // Starts from the library's action name and appends 1, 2, … until it is not in
                    // SeqAction.Names. For example, if "Move" and "Move1" are taken, the proposal
                    // is "Move2".
                    var name = (ListView_action.SelectedObject as SpatAction).Self.actionName;
                    int i = 0;
                    while (SeqAction.Names.Contains(name))
                    {
                        i++;
                        name = (ListView_action.SelectedObject as SpatAction).Self.actionName + i;
                    }

                    textbox_name.Text = name;

                    textbox_desc.Text = (ListView_action.SelectedObject as SpatAction).Self.description;
                };
        }

        private void SetFuncColumn()
        {
            olvColumn_func.AspectGetter = x => (x as SpatFunc).Name;

            olvColumn_func.GroupKeyGetter = x =>
            {
                return (x as SpatFunc).Name[0].ToString().ToUpper();
            };

            ListView_func.SelectedIndexChanged +=
                (o, e) =>
                {
                    var lst = ListView_func.SelectedItem;
                    if (lst == null) return;
                    var item = lst.RowObject as SpatFunc;
                    if (item == null) return;
                    // Wraps each raw action so the list view can show SubFunctionName and the add
                    // step can reach it through Self.
                    var old = new List<SpatAction>();
                    foreach (var act in item.ActionList)
                    {
                        old.Add(new SpatAction(act));
                    }

                    ListView_action.Objects = null;
                    ListView_action.SetObjects(old);
                    // Selecting row 0 runs the action handler, so the name and description boxes
                    // follow each change of function.
                    ListView_action.SelectedIndex = 0;
                    ListView_action.Invalidate();
                };
        }

        private void SetDllColumn()
        {
            olvColumn_dll.AspectGetter = x => (x as SpatDll).Name;

            olvColumn_dll.GroupKeyGetter = x =>
            {
                return (x as SpatDll).Name[0].ToString().ToUpper();
            };

            ListView_dll.SelectedIndexChanged +=
                (o, e) =>
                {
                    var lst = ListView_dll.SelectedItem;
                    if(lst == null) return;
                    var item = lst.RowObject as SpatDll;
                    if (item == null) return;
                    var old = new List<SpatFunc>();
                    foreach (var func in item.Data.funcList)
                    {
                        old.Add(new SpatFunc(func));
                    }

                    // Selecting row 0 below runs the function handler, which in turn refills the
                    // action list.
                    ListView_func.SetObjects(old);
                    ListView_func.SelectedIndex = 0;
                    ListView_func.Invalidate();
                };
        }

        private void LoadDllList()
        {
            var old = new List<SpatDll>();
            // Builds one row per entry in the shared SpatlibHelp instance list.
            foreach (var file in SpatlibHelp.Instance.SpatInfoLst)
            {
                old.Add(new SpatDll(file));
            }

            ListView_dll.SetObjects(old);
            ListView_dll.SelectedIndex = 0;
            ListView_dll.Invalidate();
        }

        private void OnBtnClicked(object sender, CtrlEvArgs e)
        {
            // The name is trimmed before the checks and is stored trimmed, so surrounding spaces
            // cannot make two names look different.
            var name = textbox_name.Text.Trim();
            if (name == "")
            {
                Toast.MakeText(LanguageHelp.GetString("pls_input_action_name"));
                return;
            }
            switch (e.ID)
            {
                case (int)ID.AddAction:
                    {
                        // A name edited by hand to one that already exists is rejected, even
                        // though the proposed names avoid clashes.
                        if (SeqAction.Names.Contains(name))
                        {
                            Toast.MakeText(LanguageHelp.GetString("exist_action"));
                            return;
                        }

                        var dll = ListView_dll.SelectedObject as SpatDll;
                        var func = ListView_func.SelectedObject as SpatFunc;
                        var action = ListView_action.SelectedObject as SpatAction;
                        // With any of the three lists lacking a selection, the click does nothing
                        // and the dialog stays open.
                        if (dll == null || func == null || action == null)
                        {
                            return;
                        }

                        // Combines the library, function and action details with the user's name
                        // and description. Setting DialogResult to OK then closes the modal
                        // dialog.
                        _action = SeqModelHelper.CreateSeqAction(dll.Self.LibaryName, func.Self.funcName, action.Self.subFunctionName, action.Self.actionName, action.Self.className, action.Self.rc.data, name, textbox_desc.Text);
                        DialogResult = DialogResult.OK;
                    }
                    break;
            }
        }

        /// <summary>
        /// Holds the created action only after an OK result, and is null otherwise.
        /// </summary>
        public SeqAction Action
        {
            get { return _action; }
        }

        private SeqAction _action;

        /// <summary>
        /// Button IDs of the designer: btn_addAction is 1.
        /// </summary>
        private enum ID
        {
            AddAction = 1,
        }
    }
}
