/*
 * Records one DUT's test runs in two places: a per-DUT SQLite file, and a CSV report written at
 * the end of each run. Init creates the file, the five tables and the prepared item insert, and
 * loads the known item names into _nameDict. Callers fill the public Result, Session, Dut and Item
 * objects, and the insert and update methods write from them and store the ids they read back
 * (session_id, test_id, dut_id) on those same objects. InsertItem both inserts a test_info row
 * tagged with the current test_id and buffers a copy for CreateCsv, which writes the buffer and
 * clears it. Every database step is skipped while OptionHelper's SaveDataToDatabase is off, and
 * Init turns that flag off when setup fails.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Text.RegularExpressions;

using Renbevia.Option;
using Renbevia.ServerHelp;

namespace Renbevia.Framework
{
    /// <summary>
    /// One instance serves one DUT index. _id picks the database file name and the DutHelper entry
    /// the CSV goes to, and the public objects are reused for every run.
    /// </summary>
    internal class ReportDbHelper
    {
        #region 成员字段、属性
        /// <summary>
        /// test_id is set by InsertTestResult and then read by InsertItem and UpdateTestResult, so
        /// the row must be inserted before either of them runs.
        /// </summary>
        private Result _result = new Result();
        private Item _item = new Item();               // 检测项结果
        /// <summary>
        /// InsertSession sets session_id to the new row id, or leaves it at -1 when the insert
        /// fails.
        /// </summary>
        private Session _session = new Session();       // 会话描述
        /// <summary>
        /// InsertDutInfo sets dut_id to a new Guid string or to the id already stored for the same
        /// SN1, and leaves it empty on failure.
        /// </summary>
        private Dut _dut = new Dut();                   // 被测设备

        /// <summary>
        /// Zero-based DUT index. The file name and the CSV's DUT row use _id + 1, so index 0 gives
        /// TRD_DUT1.db and "DUT,1".
        /// </summary>
        private int _id;
        /// <summary>
        /// Stays null until ConnDatabase runs. BeginTransaction uses that to tell that Init never
        /// opened a database.
        /// </summary>
        private SQLiteConnection _conn;
        private string _dbPath;
        /// <summary>
        /// Set by BeginTransaction and finished by EndTransaction. Commands run on _conn in between
        /// belong to it.
        /// </summary>
        private DbTransaction _trans;

        /// <summary>
        /// General command shared by every method except InsertItem's insert. Each method replaces
        /// its text and parameters before running it, so these calls must not overlap.
        /// </summary>
        private SQLiteCommand _command;
        /// <summary>
        /// Built and prepared once in ConnDatabase. InsertItem only changes its parameter values.
        /// </summary>
        private SQLiteCommand _itemCommand;
        /// <summary>
        /// The order matches the placeholders: 0 test_id, 1 action, 2 name_id, 3 band, 4 channel, 5
        /// condition, 6 lower, 7 value, 8 upper, 9 result, 10 unit.
        /// </summary>
        private SQLiteParameter[] _itemParameters;

        /// <summary>
        /// Maps item name to its item_name row id. It is loaded from the table in
        /// CreateTable_ItemName and grown by InsertItemName, so each name is inserted once and
        /// test_info stores only the id.
        /// </summary>
        private Dictionary<String, Int32> _nameDict = new Dictionary<String, Int32>();
        /// <summary>
        /// Copies of items waiting for CreateCsv. Filled only while SaveDataToFile is on, and
        /// emptied after each CSV is written.
        /// </summary>
        private List<Item> _itemList = new List<Item>();

        public Result Result { get { return _result; } }
        public Session Session { get { return _session; } }
        public Dut Dut { get { return _dut; } }
        public Item Item { get { return _item; } }
        #endregion

        #region 构造函数
        /// <summary>
        /// No database work happens here; that waits for Init.
        /// </summary>
        internal ReportDbHelper(int id)
        {
            _id = id;
            _result.flag = 0;
        }
        #endregion

        #region 成员函数
        /// <summary>
        /// 创建数据库并打开、创建表等
        /// </summary>
        internal bool Init()
        {
            // With saving off, Init reports success without creating anything and leaves _conn
            // null. BeginTransaction calls Init again if saving is later switched on.
            try
            {
                bool ret = true;
                if (!OptionHelper.Instance.SaveDataToDatabase)
                {
                    return true;
                }

                //创建数据库文件
                ret = ret && CreateDatabase();

                //创建连接并打开
                ret = ret && ConnDatabase();

                //创建表
                ret = ret && CreateTables();

                // The flag lives on the shared OptionHelper instance, so a failed step also stops
                // database saving for every other ReportDbHelper. The insert methods then return
                // true without touching the half-built connection.
                if (!ret)
                {
                    OptionHelper.Instance.SaveDataToDatabase = false;
                    return ret;
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Exceptions from directory, file or connection setup are treated the same as a
                // step returning false.
                OptionHelper.Instance.SaveDataToDatabase = false;
                return false;
            }
        }


        /// <summary>
        /// Closes the connection but leaves _conn set, so BeginTransaction will not run Init again
        /// afterwards.
        /// </summary>
        internal void Release()
        {
            if (_conn != null)
            {
                _conn.Close();
            }
        }

        #region 插入记录
        /// <summary>
        /// Adds the run's test_result row at its start with error code 0, then reads the new rowid
        /// into _result.test_id. InsertItem and UpdateTestResult key on that id.
        /// </summary>
        internal bool InsertTestResult()
        {
            if (!OptionHelper.Instance.SaveDataToDatabase)
            {
                return true;
            }

            bool ret = true;
            _command.Parameters.Clear();
            _command.CommandText = "insert into test_result (session_id, start_time, end_time, error_code) values (@session_id, @start_time, @end_time, @error_code)";
            AddParameter("@session_id", _result.session_id);
            AddParameter("@start_time", _result.start_time);
            AddParameter("@end_time", _result.start_time);
            // end_time and error_code are NOT NULL in test_result, so both need values now.
            // UpdateTestResult writes the final values later.
            AddParameter("@error_code", 0);
            SQLiteDataReader sr = null;
            try
            {
                _command.ExecuteNonQuery();

                // The parameters are cleared because the select takes none. last_insert_rowid is
                // per connection, so it returns the id of the insert just run here.
                _command.Parameters.Clear();
                _command.CommandText = "select last_insert_rowid()";
                sr = _command.ExecuteReader();
                // If no row comes back, test_id keeps its previous value and the method returns
                // false.
                if (sr.Read())
                {
                    _result.test_id = sr.GetInt32(0);
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                ret = false;
            }
            // The reader is closed after the try block, so it is also closed when ExecuteReader
            // succeeded but a later step threw.
            if (sr != null)
            {
                sr.Close();
            }
            return ret;
        }

        /// <summary>
        /// Completes the row made by InsertTestResult, matched on _result.test_id. If no row has
        /// that id, nothing changes and the method still returns true.
        /// </summary>
        internal bool UpdateTestResult()
        {
            if (!OptionHelper.Instance.SaveDataToDatabase)
            {
                return true;
            }

            bool ret = true;
            _command.Parameters.Clear();
            _command.CommandText = "update test_result set dut_id = @dut_id, end_time = @end_time, error_code = @error_code, error_item = @error_item, repair_code = @repair_code where test_id = @test_id";
            AddParameter("@dut_id", _result.dut_id);
            AddParameter("@end_time", _result.end_time);
            AddParameter("@error_code", _result.error_code);
            AddParameter("@error_item", _result.error_item);
            AddParameter("@repair_code", _result.repair_code);
            AddParameter("@test_id", _result.test_id);
            try
            {
                _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ret = false;
            }
            return ret;
        }

        internal bool InsertSession()
        {
            if (!OptionHelper.Instance.SaveDataToDatabase)
            {
                return true;
            }

            bool ret = true;
            // Reset first so that a failed insert leaves -1 here rather than the previous run's
            // id.
            _session.session_id = -1;
            _command.Parameters.Clear();
            _command.CommandText = "insert into session (os, pc, usb_driver, seq_name, seq_project, tool_version, rf_eq, port_mapping, rf_loss) "
                + "values (@os, @pc, @usb_driver, @seq_name, @seq_project, @tool_version, @rf_eq, @port_mapping, @rf_loss)";
            AddParameter("@os", _session.os);
            AddParameter("@pc", _session.pc);
            AddParameter("@usb_driver", _session.usb_driver);
            AddParameter("@seq_name", _session.seq_name);
            AddParameter("@seq_project", _session.seq_project);
            AddParameter("@tool_version", _session.tool_version);
            AddParameter("@rf_eq", _session.rf_eq);
            AddParameter("@port_mapping", _session.port_mapping);
            AddParameter("@rf_loss", _session.rf_loss);
            SQLiteDataReader sr = null;
            try
            {
                _command.ExecuteNonQuery();
                _command.Parameters.Clear();
                _command.CommandText = "select last_insert_rowid()";
                sr = _command.ExecuteReader();
                if (sr.Read())
                {
                    _session.session_id = sr.GetInt32(0);
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                ret = false;
            }
            if (sr != null)
            {
                sr.Close();
            }
            return ret;
        }

        /// <summary>
        /// Keeps one dut_info row per SN1. For an SN1 not yet stored, a row with a new Guid as
        /// dut_id is inserted; for a known SN1, only last_test_id is updated and the stored dut_id
        /// is read back into _dut.dut_id.
        /// </summary>
        internal bool InsertDutInfo()
        {
            if (!OptionHelper.Instance.SaveDataToDatabase)
            {
                return true;
            }

            bool ret = true;
            // Cleared first so that a failure leaves an empty id rather than the previous DUT's.
            _dut.dut_id = string.Empty;
            _command.Parameters.Clear();
            _command.CommandText = "select count(1) from dut_info where SN1 = @SN1";
            AddParameter("@SN1", _dut.SN1);
            try
            {
                // SQLite returns count(1) as a 64-bit integer, hence the Int64 cast.
                var count = (Int64)_command.ExecuteScalar();
                if (count == 0)
                {
                    _dut.dut_id = Guid.NewGuid().ToString();
                    _command.Parameters.Clear();
                    // Without a column list, the values must follow the column order declared in
                    // CreateTable_Dut: dut_id, SN1, SN2, CP, AP, IMEI1, IMEI2, BT, WIFI,
                    // last_test_id.
                    _command.CommandText = "insert into dut_info values (@dut_id, @SN1, @SN2, @CP, @AP, @IMEI1, @IMEI2, @BT, @WIFI, @last_test_id)";
                    AddParameter("@dut_id", _dut.dut_id);
                    AddParameter("@SN1", _dut.SN1);
                    AddParameter("@SN2", _dut.SN2);
                    AddParameter("@CP", _dut.CP);
                    AddParameter("@AP", _dut.AP);
                    AddParameter("@IMEI1", _dut.IMEI1);
                    AddParameter("@IMEI2", _dut.IMEI2);
                    AddParameter("@BT", _dut.BT);
                    AddParameter("@WIFI", _dut.WIFI);
                    AddParameter("@last_test_id", _dut.last_test_id);
                    _command.ExecuteNonQuery();
                }
                else
                {
                    _command.Parameters.Clear();
                    // This update changes every row with this SN1, because SN1 is not unique in
                    // the table.
                    _command.CommandText = "update dut_info set last_test_id = @last_test_id where SN1 = @SN1";
                    AddParameter("@last_test_id", _dut.last_test_id);
                    AddParameter("@SN1", _dut.SN1);
                    _command.ExecuteNonQuery();
                    _command.Parameters.Clear();
                    _command.CommandText = "select dut_id from dut_info where SN1 = @SN1";
                    AddParameter("@SN1", _dut.SN1);
                    // If several rows share this SN1, ExecuteScalar returns the dut_id of the
                    // first row the query yields.
                    _dut.dut_id = (String)_command.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Stores the current _item in test_info and, separately, buffers it for the CSV. The two
        /// steps depend only on their own option flags.
        /// </summary>
        internal bool InsertItem()
        {
            if (OptionHelper.Instance.SaveDataToDatabase)
            {
                // An unseen name gets its item_name row first. If that fails, the method returns
                // before the test_info insert and before CSV buffering.
                if (!_nameDict.ContainsKey(_item.name))
                {
                    if (!InsertItemName(_item.name))
                    {
                        return false;
                    }
                }

                // Fills the prepared parameters by index rather than rebuilding the command. The
                // test_id is the one stored by the most recent InsertTestResult.
                _itemParameters[0].Value = _result.test_id;
                _itemParameters[1].Value = _item.actionName;
                _itemParameters[2].Value = _nameDict[_item.name];
                _itemParameters[3].Value = _item.band;
                _itemParameters[4].Value = _item.channel;
                _itemParameters[5].Value = _item.condition;
                _itemParameters[6].Value = _item.lower;
                _itemParameters[7].Value = _item.value;
                _itemParameters[8].Value = _item.upper;
                _itemParameters[9].Value = _item.result;
                _itemParameters[10].Value = _item.unit;

                try
                {
                    _itemCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            // Reached only if the database step succeeded or was off. A failed test_info insert
            // returns earlier, so that item is also missing from the CSV.
            if (OptionHelper.Instance.SaveDataToFile)
            {
                _itemList.Add(_item.Clone());
            }

            return true;
        }

        /// <summary>
        /// Inserts a name and caches its new row id in _nameDict. If the name is already in the
        /// dictionary, Add throws, the catch returns false, and a row has already been inserted.
        /// </summary>
        internal bool InsertItemName(string name)
        {
            if (!OptionHelper.Instance.SaveDataToDatabase)
            {
                return true;
            }

            bool ret = true;
            _command.Parameters.Clear();
            _command.CommandText = "insert into item_name (name) values (@name)";
            AddParameter("@name", name);
            SQLiteDataReader sr = null;
            try
            {
                _command.ExecuteNonQuery();
                _command.Parameters.Clear();
                _command.CommandText = "select last_insert_rowid()";
                sr = _command.ExecuteReader();
                if (sr.Read())
                {
                    _nameDict.Add(name, sr.GetInt32(0));
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                ret = false;
            }
            if (sr != null)
            {
                sr.Close();
            }
            return ret;
        }


        /// <summary>
        /// 开始事务
        /// </summary>
        internal void BeginTransaction()
        {
            if (!OptionHelper.Instance.SaveDataToDatabase)
            {
                return;
            }
            // Saving may have been switched on after Init ran with it off: open the database now.
            if (_conn == null && !Init())
            {
                return;
            }
            // Every command run on _conn after this point joins the transaction until
            // EndTransaction commits it or rolls it back.
            _trans = _conn.BeginTransaction();
        }
        /// <summary>
        /// 结束事务
        /// </summary>
        /// <param name="commit">是否提交事务</param>
        internal void EndTransaction(bool commit)
        {
            if (!OptionHelper.Instance.SaveDataToDatabase)
            {
                return;
            }
            // Rolling back discards every insert and update made since BeginTransaction.
            if (commit)
            {
                _trans.Commit();
            }
            else
            {
                _trans.Rollback();
            }
        }
        #endregion


        #region 生成csv文件
        /// <summary>
        /// Writes the buffered items of one run to a CSV in this DUT's log folder, and stores the
        /// chosen file name on the matching DutHelper entry.
        /// </summary>
        internal void CreateCsv(string nameKey)
        {
            if (!OptionHelper.Instance.SaveDataToFile)
            {
                return;
            }

            // Removes the characters Windows forbids in file names: backslash, slash, colon,
            // asterisk, question mark, quote, angle brackets and pipe. For example, "SN:12/3"
            // becomes "SN123".
            var re = new Regex("[\\\\/:*?\"<>|]");
            nameKey = re.Replace(nameKey, "");
            // The name is key, start time and either Pass or the error code as 8 hex digits.
            // Example: "SN123 2024_01_05_15_04_05 0000001F.csv", on the 24-hour clock like the
            // log folder's name.
            DutManagerHelper.Instance.DutHelper[_id].ReportFileName
                = string.Format("{0} {1} {2}.csv", nameKey,
                Convert.ToDateTime(_result.start_time).ToString("yyyy_MM_dd_HH_mm_ss"),
                _result.error_code == 0 ? "Pass" : string.Format("{0:X8}", _result.error_code));
            string fileName = Path.Combine(DutManagerHelper.Instance.DutHelper[_id].LogFolderHelper.Dir,
                DutManagerHelper.Instance.DutHelper[_id].ReportFileName);
            // If the file cannot be made, the method returns before the Clear at its end, so the
            // buffered items stay in the list for the next call.
            if (!File.Exists(fileName))
            {
                FileStream fs = File.Create(fileName);
                if (fs != null)
                {
                    fs.Close();
                }
                if (!File.Exists(fileName))
                {
                    return;
                }
            }

            // Passing false overwrites any existing file. Encoding.UTF8 writes a byte-order mark
            // at the start.
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                if (!OptionHelper.Instance.SimplifiedCSV)
                {
                    //头部备注信息
                    sw.WriteLine("Fentero Renbevia CSV Log,Version 2.0");
                    sw.WriteLine("");
                }


                // The simplified format writes three session rows; the full format writes ten.
                if (OptionHelper.Instance.SimplifiedCSV)
                {
                    sw.WriteLine(string.Format("{0},{1}", "Project Name", _session.seq_project));
                    sw.WriteLine(string.Format("{0},{1}", "RF Instrument", _session.rf_eq));
                    sw.WriteLine(string.Format("{0},{1}", "Loss", _session.rf_loss));
                    sw.WriteLine("");
                }
                else
                {
                    sw.WriteLine(string.Format("{0},{1}", "Project Path", _session.seq_name));
                    sw.WriteLine(string.Format("{0},{1}", "Project Name", _session.seq_project));
                    sw.WriteLine(string.Format("{0},{1}", "Renbevia Version", _session.tool_version));
                    sw.WriteLine(string.Format("{0},{1}", "OS", _session.os));
                    sw.WriteLine(string.Format("{0},{1}", "PC", _session.pc));
                    // The DUT row is one-based, so index 0 is written as "DUT,1".
                    sw.WriteLine(string.Format("{0},{1}", "DUT", _id + 1));
                    // Commas in the driver text become dots so the value stays a single CSV field.
                    // The other values are written as they are.
                    sw.WriteLine(string.Format("{0},{1}", "USB Driver", _session.usb_driver.Replace(',', '.')));
                    sw.WriteLine(string.Format("{0},{1}", "RF Instrument", _session.rf_eq));
                    sw.WriteLine(string.Format("{0},{1}", "Port Mapping", _session.port_mapping));
                    sw.WriteLine(string.Format("{0},{1}", "Loss", _session.rf_loss));
                    sw.WriteLine("");
                }


                if (!OptionHelper.Instance.SimplifiedCSV)
                {
                    // Error and repair lookups are done only for the full format, which is the
                    // only one that prints them.
                    var ei = ER.ErrorRepairHelper.Instance.GetRepairInfo(_result.repair_code);

                    var info = ER.ErrorRepairHelper.Instance.GetErrorInfo(_result.error_code);
                    sw.WriteLine(string.Format("{0},{1}", "Fail Item", _result.error_item));
                    // Prints the code as 0x followed by eight hex digits; for example, 31 becomes
                    // 0x0000001F.
                    sw.WriteLine(string.Format("{0},0x{1:X8}", "Error Code", _result.error_code));
                    // The description and solution are printed in English only when the language
                    // option is English; any other language gets the Chinese text.
                    if (OptionHelper.Instance.Language == Language.English)
                    {
                        sw.WriteLine(string.Format("{0},{1}", "Error Code Description", info.Description_EN));
                        sw.WriteLine(string.Format("{0},{1}", "Error Code Solution", info.Solution_EN));
                    }
                    else
                    {
                        sw.WriteLine(string.Format("{0},{1}", "Error Code Description", info.Description_CN));
                        sw.WriteLine(string.Format("{0},{1}", "Error Code Solution", info.Solution_CN));
                    }
                    sw.WriteLine(string.Format("{0},{1}", "Repair Code", _result.repair_code));
                    sw.WriteLine(string.Format("{0},{1}", "Repair Code Description", ei.Description));
                    sw.WriteLine(string.Format("{0},{1}", "Start Time", _result.start_time));
                    sw.WriteLine(string.Format("{0},{1}", "End Time", _result.end_time));
                    sw.WriteLine("");
                    sw.WriteLine("DUT Information:");
                    // The DUT details come from the DutHelper entry at _session.dut_index, not
                    // from _id.
                    Dictionary<String, String> dict = DutManagerHelper.Instance.DutHelper[_session.dut_index].FrameworkTaskData.DutInfo;
                    foreach (var title in dict.Keys)
                    {
                        // Each value is written with a leading apostrophe after the comma.
                        sw.WriteLine(string.Format("{0},'{1}", title, dict[title]));
                    }
                    sw.WriteLine("");
                }
                // Eleven columns, matching the eleven fields in each row below. Value is printed
                // with three decimals, so 1.23456 becomes 1.235. The boolean result is written as
                // Pass or Fail.
                sw.WriteLine("Action,Name,Band,Channel,Condition,Lower,Value,Upper,Unit,Status,Level");
                // 检测项结果
                for (int i = 0; i < _itemList.Count; i++)
                {
                    sw.WriteLine(string.Format("{0},{1},{2},{3},{4},{5},{6:F3},{7},{8},{9},{10}",
                        _itemList[i].actionName, _itemList[i].name, _itemList[i].band,
                        _itemList[i].channel, _itemList[i].condition, _itemList[i].lower, _itemList[i].value,
                        _itemList[i].upper, _itemList[i].unit, _itemList[i].result ? "Pass" : "Fail",
                        _itemList[i].level));
                }
            }
            // Cleared only after the file has been written in full, so the next run's CSV starts
            // with an empty list.
            _itemList.Clear();
        }
        #endregion

        #endregion



        #region 数据库辅助函数

        /// <summary>
        /// 以文本形式添加命令参数
        /// </summary>
        void AddParameter(string name, object value)
        {
            // Every value is sent as its string form. SQLite's type affinity turns numeric text
            // back into numbers in columns declared integer or real.
            _command.Parameters.AddWithValue(name, Convert.ToString(value));
        }

        /// <summary>
        /// 创建数据库文件 
        /// </summary>
        bool CreateDatabase()
        {
            // The file sits in a "Log" subfolder of LogPath, created here because CreateFile does
            // not create directories. The path is handed to the SQLite library as it is, so it is
            // built with the system's separator.
            _dbPath = Path.Combine(OptionHelper.Instance.LogPath, "Log", String.Format("TRD_DUT{0}.db", _id + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(_dbPath));
            if (!File.Exists(_dbPath))
            {
                SQLiteConnection.CreateFile(_dbPath);
                if (!File.Exists(_dbPath))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 创建连接
        /// </summary>
        bool ConnDatabase()
        {
            // Version 3 and Normal synchronization are the only options set besides the file path.
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = _dbPath;
            sb.Version = 3;
            sb.SyncMode = SynchronizationModes.Normal;
            _conn = new SQLiteConnection();
            _conn.ConnectionString = sb.ToString();
            _conn.Open();
            // On failure, _command and the prepared insert are never created, and Init turns
            // database saving off.
            if (_conn.State != ConnectionState.Open)
            {
                return false;
            }
            // This command runs all table creation as well as the insert and update methods.
            _command = _conn.CreateCommand();

            // 创建insert预编译命令
            _itemCommand = _conn.CreateCommand();
            _itemCommand.CommandText = String.Format("insert into test_info (test_id, action, name_id, band, channel, condition, lower, value, upper, result, unit) "
                + "values (@test_id, @action, @name_id, @band, @channel, @condition, @lower, @value, @upper, @result, @unit)");
            // One parameter object per placeholder, added to the command once. Later calls only
            // change their values.
            _itemParameters = new SQLiteParameter[11];
            _itemParameters[0] = new SQLiteParameter("@test_id", DbType.Int32, 4);
            _itemParameters[1] = new SQLiteParameter("@action", DbType.String);
            _itemParameters[2] = new SQLiteParameter("@name_id", DbType.Int32, 4);
            _itemParameters[3] = new SQLiteParameter("@band", DbType.String);
            _itemParameters[4] = new SQLiteParameter("@channel", DbType.String);
            _itemParameters[5] = new SQLiteParameter("@condition", DbType.String);
            _itemParameters[6] = new SQLiteParameter("@lower", DbType.Double, 8);
            _itemParameters[7] = new SQLiteParameter("@value", DbType.Double, 8);
            _itemParameters[8] = new SQLiteParameter("@upper", DbType.Double, 8);
            _itemParameters[9] = new SQLiteParameter("@result", DbType.Boolean, 1);
            _itemParameters[10] = new SQLiteParameter("@unit", DbType.String);
            _itemCommand.Parameters.AddRange(_itemParameters);
            // Compiled once here, so each InsertItem call only binds new values and runs it.
            _itemCommand.Prepare();

            return true;
        }

        /// <summary>
        /// 创建表
        /// </summary>
        /// <returns>成功或失败</returns>
        bool CreateTables()
        {
            // The && chain stops at the first failed table. item_name comes last, so _nameDict is
            // loaded only when every other table exists.
            bool ret = true;
            ret = ret && CreateTable_Session();
            ret = ret && CreateTable_Dut();
            ret = ret && CreateTable_Result();
            ret = ret && CreateTable_Item();
            ret = ret && CreateTable_ItemName();
            return ret;
        }

        /// <summary>
        /// 创建session表
        /// </summary>
        bool CreateTable_Session()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("create table if not exists session (");
            sb.Append("session_id integer PRIMARY KEY AUTOINCREMENT, ");
            sb.Append("os text, ");
            sb.Append("pc text, ");
            sb.Append("usb_driver text, ");
            sb.Append("seq_name text, ");
            sb.Append("seq_project text, ");
            sb.Append("tool_version text, ");
            sb.Append("rf_eq text, ");
            sb.Append("port_mapping text, ");
            sb.Append("rf_loss text");
            sb.Append(")");
            _command.CommandText = sb.ToString();
            try
            {
                _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创建Dut表
        /// </summary>
        bool CreateTable_Dut()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("create table if not exists dut_info (");
            // dut_id holds the Guid string made by InsertDutInfo, and is both the primary key and
            // unique.
            sb.Append("dut_id text NOT NULL UNIQUE, ");
            sb.Append("SN1 text NOT NULL, ");
            sb.Append("SN2 text, ");
            sb.Append("CP text, ");
            sb.Append("AP text, ");
            sb.Append("IMEI1 text, ");
            sb.Append("IMEI2 text, ");
            sb.Append("BT text, ");
            sb.Append("WIFI text, ");
            sb.Append("last_test_id integer  NOT NULL, ");
            sb.Append("primary key (dut_id)");
            sb.Append(")");
            _command.CommandText = sb.ToString();
            try
            {
                _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创建result表
        /// </summary>
        bool CreateTable_Result()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("create table if not exists test_result (");
            // AUTOINCREMENT ids are never reused, even after rows are deleted, so a test_id
            // identifies one run for as long as the file exists.
            sb.Append("test_id integer PRIMARY KEY AUTOINCREMENT, ");
            sb.Append("dut_id integer, ");
            sb.Append("session_id integer NOT NULL, ");
            sb.Append("start_time DATETIME NOT NULL, ");
            sb.Append("end_time DATETIME NOT NULL, ");
            sb.Append("error_code integer NOT NULL, ");
            sb.Append("repair_code text, ");
            sb.Append("error_item text, ");
            sb.Append("flag integer DEFAULT 0");
            sb.Append(")");
            _command.CommandText = sb.ToString();
            try
            {
                _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        bool CreateTable_Item()
        {
            StringBuilder sb = new StringBuilder();
            sb = new StringBuilder();
            sb.Append("create table if not exists test_info (");
            sb.Append("test_info_index integer PRIMARY KEY AUTOINCREMENT, ");
            sb.Append("test_id integer NOT NULL, ");
            sb.Append("action text NOT NULL, ");
            sb.Append("name_id integer NOT NULL, ");
            sb.Append("band text, ");
            sb.Append("channel text, ");
            sb.Append("condition text, ");
            sb.Append("lower real NOT NULL, ");
            sb.Append("value real NOT NULL, ");
            sb.Append("upper real NOT NULL, ");
            sb.Append("result BOOLEAN NOT NULL, ");
            sb.Append("unit text");
            sb.Append(")");
            _command.CommandText = sb.ToString();
            try
            {
                _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return false;
            }

            // These two indexes speed up finding test_info rows by run (test_id) and by item name
            // (name_id).
            _command.CommandText = "create index if not exists test_id_index on test_info (test_id asc)";
            try
            {
                _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return false;
            }

            _command.CommandText = "create index if not exists test_name_index on test_info (name_id asc)";
            try
            {
                _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        bool CreateTable_ItemName()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("create table if not exists item_name (");
            sb.Append("item_name_index integer PRIMARY KEY AUTOINCREMENT, ");
            sb.Append("name text NOT NULL");
            sb.Append(")");
            _command.CommandText = sb.ToString();
            try
            {
                _command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return false;
            }
            // The cache is rebuilt from the table so that names stored by earlier sessions in this
            // file keep their ids.
            _nameDict.Clear();
            _command.CommandText = "select * from item_name";
            // This read is outside any try. An exception here, such as a duplicate name reaching
            // Add, propagates to Init's catch.
            using (SQLiteDataReader sr = _command.ExecuteReader())
            {
                NameValueCollection nvp;
                while (sr.Read())
                {
                    nvp = sr.GetValues();
                    // The values follow the table's column order: index 0 is item_name_index and
                    // index 1 is name.
                    _nameDict.Add(nvp[1], Convert.ToInt32(nvp[0]));
                }
                sr.Close();
            }
            return true;
        }
        #endregion
    }
}
