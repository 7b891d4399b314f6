namespace CommonSettingPlugin
{
    partial class TestPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestPage));
            this.ckBox_pack = new System.Windows.Forms.CheckBox();
            this.ckBox_del = new System.Windows.Forms.CheckBox();
            this.checkBox_AssertDump = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Interval = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_BreakErrorCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_saveDataDatabase = new System.Windows.Forms.CheckBox();
            this.checkBox_saveDataFile = new System.Windows.Forms.CheckBox();
            this.textBox_MaxTimes = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox_Break = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox_Loop = new System.Windows.Forms.GroupBox();
            this.groupBox_FinalTest = new System.Windows.Forms.GroupBox();
            this.checkBox_saveFinalFlag = new System.Windows.Forms.CheckBox();
            this.textBox_retryCount = new System.Windows.Forms.TextBox();
            this.label_retryCount = new System.Windows.Forms.Label();
            this.checkBox_stopFail = new System.Windows.Forms.CheckBox();
            this.dlg_openFile = new System.Windows.Forms.OpenFileDialog();
            this.btn_clearTestRecords = new Global.GUIHelp.UsrBtnID();
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.checkBox_SimplifiedCSV = new System.Windows.Forms.CheckBox();
            this.checkBox_autoStart = new System.Windows.Forms.CheckBox();
            this.comboBox_logKey = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBox_AssertDUT = new System.Windows.Forms.CheckBox();
            this.groupBox_FinalTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckBox_pack
            // 
            resources.ApplyResources(this.ckBox_pack, "ckBox_pack");
            this.ckBox_pack.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ckBox_pack.Name = "ckBox_pack";
            this.metroToolTip.SetToolTip(this.ckBox_pack, resources.GetString("ckBox_pack.ToolTip"));
            this.ckBox_pack.UseVisualStyleBackColor = true;
            // 
            // ckBox_del
            // 
            resources.ApplyResources(this.ckBox_del, "ckBox_del");
            this.ckBox_del.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ckBox_del.Name = "ckBox_del";
            this.metroToolTip.SetToolTip(this.ckBox_del, resources.GetString("ckBox_del.ToolTip"));
            this.ckBox_del.UseVisualStyleBackColor = true;
            // 
            // checkBox_AssertDump
            // 
            resources.ApplyResources(this.checkBox_AssertDump, "checkBox_AssertDump");
            this.checkBox_AssertDump.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBox_AssertDump.Name = "checkBox_AssertDump";
            this.metroToolTip.SetToolTip(this.checkBox_AssertDump, resources.GetString("checkBox_AssertDump.ToolTip"));
            this.checkBox_AssertDump.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label1.Name = "label1";
            this.metroToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // textBox_Interval
            // 
            resources.ApplyResources(this.textBox_Interval, "textBox_Interval");
            this.textBox_Interval.Name = "textBox_Interval";
            this.metroToolTip.SetToolTip(this.textBox_Interval, resources.GetString("textBox_Interval.ToolTip"));
            this.textBox_Interval.Leave += new System.EventHandler(this.textBox_Interval_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.Name = "label2";
            this.metroToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label3.Name = "label3";
            this.metroToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // textBox_BreakErrorCode
            // 
            resources.ApplyResources(this.textBox_BreakErrorCode, "textBox_BreakErrorCode");
            this.textBox_BreakErrorCode.Name = "textBox_BreakErrorCode";
            this.metroToolTip.SetToolTip(this.textBox_BreakErrorCode, resources.GetString("textBox_BreakErrorCode.ToolTip"));
            this.textBox_BreakErrorCode.Leave += new System.EventHandler(this.textBox_BreakErrorCode_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label4.Name = "label4";
            this.metroToolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // checkBox_saveDataDatabase
            // 
            resources.ApplyResources(this.checkBox_saveDataDatabase, "checkBox_saveDataDatabase");
            this.checkBox_saveDataDatabase.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBox_saveDataDatabase.Name = "checkBox_saveDataDatabase";
            this.metroToolTip.SetToolTip(this.checkBox_saveDataDatabase, resources.GetString("checkBox_saveDataDatabase.ToolTip"));
            this.checkBox_saveDataDatabase.UseVisualStyleBackColor = true;
            // 
            // checkBox_saveDataFile
            // 
            resources.ApplyResources(this.checkBox_saveDataFile, "checkBox_saveDataFile");
            this.checkBox_saveDataFile.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBox_saveDataFile.Name = "checkBox_saveDataFile";
            this.metroToolTip.SetToolTip(this.checkBox_saveDataFile, resources.GetString("checkBox_saveDataFile.ToolTip"));
            this.checkBox_saveDataFile.UseVisualStyleBackColor = true;
            this.checkBox_saveDataFile.CheckedChanged += new System.EventHandler(this.checkBox_SaveCSV_CheckedChanged);
            // 
            // textBox_MaxTimes
            // 
            resources.ApplyResources(this.textBox_MaxTimes, "textBox_MaxTimes");
            this.textBox_MaxTimes.Name = "textBox_MaxTimes";
            this.metroToolTip.SetToolTip(this.textBox_MaxTimes, resources.GetString("textBox_MaxTimes.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label6.Name = "label6";
            this.metroToolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // checkBox_Break
            // 
            resources.ApplyResources(this.checkBox_Break, "checkBox_Break");
            this.checkBox_Break.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBox_Break.Name = "checkBox_Break";
            this.metroToolTip.SetToolTip(this.checkBox_Break, resources.GetString("checkBox_Break.ToolTip"));
            this.checkBox_Break.UseVisualStyleBackColor = true;
            this.checkBox_Break.CheckedChanged += new System.EventHandler(this.checkBox_Break_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label5.Name = "label5";
            this.metroToolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // groupBox_Loop
            // 
            resources.ApplyResources(this.groupBox_Loop, "groupBox_Loop");
            this.groupBox_Loop.Name = "groupBox_Loop";
            this.groupBox_Loop.TabStop = false;
            this.metroToolTip.SetToolTip(this.groupBox_Loop, resources.GetString("groupBox_Loop.ToolTip"));
            // 
            // groupBox_FinalTest
            // 
            resources.ApplyResources(this.groupBox_FinalTest, "groupBox_FinalTest");
            this.groupBox_FinalTest.Controls.Add(this.checkBox_saveFinalFlag);
            this.groupBox_FinalTest.Controls.Add(this.textBox_retryCount);
            this.groupBox_FinalTest.Controls.Add(this.label_retryCount);
            this.groupBox_FinalTest.Controls.Add(this.checkBox_stopFail);
            this.groupBox_FinalTest.Name = "groupBox_FinalTest";
            this.groupBox_FinalTest.TabStop = false;
            this.metroToolTip.SetToolTip(this.groupBox_FinalTest, resources.GetString("groupBox_FinalTest.ToolTip"));
            // 
            // checkBox_saveFinalFlag
            // 
            resources.ApplyResources(this.checkBox_saveFinalFlag, "checkBox_saveFinalFlag");
            this.checkBox_saveFinalFlag.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBox_saveFinalFlag.Name = "checkBox_saveFinalFlag";
            this.metroToolTip.SetToolTip(this.checkBox_saveFinalFlag, resources.GetString("checkBox_saveFinalFlag.ToolTip"));
            this.checkBox_saveFinalFlag.UseVisualStyleBackColor = true;
            // 
            // textBox_retryCount
            // 
            resources.ApplyResources(this.textBox_retryCount, "textBox_retryCount");
            this.textBox_retryCount.Name = "textBox_retryCount";
            this.metroToolTip.SetToolTip(this.textBox_retryCount, resources.GetString("textBox_retryCount.ToolTip"));
            // 
            // label_retryCount
            // 
            resources.ApplyResources(this.label_retryCount, "label_retryCount");
            this.label_retryCount.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label_retryCount.Name = "label_retryCount";
            this.metroToolTip.SetToolTip(this.label_retryCount, resources.GetString("label_retryCount.ToolTip"));
            // 
            // checkBox_stopFail
            // 
            resources.ApplyResources(this.checkBox_stopFail, "checkBox_stopFail");
            this.checkBox_stopFail.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBox_stopFail.Name = "checkBox_stopFail";
            this.metroToolTip.SetToolTip(this.checkBox_stopFail, resources.GetString("checkBox_stopFail.ToolTip"));
            this.checkBox_stopFail.UseVisualStyleBackColor = true;
            // 
            // dlg_openFile
            // 
            this.dlg_openFile.FileName = "*.exe";
            resources.ApplyResources(this.dlg_openFile, "dlg_openFile");
            // 
            // btn_clearTestRecords
            // 
            resources.ApplyResources(this.btn_clearTestRecords, "btn_clearTestRecords");
            this.btn_clearTestRecords.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btn_clearTestRecords.ID = 0;
            this.btn_clearTestRecords.Name = "btn_clearTestRecords";
            this.metroToolTip.SetToolTip(this.btn_clearTestRecords, resources.GetString("btn_clearTestRecords.ToolTip"));
            this.btn_clearTestRecords.UseVisualStyleBackColor = true;
            this.btn_clearTestRecords.ClickedWithID += new System.EventHandler<Global.GUIHelp.CtrlEvArgs>(this.OnBtnClicked);
            // 
            // metroToolTip
            // 
            this.metroToolTip.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // checkBox_SimplifiedCSV
            // 
            resources.ApplyResources(this.checkBox_SimplifiedCSV, "checkBox_SimplifiedCSV");
            this.checkBox_SimplifiedCSV.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBox_SimplifiedCSV.Name = "checkBox_SimplifiedCSV";
            this.metroToolTip.SetToolTip(this.checkBox_SimplifiedCSV, resources.GetString("checkBox_SimplifiedCSV.ToolTip"));
            this.checkBox_SimplifiedCSV.UseVisualStyleBackColor = true;
            // 
            // checkBox_autoStart
            // 
            resources.ApplyResources(this.checkBox_autoStart, "checkBox_autoStart");
            this.checkBox_autoStart.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBox_autoStart.Name = "checkBox_autoStart";
            this.metroToolTip.SetToolTip(this.checkBox_autoStart, resources.GetString("checkBox_autoStart.ToolTip"));
            this.checkBox_autoStart.UseVisualStyleBackColor = true;
            // 
            // comboBox_logKey
            // 
            resources.ApplyResources(this.comboBox_logKey, "comboBox_logKey");
            this.comboBox_logKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_logKey.FormattingEnabled = true;
            this.comboBox_logKey.Name = "comboBox_logKey";
            this.metroToolTip.SetToolTip(this.comboBox_logKey, resources.GetString("comboBox_logKey.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label7.Name = "label7";
            this.metroToolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // checkBox_AssertDUT
            // 
            resources.ApplyResources(this.checkBox_AssertDUT, "checkBox_AssertDUT");
            this.checkBox_AssertDUT.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBox_AssertDUT.Name = "checkBox_AssertDUT";
            this.metroToolTip.SetToolTip(this.checkBox_AssertDUT, resources.GetString("checkBox_AssertDUT.ToolTip"));
            this.checkBox_AssertDUT.UseVisualStyleBackColor = true;
            // 
            // TestPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.checkBox_AssertDUT);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBox_logKey);
            this.Controls.Add(this.checkBox_SimplifiedCSV);
            this.Controls.Add(this.checkBox_autoStart);
            this.Controls.Add(this.groupBox_FinalTest);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkBox_Break);
            this.Controls.Add(this.textBox_MaxTimes);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.checkBox_saveDataDatabase);
            this.Controls.Add(this.checkBox_saveDataFile);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_BreakErrorCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Interval);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox_AssertDump);
            this.Controls.Add(this.ckBox_del);
            this.Controls.Add(this.btn_clearTestRecords);
            this.Controls.Add(this.ckBox_pack);
            this.Controls.Add(this.groupBox_Loop);
            this.Name = "TestPage";
            this.metroToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TestPage_MouseClick);
            this.groupBox_FinalTest.ResumeLayout(false);
            this.groupBox_FinalTest.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Global.GUIHelp.UsrBtnID btn_clearTestRecords;
        private System.Windows.Forms.CheckBox ckBox_pack;
        private System.Windows.Forms.CheckBox ckBox_del;
        private MetroFramework.Components.MetroToolTip metroToolTip;
        private System.Windows.Forms.OpenFileDialog dlg_openFile;
        private System.Windows.Forms.CheckBox checkBox_AssertDump;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Interval;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_BreakErrorCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox_saveDataDatabase;
        private System.Windows.Forms.CheckBox checkBox_saveDataFile;
        private System.Windows.Forms.TextBox textBox_MaxTimes;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox_Break;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox_Loop;
        private System.Windows.Forms.GroupBox groupBox_FinalTest;
        private System.Windows.Forms.TextBox textBox_retryCount;
        private System.Windows.Forms.Label label_retryCount;
        private System.Windows.Forms.CheckBox checkBox_stopFail;
        private System.Windows.Forms.CheckBox checkBox_saveFinalFlag;
        private System.Windows.Forms.CheckBox checkBox_SimplifiedCSV;
        private System.Windows.Forms.CheckBox checkBox_autoStart;
        private System.Windows.Forms.ComboBox comboBox_logKey;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox_AssertDUT;
    }
}
