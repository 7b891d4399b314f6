namespace XmlEditorPlugin
{
    partial class AddAction
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAction));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ListView_action = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn_action = new BrightIdeasSoftware.OLVColumn();
            this.ListView_func = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn_func = new BrightIdeasSoftware.OLVColumn();
            this.ListView_dll = new BrightIdeasSoftware.ObjectListView();
            this.olvColumn_dll = new BrightIdeasSoftware.OLVColumn();
            this.btn_cancel = new Global.GUIHelp.UsrBtnID();
            this.btn_addAction = new Global.GUIHelp.UsrBtnID();
            this.textbox_name = new System.Windows.Forms.TextBox();
            this.textbox_desc = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListView_action)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListView_func)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListView_dll)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.ListView_action, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.ListView_func, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.ListView_dll, 0, 0);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ListView_action
            // 
            this.ListView_action.AccessibleDescription = null;
            this.ListView_action.AccessibleName = null;
            resources.ApplyResources(this.ListView_action, "ListView_action");
            this.ListView_action.AllColumns.Add(this.olvColumn_action);
            this.ListView_action.BackgroundImage = null;
            this.ListView_action.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListView_action.CellEditUseWholeCell = false;
            this.ListView_action.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn_action});
            this.ListView_action.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListView_action.EmptyListMsg = null;
            this.ListView_action.Font = null;
            this.ListView_action.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(77)))), ((int)(((byte)(103)))));
            this.ListView_action.FullRowSelect = true;
            this.ListView_action.GridLines = true;
            this.ListView_action.GroupWithItemCountFormat = null;
            this.ListView_action.GroupWithItemCountSingularFormat = null;
            this.ListView_action.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListView_action.SelectedBackColor = System.Drawing.Color.Empty;
            this.ListView_action.SelectedForeColor = System.Drawing.Color.Empty;
            this.ListView_action.MultiSelect = false;
            this.ListView_action.Name = "ListView_action";
            this.ListView_action.OverlayText.Text = null;
            this.ListView_action.RowHeight = 20;
            this.ListView_action.ShowGroups = false;
            this.ListView_action.UseCompatibleStateImageBehavior = false;
            this.ListView_action.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn_action
            // 
            this.olvColumn_action.FillsFreeSpace = true;
            this.olvColumn_action.GroupWithItemCountFormat = null;
            this.olvColumn_action.GroupWithItemCountSingularFormat = null;
            resources.ApplyResources(this.olvColumn_action, "olvColumn_action");
            this.olvColumn_action.ToolTipText = null;
            // 
            // ListView_func
            // 
            this.ListView_func.AccessibleDescription = null;
            this.ListView_func.AccessibleName = null;
            resources.ApplyResources(this.ListView_func, "ListView_func");
            this.ListView_func.AllColumns.Add(this.olvColumn_func);
            this.ListView_func.BackgroundImage = null;
            this.ListView_func.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListView_func.CellEditUseWholeCell = false;
            this.ListView_func.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn_func});
            this.ListView_func.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListView_func.EmptyListMsg = null;
            this.ListView_func.Font = null;
            this.ListView_func.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(77)))), ((int)(((byte)(103)))));
            this.ListView_func.FullRowSelect = true;
            this.ListView_func.GridLines = true;
            this.ListView_func.GroupWithItemCountFormat = null;
            this.ListView_func.GroupWithItemCountSingularFormat = null;
            this.ListView_func.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListView_func.SelectedBackColor = System.Drawing.Color.Empty;
            this.ListView_func.SelectedForeColor = System.Drawing.Color.Empty;
            this.ListView_func.MultiSelect = false;
            this.ListView_func.Name = "ListView_func";
            this.ListView_func.OverlayText.Text = null;
            this.ListView_func.RowHeight = 20;
            this.ListView_func.ShowGroups = false;
            this.ListView_func.UseCompatibleStateImageBehavior = false;
            this.ListView_func.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn_func
            // 
            this.olvColumn_func.FillsFreeSpace = true;
            this.olvColumn_func.GroupWithItemCountFormat = null;
            this.olvColumn_func.GroupWithItemCountSingularFormat = null;
            resources.ApplyResources(this.olvColumn_func, "olvColumn_func");
            this.olvColumn_func.ToolTipText = null;
            // 
            // ListView_dll
            // 
            this.ListView_dll.AccessibleDescription = null;
            this.ListView_dll.AccessibleName = null;
            resources.ApplyResources(this.ListView_dll, "ListView_dll");
            this.ListView_dll.AllColumns.Add(this.olvColumn_dll);
            this.ListView_dll.BackgroundImage = null;
            this.ListView_dll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListView_dll.CellEditUseWholeCell = false;
            this.ListView_dll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn_dll});
            this.ListView_dll.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListView_dll.EmptyListMsg = null;
            this.ListView_dll.Font = null;
            this.ListView_dll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(77)))), ((int)(((byte)(103)))));
            this.ListView_dll.FullRowSelect = true;
            this.ListView_dll.GridLines = true;
            this.ListView_dll.GroupWithItemCountFormat = null;
            this.ListView_dll.GroupWithItemCountSingularFormat = null;
            this.ListView_dll.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListView_dll.SelectedBackColor = System.Drawing.Color.Empty;
            this.ListView_dll.SelectedForeColor = System.Drawing.Color.Empty;
            this.ListView_dll.MultiSelect = false;
            this.ListView_dll.Name = "ListView_dll";
            this.ListView_dll.OverlayText.Text = null;
            this.ListView_dll.RowHeight = 20;
            this.ListView_dll.ShowGroups = false;
            this.ListView_dll.UseCompatibleStateImageBehavior = false;
            this.ListView_dll.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn_dll
            // 
            this.olvColumn_dll.FillsFreeSpace = true;
            this.olvColumn_dll.GroupWithItemCountFormat = null;
            this.olvColumn_dll.GroupWithItemCountSingularFormat = null;
            resources.ApplyResources(this.olvColumn_dll, "olvColumn_dll");
            this.olvColumn_dll.ToolTipText = null;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleDescription = null;
            this.btn_cancel.AccessibleName = null;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackgroundImage = null;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ID = 2;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_addAction
            // 
            this.btn_addAction.AccessibleDescription = null;
            this.btn_addAction.AccessibleName = null;
            resources.ApplyResources(this.btn_addAction, "btn_addAction");
            this.btn_addAction.BackgroundImage = null;
            this.btn_addAction.ID = 1;
            this.btn_addAction.Name = "btn_addAction";
            this.btn_addAction.UseVisualStyleBackColor = true;
            this.btn_addAction.ClickedWithID += new System.EventHandler<Global.GUIHelp.CtrlEvArgs>(this.OnBtnClicked);
            // 
            // textbox_name
            // 
            this.textbox_name.AccessibleDescription = null;
            this.textbox_name.AccessibleName = null;
            resources.ApplyResources(this.textbox_name, "textbox_name");
            this.textbox_name.BackgroundImage = null;
            this.textbox_name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textbox_name.Name = "textbox_name";
            // 
            // textbox_desc
            // 
            this.textbox_desc.AccessibleDescription = null;
            this.textbox_desc.AccessibleName = null;
            resources.ApplyResources(this.textbox_desc, "textbox_desc");
            this.textbox_desc.BackgroundImage = null;
            this.textbox_desc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textbox_desc.Name = "textbox_desc";
            // 
            // AddAction
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.BackgroundImage = null;
            this.CancelButton = this.btn_cancel;
            this.ControlBox = false;
            this.Controls.Add(this.textbox_desc);
            this.Controls.Add(this.textbox_name);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_addAction);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAction";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListView_action)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListView_func)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListView_dll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Global.GUIHelp.UsrBtnID btn_cancel;
        private Global.GUIHelp.UsrBtnID btn_addAction;
        private BrightIdeasSoftware.ObjectListView ListView_action;
        private BrightIdeasSoftware.ObjectListView ListView_func;
        private BrightIdeasSoftware.ObjectListView ListView_dll;
        private BrightIdeasSoftware.OLVColumn olvColumn_dll;
        private BrightIdeasSoftware.OLVColumn olvColumn_action;
        private BrightIdeasSoftware.OLVColumn olvColumn_func;
        private System.Windows.Forms.TextBox textbox_name;
        private System.Windows.Forms.TextBox textbox_desc;
    }
}
