/*
 * Opens the error-and-repair SQLite database under the application's base folder, creating the
 * folder and an empty database file when they are missing, and reads whole tables into memory on
 * request. Init must run before LoadDataTable, because it sets the path and opens the single
 * shared connection that every load uses. Release closes that connection.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SQLite;

namespace Renbevia.ER
{
    internal class DatabaseHelper
    {
        #region Singleton

        private static DatabaseHelper _instance;

        public static DatabaseHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DatabaseHelper();
                }
                return _instance;
            }
        }

        #endregion

        #region Private Members

        private SQLiteConnection _conn;
        private string _dbPath;

        #endregion

        #region Internal Members

        /// <summary>
        /// CreateDb must come first: it sets _dbPath, which ConnDb reads to build the connection
        /// string.
        /// </summary>
        internal void Init()
        {
            CreateDb();
            ConnDb();
        }

        internal void Release()
        {
            // The closed connection object is kept, and a later Init replaces it with a new one.
            if (_conn != null)
            {
                _conn.Close();
            }
        }

        internal DataTable LoadDataTable(string tableName)
        {
            try
            {
                SQLiteCommand cmd = _conn.CreateCommand();
                // The name is wrapped in double quotes and any quote inside it is doubled, so it
                // is read as one identifier; a name such as a"b becomes "a""b".
                cmd.CommandText = string.Format("select * from \"{0}\"", tableName.Replace("\"", "\"\""));

                DataTable dtResult = new DataTable();
                SQLiteDataReader dataReader = cmd.ExecuteReader();
                dtResult.Load(dataReader);
                dataReader.Close();

                return dtResult;
            }
            catch (Exception)
            {
                // Any failure, such as a missing table or a connection that was never opened,
                // returns null rather than throwing, so callers must check for null.
                return null;
            }
        }

        #endregion

        #region Private Members

        private void CreateDb()
        {
            // Fixed path relative to the application base folder, not the working directory. It is
            // handed to the SQLite library as it is, so it is built with the system's separator.
            _dbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UI", "_res", "database", "ER.db");

            if (!Directory.Exists(Path.GetDirectoryName(_dbPath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_dbPath));
            }

            if (!File.Exists(_dbPath))
            {
                SQLiteConnection.CreateFile(_dbPath);

                // If the file is still missing after CreateFile, Init stops here, before ConnDb
                // tries to open it.
                if (!File.Exists(_dbPath))
                {
                    throw new Exception("DatabaseHelper: Create database fail.");
                }
            }
        }

        private void ConnDb()
        {
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = _dbPath;
            sb.Version = 3;
            sb.SyncMode = SynchronizationModes.Normal;

            _conn = new SQLiteConnection();
            _conn.ConnectionString = sb.ToString();
            _conn.Open();

            if (_conn.State != ConnectionState.Open)
            {
                throw new Exception("DatabaseHelper: Connect database fail.");
            }
        }

        #endregion
    }
}
