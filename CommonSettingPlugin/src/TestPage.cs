/*
 * Loads settings from OptionHelper.Instance into the page's controls and writes them back.
 * InitData copies option values into controls, and ApplyData copies control values back into the
 * options. Init must run before InitData, because InitData picks the log key by searching the
 * combo box items that Init binds. The Leave handlers check typed text and put back a saved value
 * when it is rejected. The CheckedChanged handlers enable the dependent controls only while their
 * controlling box is checked.
 */
using System;
using System.Windows.Forms;
using Global.GUIHelp;
using System.Text;
using Renbevia.ServerHelp;
using Renbevia.Option;
using System.Text.RegularExpressions;

namespace CommonSettingPlugin
{
    public partial class TestPage : UserControl
    {
        /// <summary>
        /// Holds the last accepted break error code text, which is restored when a new entry fails
        /// the pattern. InitData and ApplyData both reset it to the stored option.
        /// </summary>
        string _breakErrorCode = "";

        public TestPage()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // These items are what InitData later searches by name to select the saved log key.
            comboBox_logKey.DataSource = OptionHelper.Instance.NameKeyType;
        }

        /// <summary>
        /// If no item begins with NameKey, FindString returns -1 and the combo box is left with no
        /// selection.
        /// </summary>
        public void InitData()
        {
            // General
            ckBox_pack.Checked = OptionHelper.Instance.PackageLogs;
            ckBox_del.Checked = OptionHelper.Instance.DeleteLogs;
            checkBox_AssertDump.Checked = OptionHelper.Instance.AssertDump;
            checkBox_AssertDUT.Checked = OptionHelper.Instance.AssertDUT;

            // Loop
            textBox_Interval.Text = OptionHelper.Instance.LoopInterval.ToString();
            textBox_BreakErrorCode.Text = OptionHelper.Instance.LoopBreakErrorCode;
            _breakErrorCode = OptionHelper.Instance.LoopBreakErrorCode;
            checkBox_saveDataFile.Checked = OptionHelper.Instance.SaveDataToFile;
            checkBox_SimplifiedCSV.Checked = OptionHelper.Instance.SimplifiedCSV;
            // Assigning Checked raises CheckedChanged only when the value actually changes, so the
            // enabled state is set here directly.
            checkBox_SimplifiedCSV.Enabled = checkBox_saveDataFile.Checked;
            checkBox_saveDataDatabase.Checked = OptionHelper.Instance.SaveDataToDatabase;
            checkBox_autoStart.Checked = OptionHelper.Instance.AutoStart;
            checkBox_Break.Checked = OptionHelper.Instance.LoopBreak;
            // Called directly for the same reason, so the break code box and its labels match the
            // loaded LoopBreak value even when Checked did not change.
            checkBox_Break_CheckedChanged(checkBox_Break, EventArgs.Empty);
            textBox_MaxTimes.Text = OptionHelper.Instance.LoopMaxTimes.ToString();

            // These boxes are only disabled here. They still show the stored values, and ApplyData
            // still writes those values back.
            if (MesHelper.Instance.IsActived)
            {
                checkBox_saveDataFile.Enabled = false;
                ckBox_pack.Enabled = false;
                ckBox_del.Enabled = false;
            }

            // Fail
            checkBox_stopFail.Checked = OptionHelper.Instance.FailStop;
            checkBox_saveFinalFlag.Checked = OptionHelper.Instance.SaveFinalFlag;
            textBox_retryCount.Text = OptionHelper.Instance.FailRetryCount.ToString();

            //logKey
            comboBox_logKey.SelectedIndex = comboBox_logKey.FindString(OptionHelper.Instance.NameKey);
        }

        /// <summary>
        /// int.Parse throws on empty, non-numeric or out-of-range text in the interval, max times
        /// and retry count boxes. The options assigned before that point keep their new values.
        /// </summary>
        public void ApplyData()
        {
            // General
            OptionHelper.Instance.PackageLogs = ckBox_pack.Checked;
            OptionHelper.Instance.DeleteLogs = ckBox_del.Checked;
            OptionHelper.Instance.AssertDump = checkBox_AssertDump.Checked;
            OptionHelper.Instance.AssertDUT = checkBox_AssertDUT.Checked;

            // Loop
            OptionHelper.Instance.LoopInterval = int.Parse(textBox_Interval.Text);
            OptionHelper.Instance.LoopBreakErrorCode = textBox_BreakErrorCode.Text;
            _breakErrorCode = OptionHelper.Instance.LoopBreakErrorCode;
            OptionHelper.Instance.SaveDataToFile = checkBox_saveDataFile.Checked;
            OptionHelper.Instance.SimplifiedCSV = checkBox_SimplifiedCSV.Checked;
            OptionHelper.Instance.SaveDataToDatabase = checkBox_saveDataDatabase.Checked;
            OptionHelper.Instance.AutoStart = checkBox_autoStart.Checked;
            OptionHelper.Instance.LoopBreak = checkBox_Break.Checked;
            OptionHelper.Instance.LoopMaxTimes = int.Parse(textBox_MaxTimes.Text);

            // Fail
            OptionHelper.Instance.FailStop = checkBox_stopFail.Checked;
            OptionHelper.Instance.SaveFinalFlag = checkBox_saveFinalFlag.Checked;
            OptionHelper.Instance.FailRetryCount = int.Parse(textBox_retryCount.Text);

            //logKey
            OptionHelper.Instance.NameKey = comboBox_logKey.Text;

        }


        private void OnBtnClicked(object sender, CtrlEvArgs e)
        {
            switch (e.ID)
            {
                // ID 0 is the ID the designer gives btn_clearTestRecords.
                case 0:
                    DialogResult ret = MessageBox.Show(string.Format(LanguageHelp.GetString("test_records_clear_tip")),
                        LanguageHelp.GetString("clear_all"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (ret == DialogResult.OK)
                    {
                        OptionHelper.Instance.TotalPassCount = 0;
                        OptionHelper.Instance.TotalTestCount = 0;
                        // Resets the counters for indexes 0 to MaxDutCount-1, so DutOption must
                        // hold at least MaxDutCount entries.
                        for (int i = 0; i < OptionHelper.Instance.MaxDutCount; i++)
                        {
                            OptionHelper.Instance.DutOption[i].PassCount = 0;
                            OptionHelper.Instance.DutOption[i].TestCount = 0;
                        }
                    }

                    break;
                default:
                    break;
            }
        }

        private void textBox_Interval_Leave(object sender, EventArgs e)
        {
            int interval;
            // Zero is accepted and negatives are rejected. On rejection the text reverts to the
            // stored LoopInterval, not to the last valid text typed, because accepted input is not
            // kept until ApplyData runs.
            if (!int.TryParse(textBox_Interval.Text, out interval) || interval < 0)
            {
                Toast.MakeText(LanguageHelp.GetString("invalid_var"));
                textBox_Interval.Text = OptionHelper.Instance.LoopInterval.ToString();
                return;
            }
        }

        private void textBox_BreakErrorCode_Leave(object sender, EventArgs e)
        {
            // Accepts an empty string or hex codes of 1 to 8 digits separated by semicolons. For
            // example, "1A;ff00" passes, while "1A;" and "123456789" fail.
            if(!Regex.IsMatch(textBox_BreakErrorCode.Text, "^([0-9a-fA-F]{1,8})?(;[0-9a-fA-F]{1,8})*$"))
            {
                Toast.MakeText(LanguageHelp.GetString("invalid_var"));
                textBox_BreakErrorCode.Text = _breakErrorCode;
                return;
            }
            _breakErrorCode = textBox_BreakErrorCode.Text;
        }

        private void TestPage_MouseClick(object sender, MouseEventArgs e)
        {
            // Moving focus off a text box raises its Leave event, so clicking the page background
            // runs the validation.
            if (e.Button == MouseButtons.Left)
            {
                // 这行代码是为了让输入正确以后在tab页里获取焦点
                ckBox_pack.Focus();
            }
        }

        private void checkBox_Break_CheckedChanged(object sender, EventArgs e)
        {
            textBox_BreakErrorCode.Enabled = checkBox_Break.Checked;
            label3.Enabled = checkBox_Break.Checked;
            label4.Enabled = checkBox_Break.Checked;
        }

        /// <summary>
        /// Wired to checkBox_saveDataFile, so simplified CSV output can only be toggled while
        /// saving data to file is checked.
        /// </summary>
        private void checkBox_SaveCSV_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_SimplifiedCSV.Enabled = checkBox_saveDataFile.Checked;
        }
    }
}
