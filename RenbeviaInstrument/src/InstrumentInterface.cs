using System;

namespace Renbevia.Instrument
{
    /// <summary>
    /// One driver set under the names of every part: DLL/NI488_2 = NI (GPIB, 32-bit VISA),
    /// CLIENT_SERVER/VISA = Visa (GPIB, 64-bit VISA), LAN = Lan, UDP/Dummy = None (bus type only).
    /// </summary>
    public enum DriverType { NI, Visa, Lan, None, DLL = NI, NI488_2 = NI, CLIENT_SERVER = Visa, VISA = Visa, LAN = Lan, UDP = None, Dummy = None }
    public enum PortType { USB, UART }
    /// <summary>
    /// Direct = Instr (::INSTR), VXI11 = SubInstr (::inst{n}::INSTR), HiSlip = Hislip.
    /// </summary>
    public enum LanType { Instr, SubInstr, Socket, Hislip, Direct = Instr, VXI11 = SubInstr, HiSlip = Hislip }

    public struct SubLanData
    {
        public bool Enable;
        public string Regular;
        public string Prompt;
        public uint Default;
    }
    public class InstrumentData
    {
        public string Name;						//名稱
        public string ImagePath;				//圖片路徑
        public string IpHead;					//IP Head
        public string DllName;					//Dll 檔名
        public int PortCount;					//支援的 Port 個數

        public bool API;						//支援 API 控制
        /// <summary>
        /// Each new InstrumentData starts with a 4 by 8 mapping, all zeros.
        /// </summary>
        public int[,] DefaultPortMapping = new int[4, 8];
        /// <summary>
        /// Sized from the LanType member count, so there is one entry per LanType value; adding a
        /// LanType member grows this array automatically.
        /// </summary>
        public SubLanData[] SubLanData = new SubLanData[Enum.GetNames(typeof(LanType)).Length];
    }
    public interface InstrumentInterface	
    {
        InstrumentData[] Data { get; }
    }
}
