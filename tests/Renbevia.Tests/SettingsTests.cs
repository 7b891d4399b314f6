/*
 * Drives the settings dialog the way a user would, by setting values on its named controls, and
 * checks what OptionHelper stores, reads back after a fresh Init, and applies to registered
 * controls. Each test gets a new temporary working folder, a label registered for font settings
 * under a unique name, and a dialog that is initialised, filled and shown before the test body
 * runs. OptionHelper is one shared instance, and the tests rely on its options being read and
 * written in the current folder, so the constructor switches folders before Init and Dispose
 * switches back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CommonSettingPlugin;
using Renbevia.Option;
using Xunit;

namespace Renbevia.Tests
{
    /// <summary>
    /// The settings plug-in's dialog, shown and worked through its pages' controls, with the
    /// options in a folder of their own.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Working folder at construction, restored in Dispose so later tests see the folder they
        /// started in.
        /// </summary>
        private readonly string _old = Directory.GetCurrentDirectory();
        /// <summary>
        /// A new folder per test instance, named from a GUID in its 32-digit form without hyphens,
        /// so no two tests share stored options.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "set" + Guid.NewGuid().ToString("N"));
        private readonly Label _label = new Label();
        /// <summary>
        /// The option entry created for _label; the font tests select it in the dialog, and the
        /// first test checks it again after a reload.
        /// </summary>
        private readonly FontInfo _info;
        private readonly FrmSetting _setting = new FrmSetting();

        public SettingsTests()
        {
            // The folder must exist and be current before Init, or the options would come from
            // whatever folder was current before.
            Directory.CreateDirectory(_dir);
            Directory.SetCurrentDirectory(_dir);
            string skin = "";
            OptionHelper.Instance.Init(ref skin);
            // Every test registers into the same shared OptionHelper, so a fresh display name lets
            // this instance find its own entry among those left by earlier tests.
            string name = "Label: " + Guid.NewGuid().ToString("N");
            OptionHelper.Instance.RegisterFontEvent(Page.Home, name, _label, "Font", "ForeColor", "");
            _info = OptionHelper.Instance.FontMap[Page.Home].Find(f => f.DisplayName == name);
            // Init, then InitData, then Show: the dialog is built, filled from the current
            // options, and on screen before any control is changed.
            _setting.Init();
            _setting.InitData();
            _setting.Show();
        }

        public void Dispose()
        {
            _setting.Dispose();
            Directory.SetCurrentDirectory(_old);
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches the whole control tree and takes the first control with that name; an
            // absent name throws IndexOutOfRangeException and a control of another type
            // InvalidCastException.
            return (T)_setting.Controls.Find(name, true)[0];
        }

        private void Leave(Control control)
        {
            // No real focus change happens in a test, so the protected OnLeave is called through
            // reflection to raise the control's Leave event, where the second test expects a typed
            // value to be checked.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Picks the test label's entry on the font page and gives it a size and a fore colour.
        /// </summary>
        private void ChangeFont(float size, string color)
        {
            Find<ComboBox>("comboBox_Page").SelectedIndex = (int)Page.Home;
            ListBox items = Find<ListBox>("listBox_DisplayItem");
            items.SelectedIndex = items.Items.IndexOf(_info);
            // Size and colour are matched as items, so the size list is expected to hold floats
            // such as 12.5f and the colour list names such as "Red".
            Find<ComboBox>("comboBox_size").SelectedItem = size;
            Find<ComboBox>("comboBox_ForeColor").SelectedItem = color;
        }

        [Fact]
        public void ApplyDataStoresTheOptionsAndARestartReadsThemBack()
        {
            Find<TextBox>("textBox_Interval").Text = "2500";
            Find<CheckBox>("checkBox_autoStart").Checked = true;
            Find<CheckBox>("checkBox_Break").Checked = true;
            Find<TextBox>("textBox_BreakErrorCode").Text = "1A2B;FF";
            ChangeFont(12.5f, "Red");
            _setting.ApplyData();

            string skin = "";
            // A second Init reloads the options from the working folder and InitFont refreshes the
            // registered font entries, so the asserts below see stored values, on the same _info
            // object.
            OptionHelper.Instance.Init(ref skin);
            OptionHelper.Instance.InitFont();
            Assert.Equal(2500, OptionHelper.Instance.LoopInterval);
            Assert.True(OptionHelper.Instance.AutoStart);
            Assert.True(OptionHelper.Instance.LoopBreak);
            Assert.Equal("1A2B;FF", OptionHelper.Instance.LoopBreakErrorCode);
            Assert.Equal(12.5f, _info.Font.Size);
            Assert.Equal(Color.Red, _info.ForeColor);
        }

        [Fact]
        public void ABadIntervalOrBreakCodeIsRefusedAndTheBreakCodeBoxFollowsBreak()
        {
            Assert.False(Find<TextBox>("textBox_BreakErrorCode").Enabled);
            TextBox interval = Find<TextBox>("textBox_Interval");
            interval.Text = "-5";
            Leave(interval);
            // A negative interval is replaced with 1000 when the box is left, and that is the
            // value ApplyData then saves.
            Assert.Equal("1000", interval.Text);
            TextBox codes = Find<TextBox>("textBox_BreakErrorCode");
            codes.Text = "FF;";
            Leave(codes);
            // A list ending in a semicolon, with an empty last code, is cleared entirely rather
            // than trimmed.
            Assert.Equal("", codes.Text);

            _setting.ApplyData();
            Assert.Equal(1000, OptionHelper.Instance.LoopInterval);
            Assert.Equal("", OptionHelper.Instance.LoopBreakErrorCode);
        }

        [Fact]
        public void ClearTestRecordsZeroesTheCountersAfterItsConfirmation()
        {
            OptionHelper.Instance.TotalPassCount = 5;
            OptionHelper.Instance.TotalTestCount = 9;
            OptionHelper.Instance.DutOption[1].PassCount = 3;
            OptionHelper.Instance.DutOption[1].TestCount = 4;
            // The clear button opens a modal confirmation and PerformClick returns only once it
            // closes; this timer ticks on the UI thread inside that modal loop and closes the
            // first other open form with OK.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form != _setting)
                    {
                        timer.Stop();
                        form.DialogResult = DialogResult.OK;
                        break;
                    }
                }
            };
            // PerformClick does nothing unless the button can be selected, so the tab holding it,
            // two parents up, is brought to the front first.
            Button clear = Find<Button>("btn_clearTestRecords");
            TabPage tab = (TabPage)clear.Parent.Parent;
            ((TabControl)tab.Parent).SelectedTab = tab;
            timer.Start();
            clear.PerformClick();
            timer.Dispose();

            Assert.Equal(0, OptionHelper.Instance.TotalPassCount);
            Assert.Equal(0, OptionHelper.Instance.TotalTestCount);
            Assert.Equal(0, OptionHelper.Instance.DutOption[1].PassCount);
            Assert.Equal(0, OptionHelper.Instance.DutOption[1].TestCount);
        }

        [Fact]
        public void AFontAppliedOnThePageShowsOnItsRegisteredControl()
        {
            ChangeFont(15f, "Blue");
            // The label must keep its starting size until ApplyData, which needs 15f to differ
            // from that size.
            Assert.NotEqual(15f, _label.Font.Size);
            _setting.ApplyData();
            Assert.Equal(15f, _label.Font.Size);
            Assert.Equal(Color.Blue, _label.ForeColor);
        }
    }
}
