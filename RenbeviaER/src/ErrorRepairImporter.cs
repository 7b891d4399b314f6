/*
 * Loads the module, error, repair mode and repair item tables into memory in a single pass, plus
 * one repair band table per mode, and exposes them to ErrorRepairHelper. The database connection
 * is opened at the start of Init and closed at its end, so later lookups read only these in-memory
 * tables.
 */
using System.Collections.Generic;
using System.Data;

namespace Renbevia.ER
{
    internal class ErrorRepairImporter
    {
        #region Singleton

        private static ErrorRepairImporter _instance;

        internal static ErrorRepairImporter Instance
        {
            get 
            {
                if (_instance == null)
                {
                    _instance = new ErrorRepairImporter();
                }
                return _instance;
            }
        }

        #endregion

        #region TableInstance

        private DataTable _moduleTable;
        internal DataTable ModuleTable
        {
            get { return _moduleTable; }
        }

        private DataTable _errorTable;
        internal DataTable ErrorTable
        {
            get { return _errorTable; }
        }

        private DataTable _repairModeTable;
        internal DataTable RepairModeTable
        {
            get { return _repairModeTable; }
        }

        private DataTable _repairItemTable;
        internal DataTable RepairItemTable
        {
            get { return _repairItemTable; }
        }

        /// <summary>
        /// Keyed by the mode value from column 1 of the repair mode table, the same value that
        /// GetRepairInfo compares with the mode character.
        /// </summary>
        private Dictionary<string, DataTable> _dictRepairBandTable = new Dictionary<string, DataTable>();
        internal Dictionary<string, DataTable> DictRepairBandTable
        {
            get { return _dictRepairBandTable; }
        }

        #endregion

        #region Public Members

        public void Init()
        {
            DatabaseHelper.Instance.Init();

            // A table that fails to load is stored as null, and readers check for that.
            _moduleTable = DatabaseHelper.Instance.LoadDataTable("module");
            _errorTable = DatabaseHelper.Instance.LoadDataTable("error");
            _repairModeTable = DatabaseHelper.Instance.LoadDataTable("repair_mode");
            _repairItemTable = DatabaseHelper.Instance.LoadDataTable("repair_item");

            string index;
            if (_repairModeTable != null)
            {
                foreach (DataRow drMode in _repairModeTable.Rows)
                {
                    index = drMode.ItemArray[1].ToString();
                    // Band tables are named after each mode value, so mode "A" reads
                    // repair_band_A; a duplicate mode value overwrites the earlier entry.
                    _dictRepairBandTable[index] = DatabaseHelper.Instance.LoadDataTable("repair_band_" + index);
                }
            }

            DatabaseHelper.Instance.Release();
        }

        public void Release()
        {
            DatabaseHelper.Instance.Release();
        }

        #endregion
    }
}
