/*
 * Turns numeric error codes and five-character repair codes into readable text, using the tables
 * that ErrorRepairImporter holds in memory. Init loads those tables and must run before any
 * lookup; without it the tables are null and lookups fall back to their default text. Each lookup
 * scans table rows in order and takes the first match. Fields it cannot resolve keep a placeholder
 * or an empty string rather than failing.
 */
using System;
using System.Data;

namespace Renbevia.ER
{
    public class ErrorRepairHelper
    {
        #region Singleton

        private static ErrorRepairHelper _instance;

        public static ErrorRepairHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ErrorRepairHelper();
                }
                return _instance;
            }
        }

        #endregion

        #region Public Members

        public void Init()
        {
            ErrorRepairImporter.Instance.Init();
        }

        public void Release()
        {
            ErrorRepairImporter.Instance.Release();
        }

        /// <summary>
        /// Splits the code into one mode character, two band characters and two item characters;
        /// for "A0312" that gives m="A", b="03" and i="12". A code of any other length returns a
        /// RepairInfo whose fields are all empty, and a null code throws at the length check.
        /// </summary>
        public RepairInfo GetRepairInfo(string repairCode)
        {
            RepairInfo ri = new RepairInfo();
            if (repairCode.Length != 5)
            {
                return ri;
            }

            string m = repairCode.Substring(0, 1);
            string b = repairCode.Substring(1, 2);
            string i = repairCode.Substring(3, 2);

            ri.Mode = "Unknown Mode";
            if (ErrorRepairImporter.Instance.RepairModeTable != null)
            {
                foreach (DataRow modeDr in ErrorRepairImporter.Instance.RepairModeTable.Rows)
                {
                    // Mode rows match on column 1 and take their name from column 2; the band and
                    // item tables use the same layout.
                    if (modeDr.ItemArray[1].ToString() == m)
                    {
                        ri.Mode = modeDr.ItemArray[2].ToString();
                        break;
                    }
                }
            }

            ri.Band = "No Band";
            // Band "00" means no band and skips the lookup. Otherwise the mode character picks the
            // band table: with no table for that mode the result is "Unknown Band", while a table
            // with no matching row leaves "No Band".
            if (b != "00" && ErrorRepairImporter.Instance.DictRepairBandTable != null)
            {
                if (ErrorRepairImporter.Instance.DictRepairBandTable.ContainsKey(m)
                    && ErrorRepairImporter.Instance.DictRepairBandTable[m] != null)
                {
                    foreach (DataRow bandDr in ErrorRepairImporter.Instance.DictRepairBandTable[m].Rows)
                    {
                        if (bandDr.ItemArray[1].ToString() == b)
                        {
                            ri.Band = bandDr.ItemArray[2].ToString();
                            break;
                        }
                    }
                }
                else
                {
                    ri.Band = "Unknown Band";
                }
            }

            ri.Item = "No Item";
            if (ErrorRepairImporter.Instance.RepairItemTable != null)
            {
                foreach (DataRow itemDr in ErrorRepairImporter.Instance.RepairItemTable.Rows)
                {
                    if (itemDr.ItemArray[1].ToString() == i)
                    {
                        ri.Item = itemDr.ItemArray[2].ToString();
                        break;
                    }
                }
            }

            // Each part keeps its fallback text when it is not found, for example "Unknown Mode/No
            // Band/No Item".
            ri.Description = string.Format("{0}/{1}/{2}", ri.Mode, ri.Band, ri.Item);

            return ri;
        }

        public ErrorInfo GetErrorInfo(UInt32 errorCode)
        {
            ErrorInfo ei = new ErrorInfo();
            // Zero means success and returns at once, so Module stays empty instead of becoming
            // "Unknown Module".
            if (errorCode == 0)
            {
                ei.Description_EN = "Pass";
                ei.Description_CN = "通过";
                return ei;
            }

            // The module id is bits 16 to 23 of the code; for 0x00030105 it is 3.
            UInt32 m = (errorCode >> 16) & 0xFF;

            ei.Module = "Unknown Module";
            UInt32 mId;
            if (ErrorRepairImporter.Instance.ModuleTable != null)
            {
                foreach (DataRow moduleRow in ErrorRepairImporter.Instance.ModuleTable.Rows)
                {
                    // Rows whose column 1 does not parse as an unsigned integer are skipped rather
                    // than raising an error.
                    if (UInt32.TryParse(moduleRow.ItemArray[1].ToString(), out mId) && mId == m)
                    {
                        ei.Module = moduleRow.ItemArray[0].ToString();
                        break;
                    }
                }
            }

            UInt32 id;
            DataRow dr = null;
            if (ErrorRepairImporter.Instance.ErrorTable != null)
            {
                foreach (DataRow errorRow in ErrorRepairImporter.Instance.ErrorTable.Rows)
                {
                    // The error table is matched on the full code, not just its module part.
                    if (UInt32.TryParse(errorRow.ItemArray[1].ToString(), out id) && id == errorCode)
                    {
                        dr = errorRow;
                        break;
                    }
                }
            }
            
            // With no matching row, Name, the descriptions and the solutions stay empty, though
            // Module may already be set.
            if (dr != null)
            {
                ei.Name = dr.ItemArray[0].ToString();
                ei.Description_EN = dr.ItemArray[2].ToString();
                ei.Solution_EN = dr.ItemArray[4].ToString();
                ei.Description_CN = dr.ItemArray[3].ToString();
                ei.Solution_CN = dr.ItemArray[5].ToString();
            }

            return ei;
        }

        #endregion

        #region Internal Classes

        public class RepairInfo
        {
            public string Mode = string.Empty;
            public string Band = string.Empty;
            public string Item = string.Empty;
            public string Description = string.Empty;
        }

        public class ErrorInfo
        {
            public string Module = string.Empty;
            public string Name = string.Empty;
            public string Description_EN = string.Empty;
            public string Description_CN = string.Empty;
            public string Solution_EN = string.Empty;
            public string Solution_CN = string.Empty;
        }

        #endregion
    }
}
