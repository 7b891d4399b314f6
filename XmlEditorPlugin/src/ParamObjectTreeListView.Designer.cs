namespace XmlEditorPlugin
{
    partial class ParamObjectTreeListView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamObjectTreeListView));
            this.TreeListView = new BrightIdeasSoftware.TreeListView();
            this.olvColumnName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnValue = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListView)).BeginInit();
            this.SuspendLayout();
            // 
            // TreeListView
            // 
            this.TreeListView.AllColumns.Add(this.olvColumnName);
            this.TreeListView.AllColumns.Add(this.olvColumnValue);
            this.TreeListView.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            this.TreeListView.CellEditUseWholeCell = false;
            this.TreeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnName,
            this.olvColumnValue});
            this.TreeListView.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.TreeListView, "TreeListView");
            this.TreeListView.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.TreeListView.FullRowSelect = true;
            this.TreeListView.GridLines = true;
            this.TreeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.TreeListView.SelectedBackColor = System.Drawing.Color.Empty;
            this.TreeListView.SelectedForeColor = System.Drawing.Color.Empty;
            this.TreeListView.Name = "TreeListView";
            this.TreeListView.ShowGroups = false;
            this.TreeListView.UseCellFormatEvents = true;
            this.TreeListView.UseCompatibleStateImageBehavior = false;
            this.TreeListView.View = System.Windows.Forms.View.Details;
            this.TreeListView.VirtualMode = true;
            this.TreeListView.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(this.TreeListView_CellEditStarting);
            this.TreeListView.MouseEnter += new System.EventHandler(this.TreeListView_MouseEnter);
            this.TreeListView.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.TreeListView_FormatCell);
            this.TreeListView.SelectedIndexChanged += new System.EventHandler(this.TreeListView_SelectedIndexChanged);
            this.TreeListView.CellClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(this.TreeListView_CellClick);
            this.TreeListView.DoubleClick += new System.EventHandler(this.TreeListView_DoubleClick);
            // 
            // olvColumnName
            // 
            this.olvColumnName.IsEditable = false;
            this.olvColumnName.Sortable = false;
            resources.ApplyResources(this.olvColumnName, "olvColumnName");
            // 
            // olvColumnValue
            // 
            this.olvColumnValue.CellEditUseWholeCell = true;
            this.olvColumnValue.FillsFreeSpace = true;
            this.olvColumnValue.Sortable = false;
            resources.ApplyResources(this.olvColumnValue, "olvColumnValue");
            // 
            // ParamObjectTreeListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.TreeListView);
            this.Name = "ParamObjectTreeListView";
            ((System.ComponentModel.ISupportInitialize)(this.TreeListView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal BrightIdeasSoftware.TreeListView TreeListView;
        private BrightIdeasSoftware.OLVColumn olvColumnName;
        private BrightIdeasSoftware.OLVColumn olvColumnValue;
        private System.Windows.Forms.Label _descriptionLabel;
        private bool _editing;

        public System.Windows.Forms.Label DescriptionLabel
        {
            get { return _descriptionLabel; }
            set { _descriptionLabel = value; }
        }
    }
}
