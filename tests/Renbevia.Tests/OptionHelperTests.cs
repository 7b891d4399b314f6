/*
 * Checks OptionHelper's persistence against a new temporary directory for each test. The
 * constructor makes that directory current and calls Init, so Setting/Option.ini is written and
 * reread relative to it, and Dispose restores the earlier directory. The tests cover change
 * notifications and reload, typed config values with a rolled-back transaction, and loss tables
 * that exist before anything is stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Renbevia.Option;
using Xunit;

namespace Renbevia.Tests
{
    public class OptionHelperTests : IDisposable
    {
        private readonly string _old = Directory.GetCurrentDirectory();
        /// <summary>
        /// A GUID in "N" format is 32 hex digits without hyphens, which gives each test a unique
        /// directory name.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "opt" + Guid.NewGuid().ToString("N"));

        public OptionHelperTests()
        {
            Directory.CreateDirectory(_dir);
            Directory.SetCurrentDirectory(_dir);
            string skin = "";
            // Init loads options from the now-current directory; the returned skin is not checked.
            OptionHelper.Instance.Init(ref skin);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_old);
        }

        [Fact]
        public void ChangedOptionsAreSavedUnderSettingAndRaiseTheirNames()
        {
            var names = new List<string>();
            PropertyChangedEventHandler handler = (s, e) => names.Add(e.PropertyName);
            OptionHelper.PropertyChanged += handler;
            try
            {
                OptionHelper.Instance.LoopInterval = 4321;
                // The repeated assignment of the same value must not raise a second LoopInterval
                // notification.
                OptionHelper.Instance.LoopInterval = 4321;
                // Set through SNfromRobot, but both the notification and the read-back use
                // SNFromRobot.
                OptionHelper.Instance.SNfromRobot = "SN0001";
                // A per-DUT change is persisted but raises no name on this static event, so names
                // holds only two entries.
                OptionHelper.Instance.DutOption[1].TestCount = 7;
            }
            finally
            {
                OptionHelper.PropertyChanged -= handler;
            }
            Assert.Equal(new[] { "LoopInterval", "SNFromRobot" }, names);
            Assert.Equal("SN0001", OptionHelper.Instance.SNFromRobot);
            Assert.True(File.Exists(Path.Combine(_dir, "Setting", "Option.ini")));

            string skin = "";
            // A second Init rereads Option.ini, so both values must have reached the file.
            OptionHelper.Instance.Init(ref skin);
            Assert.Equal(4321, OptionHelper.Instance.LoopInterval);
            Assert.Equal(7, OptionHelper.Instance.DutOption[1].TestCount);
        }

        [Fact]
        public void ConfigReadsBackAsTheTypeOfTheDefaultAndARolledBackTransactionRestores()
        {
            OptionHelper.Instance.SetDutConfig(0, "PhoneUsbName", (uint)5);
            OptionHelper.Instance.SetConfig("InstrumentType", "CMW500");

            OptionHelper.Instance.BeginTransaction();
            OptionHelper.Instance.SetDutConfig(0, "PhoneUsbName", (uint)9);
            OptionHelper.Instance.SetConfig("InstrumentType", "CMW100");
            // EndTransaction(false) must undo both changes made since BeginTransaction.
            OptionHelper.Instance.EndTransaction(false);

            // Values come back typed like the default passed in (uint here), and a key never
            // stored yields that default.
            Assert.Equal((uint)5, OptionHelper.Instance.GetDutConfig(0, "PhoneUsbName", (uint)0));
            Assert.Equal("CMW500", OptionHelper.Instance.GetConfig("InstrumentType", "X"));
            Assert.Equal(true, OptionHelper.Instance.GetConfig("NotStored", true));
        }

        [Fact]
        public void ALossTableIsNeverNullAndKeepsItsRows()
        {
            // A table never saved still comes back empty, with its 17 columns.
            var table = OptionHelper.Instance.GetTable("LossTable_Dut0_GSM");
            Assert.Equal(0, table.Rows.Count);
            Assert.Equal(17, table.Columns.Count);

            var row = new object[17];
            // Column i holds i * 1.5, so the last column (16) holds 24.0.
            for (int i = 0; i < row.Length; i++)
                row[i] = i * 1.5;
            table.Rows.Add(row);
            OptionHelper.Instance.SetTable("LossTable_Dut0_GSM", table);

            var back = OptionHelper.Instance.GetTable("LossTable_Dut0_GSM");
            Assert.Equal(1, back.Rows.Count);
            Assert.Equal(24.0, (double)back.Rows[0][16]);
        }
    }
}
