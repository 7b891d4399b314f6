/*
 * Keeps the process-wide framework setup: instruments found in plug-in DLLs, the selected
 * instrument type, one FrameworkTaskConfig per DUT slot and ten same-Tx/Rx flags, one per loss
 * mode. Init must run first; it loads the plug-ins and builds MaxDutCount task configs. InitData
 * then reads stored values into them inside one OptionHelper transaction, and ApplyData writes
 * them back inside another. Task configs read FrameworkConfig.InstrumentData for default port
 * mappings and address details, so plug-ins must be loaded before any task's InitData or
 * GetSetting.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using Renbevia.Instrument;
using AppDllHelper;
using static AppDllHelper.AppFrameworkImporter;
using Renbevia.Option;
using static Global.GUIHelp.Func;

namespace Renbevia.Framework
{
    public static class FrameworkConfig
    {
        /// <summary>
        /// Raised by the InstrumentType setter only when the value actually changes; InitData
        /// assigns the field directly and does not raise it.
        /// </summary>
        public static Action InsTypeChanged;

        public static string[] Names
        {
            get
            {
                List<string> names = new List<string>();
                foreach (InstrumentData item in _instrumentData)
                {
                    names.Add(item.Name);
                }
                return names.ToArray();
            }
        }

        /// <summary>
        /// Returns the first loaded entry whose Name equals InstrumentType (ordinal,
        /// case-sensitive). With no match it falls back to the first loaded entry, and with nothing
        /// loaded the list indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public static InstrumentData InstrumentData
        {
            get
            {
                foreach (InstrumentData item in _instrumentData)
                {
                    if (item.Name == InstrumentType)
                    {
                        return item;
                    }
                }
                return _instrumentData[0];
            }
        }

        public static string InstrumentType
        {
            get
            {
                return _instrumentType;
            }
            set
            {
                if (_instrumentType != value)
                {
                    _instrumentType = value;
                    if (null != InsTypeChanged)
                    {
                        InsTypeChanged();
                    }
                }
            }
        }

        public static FrameworkTaskConfig[] TaskConfig
        {
            get
            {
                return _taskConfig;
            }
        }

        public static int DutCount
        {
            get
            {
                return _dutCount;
            }
            set
            {
                _dutCount = value;
            }
        }

        private static string GetSameTxRxString(LOSS_MODE_E Mode)
        {
            return Mode.ToString() + "_SameTxRx";
        }

        /// <summary>
        /// Writes to the option store only when the flag changes; the mode is used as an array
        /// index, so its numeric value must be 0 to 9.
        /// </summary>
        public static void SetSameTxRx(LOSS_MODE_E mode, bool value)
        {
            if (_sameTxRx[(int)mode] != value)
            {
                _sameTxRx[(int)mode] = value;
                OptionHelper.Instance.SetConfig(GetSameTxRxString(mode), value);
            }
        }

        public static bool GetSameTxRx(int index)
        {
            return _sameTxRx[index];
        }

        /// <summary>
        /// Scans only the top level of UI\Instrument under the application base directory, and the
        /// extension test is case-sensitive. Files that fail to load or to list their types are
        /// skipped. Each type accepted by IsLibValid against InstrumentInterface's full name is
        /// instantiated, and all its Data entries are appended, so file and type order sets the
        /// order of Names.
        /// </summary>
        public static void LoadAllInstrument()
        {
            string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "\\UI\\Instrument\\");

            foreach (string path in files)
            {
                string ext = Path.GetExtension(path);
                if (ext != ".dll") { continue; }

                Assembly assembly = null;
                try
                {
                    assembly = Assembly.UnsafeLoadFrom(path);
                }
                catch (Exception)
                {
                    continue;
                }

                // A file whose types cannot be resolved is skipped as well.
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (IsLibValid(type, typeof(InstrumentInterface).FullName))
                    {
                        InstrumentInterface instrument = (InstrumentInterface)assembly.CreateInstance(type.FullName);
                        _instrument.Add(instrument);
                        _instrumentData.AddRange(instrument.Data);
                    }
                }
            }
        }

        /// <summary>
        /// Loads plug-ins before building task configs because FrameworkTaskConfig.InitData takes
        /// its default port mappings from InstrumentData.
        /// </summary>
        internal static void Init()
        {
            LoadAllInstrument();

            _taskConfig = new FrameworkTaskConfig[OptionHelper.Instance.MaxDutCount];
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; ++i)
            {
                _taskConfig[i] = new FrameworkTaskConfig();
                _taskConfig[i].Init(i);
            }
        }

        /// <summary>
        /// Indexes _taskConfig, so Init must have run. Everything is read between BeginTransaction
        /// and EndTransaction(true).
        /// </summary>
        public static void InitData()
        {
            OptionHelper.Instance.BeginTransaction();

            _instrumentType = (string)OptionHelper.Instance.GetConfig(KeyName.InstrumentType, "CMW500");
 
            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; ++i)
            {
                _taskConfig[i].InitData();
            }

            // Ten matches the length of _sameTxRx and the ten loss tables per DUT; each i is read
            // as a LOSS_MODE_E value.
            int cnt = 10;
            for (int i = 0; i < cnt; ++i)
            {
                try
                {
                    _sameTxRx[i] = (bool)OptionHelper.Instance.GetConfig(GetSameTxRxString((LOSS_MODE_E)i), true);
                }
                catch (Exception)
                {
                    // If reading or casting the stored value throws, the flag falls back to true.
                    _sameTxRx[i] = true;
                    SetSameTxRx((LOSS_MODE_E)i, _sameTxRx[i]);
                }
            }

            OptionHelper.Instance.EndTransaction(true);
        }

        /// <summary>
        /// Sets FrameworkTaskData.NewSession before saving, then writes the instrument type and
        /// every DUT's settings and loss tables in one transaction. It always returns true, and
        /// exceptions from the store are not caught here.
        /// </summary>
        public static bool ApplyData()
        {
            FrameworkTaskData.NewSession = true;

            OptionHelper.Instance.BeginTransaction();

            OptionHelper.Instance.SetConfig(KeyName.InstrumentType, _instrumentType);

            for (int i = 0; i < OptionHelper.Instance.MaxDutCount; ++i)
            {
                _taskConfig[i].ApplyData();
            }

            OptionHelper.Instance.EndTransaction(true);
 
            return true;
        }

        internal static void GetSetting(int id, ENVIROMENT_SETTING setting)
        { 
            _taskConfig[id].GetSetting(setting);
        }

        internal static void GetLoss(int id, ref RF_CABLE_LOSS loss)
        {
            _taskConfig[id].GetLoss(ref loss);
        }

        /// <summary>
        /// The Data of every loaded instrument flattened in load order; searched by InstrumentData
        /// and listed by Names.
        /// </summary>
        private static List<InstrumentData> _instrumentData = new List<InstrumentData>();
        private static List<InstrumentInterface> _instrument = new List<InstrumentInterface>();
        private static string _instrumentType;
        private static FrameworkTaskConfig[] _taskConfig;
        /// <summary>
        /// Only stored and returned through DutCount; the per-DUT loops here use MaxDutCount
        /// instead.
        /// </summary>
        private static int _dutCount = 0;
        /// <summary>
        /// One flag per loss mode, indexed by its LOSS_MODE_E value; all false until InitData.
        /// </summary>
        private static bool[] _sameTxRx = new bool[10];
    };
}
