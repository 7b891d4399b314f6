namespace XmlEditorPlugin
{
    partial class FrmSeq
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSeq));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.metroTabControl_seq = new MetroFramework.Controls.MetroTabControl();
            this.metroTabPage_overview = new MetroFramework.Controls.MetroTabPage();
            this.metroTabPage_option = new MetroFramework.Controls.MetroTabPage();
            this.lb_desc = new System.Windows.Forms.Label();
            this.metroTabPage_param = new MetroFramework.Controls.MetroTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dlg_openFile = new System.Windows.Forms.OpenFileDialog();
            this.textBox_SeqPath = new System.Windows.Forms.TextBox();
            this.btn_save = new Global.GUIHelp.UsrBtnID();
            this.btn_load = new Global.GUIHelp.UsrBtnID();
            this._nodeTree = new XmlEditorPlugin.MyTreeView();
            this._overview = new XmlEditorPlugin.Overview();
            this._option = new XmlEditorPlugin.ParamObjectTreeListView();
            this._param = new XmlEditorPlugin.ParamObjectTreeListView();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.metroTabControl_seq.SuspendLayout();
            this.metroTabPage_overview.SuspendLayout();
            this.metroTabPage_option.SuspendLayout();
            this.metroTabPage_param.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(72)))), ((int)(((byte)(82)))));
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this._nodeTree);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(72)))), ((int)(((byte)(82)))));
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.metroTabControl_seq);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // metroTabControl_seq
            // 
            this.metroTabControl_seq.Controls.Add(this.metroTabPage_overview);
            this.metroTabControl_seq.Controls.Add(this.metroTabPage_option);
            this.metroTabControl_seq.Controls.Add(this.metroTabPage_param);
            this.metroTabControl_seq.CustomBackground = false;
            resources.ApplyResources(this.metroTabControl_seq, "metroTabControl_seq");
            this.metroTabControl_seq.FontSize = MetroFramework.MetroTabControlSize.Small;
            this.metroTabControl_seq.FontWeight = MetroFramework.MetroTabControlWeight.Light;
            this.metroTabControl_seq.Name = "metroTabControl_seq";
            this.metroTabControl_seq.SelectedIndex = 0;
            this.metroTabControl_seq.Style = MetroFramework.MetroColorStyle.White;
            this.metroTabControl_seq.StyleManager = null;
            this.metroTabControl_seq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroTabControl_seq.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTabControl_seq.UseStyleColors = false;
            // 
            // metroTabPage_overview
            // 
            this.metroTabPage_overview.Controls.Add(this._overview);
            this.metroTabPage_overview.CustomBackground = false;
            this.metroTabPage_overview.HorizontalScrollbar = false;
            this.metroTabPage_overview.HorizontalScrollbarBarColor = true;
            this.metroTabPage_overview.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage_overview.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.metroTabPage_overview, "metroTabPage_overview");
            this.metroTabPage_overview.Name = "metroTabPage_overview";
            this.metroTabPage_overview.Style = MetroFramework.MetroColorStyle.Lime;
            this.metroTabPage_overview.StyleManager = null;
            this.metroTabPage_overview.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTabPage_overview.VerticalScrollbar = false;
            this.metroTabPage_overview.VerticalScrollbarBarColor = true;
            this.metroTabPage_overview.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage_overview.VerticalScrollbarSize = 10;
            // 
            // metroTabPage_option
            // 
            this.metroTabPage_option.BackColor = System.Drawing.Color.White;
            this.metroTabPage_option.Controls.Add(this._option);
            this.metroTabPage_option.CustomBackground = false;
            resources.ApplyResources(this.metroTabPage_option, "metroTabPage_option");
            this.metroTabPage_option.ForeColor = System.Drawing.Color.CadetBlue;
            this.metroTabPage_option.HorizontalScrollbar = false;
            this.metroTabPage_option.HorizontalScrollbarBarColor = true;
            this.metroTabPage_option.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage_option.HorizontalScrollbarSize = 10;
            this.metroTabPage_option.Name = "metroTabPage_option";
            this.metroTabPage_option.Style = MetroFramework.MetroColorStyle.Lime;
            this.metroTabPage_option.StyleManager = null;
            this.metroTabPage_option.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTabPage_option.VerticalScrollbar = false;
            this.metroTabPage_option.VerticalScrollbarBarColor = true;
            this.metroTabPage_option.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage_option.VerticalScrollbarSize = 10;
            // 
            // lb_desc
            // 
            this.lb_desc.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lb_desc, "lb_desc");
            this.lb_desc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_desc.Name = "lb_desc";
            // 
            // metroTabPage_param
            // 
            this.metroTabPage_param.BackColor = System.Drawing.Color.White;
            this.metroTabPage_param.Controls.Add(this._param);
            this.metroTabPage_param.CustomBackground = false;
            resources.ApplyResources(this.metroTabPage_param, "metroTabPage_param");
            this.metroTabPage_param.ForeColor = System.Drawing.Color.White;
            this.metroTabPage_param.HorizontalScrollbar = false;
            this.metroTabPage_param.HorizontalScrollbarBarColor = true;
            this.metroTabPage_param.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage_param.HorizontalScrollbarSize = 10;
            this.metroTabPage_param.Name = "metroTabPage_param";
            this.metroTabPage_param.Style = MetroFramework.MetroColorStyle.Lime;
            this.metroTabPage_param.StyleManager = null;
            this.metroTabPage_param.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTabPage_param.VerticalScrollbar = false;
            this.metroTabPage_param.VerticalScrollbarBarColor = true;
            this.metroTabPage_param.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage_param.VerticalScrollbarSize = 10;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lb_desc);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // dlg_openFile
            // 
            this.dlg_openFile.FileName = "*.seq";
            // 
            // textBox_SeqPath
            // 
            resources.ApplyResources(this.textBox_SeqPath, "textBox_SeqPath");
            this.textBox_SeqPath.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_SeqPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox_SeqPath.Name = "textBox_SeqPath";
            // 
            // btn_save
            // 
            resources.ApplyResources(this.btn_save, "btn_save");
            this.btn_save.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_save.ID = 2;
            this.btn_save.Name = "btn_save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.ClickedWithID += new System.EventHandler<Global.GUIHelp.CtrlEvArgs>(this.OnBtnClicked);
            // 
            // btn_load
            // 
            resources.ApplyResources(this.btn_load, "btn_load");
            this.btn_load.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btn_load.ID = 0;
            this.btn_load.Name = "btn_load";
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.ClickedWithID += new System.EventHandler<Global.GUIHelp.CtrlEvArgs>(this.OnBtnClicked);
            // 
            // _nodeTree
            // 
            this._nodeTree.AllowDrop = true;
            this._nodeTree.BackColor = System.Drawing.Color.White;
            this._nodeTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this._nodeTree, "_nodeTree");
            this._nodeTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this._nodeTree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this._nodeTree.HideSelection = false;
            this._nodeTree.ItemHeight = 19;
            this._nodeTree.Name = "_nodeTree";
            this._nodeTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._nodeTree_AfterSelect);
            // 
            // _overview
            // 
            this._overview.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._overview, "_overview");
            this._overview.Name = "_overview";
            // 
            // _option
            // 
            this._option.DescriptionLabel = this.lb_desc;
            resources.ApplyResources(this._option, "_option");
            this._option.ForeColor = System.Drawing.Color.White;
            this._option.Name = "_option";
            // 
            // _param
            // 
            this._param.DescriptionLabel = this.lb_desc;
            resources.ApplyResources(this._param, "_param");
            this._param.Name = "_param";
            // 
            // FrmSeq
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_load);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.textBox_SeqPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSeq";
            this.Load += new System.EventHandler(this.FrmSeq_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmSeq_VisibleChanged);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.metroTabControl_seq.ResumeLayout(false);
            this.metroTabPage_overview.ResumeLayout(false);
            this.metroTabPage_option.ResumeLayout(false);
            this.metroTabPage_param.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MyTreeView _nodeTree;
        private MetroFramework.Controls.MetroTabControl metroTabControl_seq;
        private MetroFramework.Controls.MetroTabPage metroTabPage_option;
        private MetroFramework.Controls.MetroTabPage metroTabPage_param;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lb_desc;
        private ParamObjectTreeListView _option;
        private ParamObjectTreeListView _param;
        private System.Windows.Forms.TextBox textBox_SeqPath;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.OpenFileDialog dlg_openFile;
        private Global.GUIHelp.UsrBtnID btn_save;
        private Global.GUIHelp.UsrBtnID btn_load;
        private System.Windows.Forms.Panel panel2;
        private MetroFramework.Controls.MetroTabPage metroTabPage_overview;
        private Overview _overview;

    }
}
