/*
 * Holds one DUT slot's connection settings: the phone link, the RF instrument and power supply
 * addresses, a 4×8 antenna port mapping and ten cable-loss tables. Init(id) fixes the slot index
 * and allocates the mapping. InitData then reads every value from OptionHelper's per-DUT config
 * under keys tied to that index, and ApplyData writes the same keys back, ending with the loss
 * tables. GetSetting and GetLoss translate the stored values into the native ENVIROMENT_SETTING
 * and RF_CABLE_LOSS structures, using FrameworkConfig.InstrumentData for the address prefix, API
 * flag and driver name. UpdateLoss goes the other way: it turns a measured RF_CABLE_LOSS_UNIT into
 * a table and saves it at once.
 */
using System.Data;
using Renbevia.Instrument;
using Renbevia.Option;
using static AppDllHelper.AppFrameworkImporter;

namespace Renbevia.Framework
{
    public class FrameworkTaskConfig
    {
        public PortType PortType
        {
            get
            {
                return _portType;
            }
            set
            {
                _portType = value;
            }
        }

        public uint PortUsbId
        {
            get
            {
                return _portUsbId;
            }
            set
            {
                _portUsbId = value;
            }
        }

        /// <summary>
        /// Stored as the bare number. The getter prepends "COM" and the setter removes every "COM"
        /// before uint.Parse, so "COM7" stores 7 and reads back as "COM7". The removal is
        /// case-sensitive, so "com7" or any non-numeric remainder makes uint.Parse throw
        /// FormatException.
        /// </summary>
        public string PortUartId
        {
            get
            {
                return "COM" + _portUartId;
            }
            set
            {
                _portUartId = uint.Parse(value.Replace("COM", ""));
            }
        }

        public uint PortBaudrate
        {
            get
            {
                return _portBaudrate;
            }
            set
            {
                _portBaudrate = value;
            }
        }

        public DriverType PsDriverType
        {
            get
            {
                return _psDriverType;
            }
            set
            {
                _psDriverType = value;
            }
        }

        public uint PsGpibId
        {
            get
            {
                return _psGpibId;
            }
            set
            {
                _psGpibId = value;
            }
        }

        public uint PsGpibAddr
        {
            get
            {
                return _psGpibAddr;
            }
            set
            {
                _psGpibAddr = value;
            }
        }

        public uint PsIp
        {
            get
            {
                return _psIp;
            }
            set
            {
                _psIp = value;
            }
        }

        public double PsVoltage
        {
            get
            {
                return _psVoltage;
            }
            set
            {
                _psVoltage = value;
            }
        }

        public DriverType InsDriverType
        {
            get
            {
                return _insDriverType;
            }
            set
            {
                _insDriverType = value;
            }
        }

        public uint InsGpibId
        {
            get
            {
                return _insGpibId;
            }
            set
            {
                _insGpibId = value;
            }
        }

        public uint InsGpibAddr
        {
            get
            {
                return _insGpibAddr;
            }
            set
            {
                _insGpibAddr = value;
            }
        }

        public uint InsIp
        {
            get
            {
                return _insIp;
            }
            set
            {
                _insIp = value;
            }
        }

        public uint InsSubAddr
        {
            get
            {
                return _insSubAddr;
            }
            set
            {
                _insSubAddr = value;
            }
        }

        public LanType InsLanType
        {
            get
            {
                return _insLanType;
            }
            set
            {
                _insLanType = value;
            }
        }

        /// <summary>
        /// Indexed [mapping mode, antenna slot] and holding 1-based port numbers, which GetSetting
        /// shifts down by 1. The array itself is returned, so callers edit the stored values
        /// directly.
        /// </summary>
        public int[,] InsPortMapping
        {
            get
            {
                return _insPortMapping;
            }
            set
            {
                _insPortMapping = value;
            }
        }

        /// <summary>
        /// Ten tables indexed by LOSS_MODE_E value; each is null until InitData.
        /// </summary>
        public DataTable[] ArrLoss
        {
            get
            {
                return _arrLoss;
            }
        }

        /// <summary>
        /// Not read or written by InitData or ApplyData.
        /// </summary>
        internal string PsEquipment
        {
            get
            {
                return _psEquipment;
            }
            set
            {
                _psEquipment = value;
            }
        }

        public string SuggestVersion { get; set; }

        public string CurrenVersion { get; set; }

        /// <summary>
        /// Must run before InitData, which writes into the mapping array and builds its keys from
        /// _id.
        /// </summary>
        internal void Init(int id)
        {
            _id = id;
            _insPortMapping = new int[4, 8];
        }

        /// <summary>
        /// Also needs FrameworkConfig's instruments loaded, since the port-mapping defaults come
        /// from FrameworkConfig.InstrumentData.DefaultPortMapping.
        /// </summary>
        internal void InitData()
        {
            _portType = (PortType)OptionHelper.Instance.GetDutConfig(_id, KeyName.PhonePortType, PortType.USB);
            _portUsbId = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.PhoneUsbName, (uint)0);
            _portUartId = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.PhoneUartName, (uint)3);
            _portBaudrate = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.PhoneUartBaudrate, (uint)115200);

            _insDriverType = (DriverType)OptionHelper.Instance.GetDutConfig(_id, KeyName.InstrumentDriverType, DriverType.UDP);
            _insLanType = (LanType)OptionHelper.Instance.GetDutConfig(_id, KeyName.InstrumentLanType, LanType.Direct);
            _insGpibId = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.InstrumentGpibId, (uint)0);
            _insGpibAddr = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.InstrumentPrimaryAddress, (uint)14);
            _insIp = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.InstrumentIpAddress, (uint)0xC0A80001);
            _insSubAddr = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.InstrumentLanSubAddress, (uint)0);
            
            _psDriverType = (DriverType)OptionHelper.Instance.GetDutConfig(_id, KeyName.PowerSupplyDriverType, DriverType.UDP);
            _psGpibId = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.PowerSupplyGpibId, (uint)0);
            _psGpibAddr = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.PowerSupplyPrimaryAddress, (uint)5);
            _psVoltage = (double)OptionHelper.Instance.GetDutConfig(_id, KeyName.PowerSupplyVoltage, (double)3.8);

            _psIp = (uint)OptionHelper.Instance.GetDutConfig(_id, KeyName.PowerSupplyIpAddress, (uint)0xC0A80001);

            // One key per mode and slot: "<InstrumentPortMapping>_<PORT_MAPPING_MODE name>_<j>".
            // For example, i = 0 and j = 3 read the key built from the name of mode value 0,
            // ending in "_3".
            for (int i = 0; i < 4; ++i)
            {
                for (int j = 0; j < 8; ++j)
                {
                    _insPortMapping[i, j] = (int)OptionHelper.Instance.GetDutConfig(
                        _id,
                        KeyName.InstrumentPortMapping + "_" + System.Enum.GetName(typeof(PORT_MAPPING_MODE), i) + "_" + j,
                        FrameworkConfig.InstrumentData.DefaultPortMapping[i, j]);
                }
            }

            // Table keys embed the slot and mode name; for example, _id 1 and i 4 give
            // "LossTable_Dut1_" followed by the name of LOSS_MODE_E value 4.
            for (int i = 0; i < 10; ++i)
            {
                _arrLoss[i] = OptionHelper.Instance.GetTable("LossTable" + "_Dut" + _id + "_" + (LOSS_MODE_E)i);
            }
        }

        /// <summary>
        /// Writes the same keys InitData reads, then all ten loss tables through ApplyLoss. It
        /// opens no transaction of its own; FrameworkConfig.ApplyData wraps every slot's call in
        /// one.
        /// </summary>
        internal void ApplyData()
        {
            OptionHelper.Instance.SetDutConfig(_id, KeyName.PhonePortType, _portType);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.PhoneUsbName, _portUsbId);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.PhoneUartName, _portUartId);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.PhoneUartBaudrate, _portBaudrate);

            OptionHelper.Instance.SetDutConfig(_id, KeyName.InstrumentDriverType, _insDriverType);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.InstrumentLanType, _insLanType);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.InstrumentGpibId, _insGpibId);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.InstrumentPrimaryAddress, _insGpibAddr);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.InstrumentIpAddress, _insIp);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.InstrumentLanSubAddress, _insSubAddr);

            OptionHelper.Instance.SetDutConfig(_id, KeyName.PowerSupplyDriverType, _psDriverType);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.PowerSupplyGpibId, _psGpibId);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.PowerSupplyPrimaryAddress, _psGpibAddr);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.PowerSupplyVoltage, _psVoltage);
            OptionHelper.Instance.SetDutConfig(_id, KeyName.PowerSupplyIpAddress, _psIp);

            // Same key scheme as InitData, so a saved mapping is read back into the same cell.
            for (int i = 0; i < 4; ++i)
            {
                for (int j = 0; j < 8; ++j)
                {
                    OptionHelper.Instance.SetDutConfig(
                        _id,
                        KeyName.InstrumentPortMapping + "_" + System.Enum.GetName(typeof(PORT_MAPPING_MODE), i) + "_" + j,
                        _insPortMapping[i, j]);
                }
            }
            ApplyLoss();
        }

        internal void ApplyLoss()
        {
            for (int i = 0; i < 10; ++i)
            {
                OptionHelper.Instance.SetTable("LossTable" + "_Dut" + _id + "_" + (LOSS_MODE_E)i, _arrLoss[i]);
            }
        }

        /// <summary>
        /// Each technology field takes its own table by LOSS_MODE_E index, and the calls are not in
        /// index order: nrLoss comes from table 5 and wlanLoss from table 6.
        /// </summary>
        internal void GetLoss(ref RF_CABLE_LOSS loss)
        {
            FillLoss(ref loss.gsmLoss, 0);
            FillLoss(ref loss.wcdmaLoss, 1);
            FillLoss(ref loss.tdLoss, 2);
            FillLoss(ref loss.c2kLoss, 3);
            FillLoss(ref loss.lteLoss, 4);
            FillLoss(ref loss.wlanLoss, 6);
            FillLoss(ref loss.btLoss, 7);
            FillLoss(ref loss.gpsLoss, 8);
            FillLoss(ref loss.cwLoss, 9);
            FillLoss(ref loss.nrLoss, 5);
        }

        /// <summary>
        /// Instrument-related values come from FrameworkConfig.InstrumentData, the entry for the
        /// current InstrumentType.
        /// </summary>
        internal void GetSetting(ENVIROMENT_SETTING setting)
        {
            // USB links always use 115200 baud; only COM links use the configured _portBaudrate.
            if (_portType == PortType.USB)
            {
                setting.ca.eChannel = CHANNEL_TYPE.USB;
                setting.ca.com.dwPort = _portUsbId;
                setting.ca.com.dwBaud = 115200;
            }
            else
            {
                setting.ca.eChannel = CHANNEL_TYPE.COM;
                setting.ca.com.dwPort = _portUartId;
                setting.ca.com.dwBaud = _portBaudrate;
            }

            // GPIB drivers produce VISA strings such as "GPIB0::14::0::INSTR" for board 0 and
            // primary address 14. The API flag forces VXI11 for every driver type except UDP. UDP
            // sets only the IO type and leaves the address string as it was.
            switch (_insDriverType)
            {
                case DriverType.DLL:
                    setting.rf.io.eGpibType = FrameworkConfig.InstrumentData.API ? E_GPIB_TYPE.VXI11 : E_GPIB_TYPE.NI_VISA32;
                    setting.rf.io.szGpibAddr = string.Format(@"GPIB{0}::{1}::0::INSTR", _insGpibId, _insGpibAddr);
                    break;
                case DriverType.CLIENT_SERVER:
                    setting.rf.io.eGpibType = FrameworkConfig.InstrumentData.API ? E_GPIB_TYPE.VXI11 : E_GPIB_TYPE.NI_VISA64;
                    setting.rf.io.szGpibAddr = string.Format(@"GPIB{0}::{1}::0::INSTR", _insGpibId, _insGpibAddr);
                    break;
                case DriverType.LAN:
                    {
                        setting.rf.io.eGpibType = FrameworkConfig.InstrumentData.API ? E_GPIB_TYPE.VXI11 : E_GPIB_TYPE.NI_VISA64;

                        string ip = string.Format(@"{0}.{1}.{2}.{3}",
                            ((_insIp >> 24) & 0xFF),
                            ((_insIp >> 16) & 0xFF),
                            ((_insIp >> 8) & 0xFF),
                            ((_insIp >> 0) & 0xFF));

                        // IpHead is the resource prefix. _insSubAddr fills the number in the
                        // VXI11, Socket and HiSlip forms, and Direct ignores it. Any other LanType
                        // leaves the address string unchanged.
                        switch (_insLanType)
                        {
                            case LanType.Direct:
                                setting.rf.io.szGpibAddr = string.Format(@"{0}::{1}::INSTR", FrameworkConfig.InstrumentData.IpHead, ip);
                                break;
                            case LanType.VXI11:
                                setting.rf.io.szGpibAddr = string.Format(@"{0}::{1}::inst{2}::INSTR", FrameworkConfig.InstrumentData.IpHead, ip, _insSubAddr);
                                break;
                            case LanType.Socket:
                                setting.rf.io.szGpibAddr = string.Format(@"{0}::{1}::{2}::SOCKET", FrameworkConfig.InstrumentData.IpHead, ip, _insSubAddr);
                                break;
                            case LanType.HiSlip:
                                setting.rf.io.szGpibAddr = string.Format(@"{0}::{1}::hislip{2}", FrameworkConfig.InstrumentData.IpHead, ip, _insSubAddr);
                                break;
                        }
                    }
                    break;
                case DriverType.UDP:
                    setting.rf.io.eGpibType = E_GPIB_TYPE.UDP;
                    break;
            }

            setting.rf.deviceName = FrameworkConfig.InstrumentData.DllName;

            // Stored 1-based ports become 0-based RF_PORT values: a stored 1 maps to RF_PORT 0,
            // and a stored 0 gives -1.
            for (int i = 0; i < 8; ++i)
            {
                setting.rf.arrAntMap[i] = (RF_PORT)(_insPortMapping[(int)PORT_MAPPING_MODE.RF, i] - 1);
                setting.rf.arrAntMapWlan[i] = (RF_PORT)(_insPortMapping[(int)PORT_MAPPING_MODE.WLAN, i] - 1);
                setting.rf.arrAntMapBT[i] = (RF_PORT)(_insPortMapping[(int)PORT_MAPPING_MODE.BT, i] - 1);
                setting.rf.arrAntMapGPS[i] = (RF_PORT)(_insPortMapping[(int)PORT_MAPPING_MODE.GPS, i] - 1);
            }

            // Same table-to-field mapping as GetLoss.
            FillLoss(ref setting.rf.loss.gsmLoss, 0);
            FillLoss(ref setting.rf.loss.wcdmaLoss, 1);
            FillLoss(ref setting.rf.loss.tdLoss, 2);
            FillLoss(ref setting.rf.loss.c2kLoss, 3);
            FillLoss(ref setting.rf.loss.lteLoss, 4);
            FillLoss(ref setting.rf.loss.wlanLoss, 6);
            FillLoss(ref setting.rf.loss.btLoss, 7);
            FillLoss(ref setting.rf.loss.gpsLoss, 8);
            FillLoss(ref setting.rf.loss.cwLoss, 9);
            FillLoss(ref setting.rf.loss.nrLoss, 5);

            // The power supply ignores the API flag and IpHead. A DLL driver always uses
            // NI_VISA32, and LAN always builds "TCPIP0::<ip>::inst0::INSTR" with the same byte
            // unpacking as above.
            switch (_psDriverType)
            {
                case DriverType.DLL:
                    setting.dc.io.eGpibType = E_GPIB_TYPE.NI_VISA32;
                    setting.dc.io.szGpibAddr = string.Format(@"GPIB{0}::{1}::0::INSTR", _psGpibId, _psGpibAddr);
                    break;
                case DriverType.CLIENT_SERVER:
                    setting.dc.io.eGpibType = E_GPIB_TYPE.NI_VISA64;
                    setting.dc.io.szGpibAddr = string.Format(@"GPIB{0}::{1}::0::INSTR", _psGpibId, _psGpibAddr);
                    break;
                case DriverType.LAN:
                    {
                        setting.dc.io.eGpibType = E_GPIB_TYPE.NI_VISA64;
                        string ip = string.Format(@"{0}.{1}.{2}.{3}",
                            ((_psIp >> 24) & 0xFF),
                            ((_psIp >> 16) & 0xFF),
                            ((_psIp >> 8) & 0xFF),
                            ((_psIp >> 0) & 0xFF));
                        setting.dc.io.szGpibAddr = string.Format(@"TCPIP0::{0}::inst0::INSTR", ip);
                    }
                    break;
                case DriverType.UDP:
                    setting.dc.io.eGpibType = E_GPIB_TYPE.UDP;
                    break;
            }

            // Narrowed from double to float for the native field.
            setting.fVoltage = (float)_psVoltage;
        }

        /// <summary>
        /// Row layout: frequency in column 0 and sixteen losses in columns 1 to 16, copied to
        /// dLoss[0..15]. At most 100 rows are copied, because the loop returns at i == 100. Each
        /// cell must hold a boxed double; DBNull or another numeric type makes the cast throw
        /// InvalidCastException. The mode indexes _arrLoss, so InitData must have loaded the
        /// tables.
        /// </summary>
        private void FillLoss(ref RF_CABLE_LOSS_UNIT loss, int mode)
        {
            DataTable dataTable = _arrLoss[mode];

            loss.nCount = dataTable.Rows.Count;

            for (int i = 0; i < loss.nCount; ++i)
            {
                if (i == 100)
                {
                    return;
                }

                DataRow row = dataTable.Rows[i];
                loss.arrPoint[i].dFreq = (double)row[0];
                loss.arrPoint[i].dLoss[0] = (double)row[1];
                loss.arrPoint[i].dLoss[1] = (double)row[2];
                loss.arrPoint[i].dLoss[2] = (double)row[3];
                loss.arrPoint[i].dLoss[3] = (double)row[4];
                loss.arrPoint[i].dLoss[4] = (double)row[5];
                loss.arrPoint[i].dLoss[5] = (double)row[6];
                loss.arrPoint[i].dLoss[6] = (double)row[7];
                loss.arrPoint[i].dLoss[7] = (double)row[8];
                loss.arrPoint[i].dLoss[8] = (double)row[9];
                loss.arrPoint[i].dLoss[9] = (double)row[10];
                loss.arrPoint[i].dLoss[10] = (double)row[11];
                loss.arrPoint[i].dLoss[11] = (double)row[12];
                loss.arrPoint[i].dLoss[12] = (double)row[13];
                loss.arrPoint[i].dLoss[13] = (double)row[14];
                loss.arrPoint[i].dLoss[14] = (double)row[15];
                loss.arrPoint[i].dLoss[15] = (double)row[16];
            }
        }

        /// <summary>
        /// Inverse of FillLoss: clears the mode's table and adds loss.nCount rows. Frequency is
        /// kept as given, and each loss is rounded to one decimal with Math.Round's default to-even
        /// midpoint rule, so 1.25 becomes 1.2 and 2.75 becomes 2.8. The table needs at least
        /// seventeen columns, or Rows.Add throws.
        /// </summary>
        private void FillLossDataTable(LOSS_MODE_E mode, RF_CABLE_LOSS_UNIT loss)
        {
            DataTable dataTable = _arrLoss[(int)mode];

            dataTable.Rows.Clear();

            for (int i = 0; i < loss.nCount; ++i)
            {
                RF_CABLE_LOSS_POINT point = loss.arrPoint[i];

                dataTable.Rows.Add(
                    point.dFreq,
                    System.Math.Round(point.dLoss[0], 1),
                    System.Math.Round(point.dLoss[1], 1),
                    System.Math.Round(point.dLoss[2], 1),
                    System.Math.Round(point.dLoss[3], 1),
                    System.Math.Round(point.dLoss[4], 1),
                    System.Math.Round(point.dLoss[5], 1),
                    System.Math.Round(point.dLoss[6], 1),
                    System.Math.Round(point.dLoss[7], 1),
                    System.Math.Round(point.dLoss[8], 1),
                    System.Math.Round(point.dLoss[9], 1),
                    System.Math.Round(point.dLoss[10], 1),
                    System.Math.Round(point.dLoss[11], 1),
                    System.Math.Round(point.dLoss[12], 1),
                    System.Math.Round(point.dLoss[13], 1),
                    System.Math.Round(point.dLoss[14], 1),
                    System.Math.Round(point.dLoss[15], 1));
            }
        }

        /// <summary>
        /// Replaces one mode's table in memory and saves it right away under the same key InitData
        /// and ApplyLoss use, e.g. "LossTable_Dut0_" plus the mode name for slot 0.
        /// </summary>
        internal void UpdateLoss(LOSS_MODE_E mode, RF_CABLE_LOSS_UNIT loss)
        {
            FillLossDataTable(mode, loss);

            OptionHelper.Instance.SetTable("LossTable" + "_Dut" + _id + "_" + mode, _arrLoss[(int)mode]);
        }

        /// <summary>
        /// Slot index set by Init; part of every config and table key.
        /// </summary>
        private int _id;
        private PortType _portType;
        private uint _portUsbId;
        /// <summary>
        /// COM port number without the "COM" prefix.
        /// </summary>
        private uint _portUartId;
        private uint _portBaudrate;
        private DriverType _psDriverType;
        private uint _psGpibId;
        private uint _psGpibAddr;
        /// <summary>
        /// Packed IPv4 address, first octet in the top byte, like _insIp.
        /// </summary>
        private uint _psIp;
        private double _psVoltage;
        private DriverType _insDriverType;
        private uint _insGpibId;
        private uint _insGpibAddr;
        private uint _insIp;
        private uint _insSubAddr;
        private LanType _insLanType;
        private int[,] _insPortMapping;
        private string _psEquipment;
        /// <summary>
        /// One table per LOSS_MODE_E value 0 to 9; entries stay null until InitData.
        /// </summary>
        private DataTable[] _arrLoss = new DataTable[10];
    }
}
