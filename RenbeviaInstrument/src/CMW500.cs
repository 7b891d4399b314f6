/*
 * Describes one CMW500 instrument as a single InstrumentData entry filled in by the constructor:
 * name, icon path, six ports, default port mapping, TCPIP prefix, DLL name, API off, and one
 * enabled sub-LAN mode setting.
 */
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using Global;

namespace Renbevia.Instrument
{
    public class CMW500 : InstrumentInterface
    {
        #region Instrument Data
        private InstrumentData[] _instrumentData;
        public InstrumentData[] Data
        {
            get
            {
                // ToArray builds a new array, so callers who replace its entries leave
                // _instrumentData unchanged.
                return _instrumentData.ToArray();
            }
        }
        public CMW500() : base()
        {
            _instrumentData = new InstrumentData[1];

            #region CMW500
            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "CMW500";
            _instrumentData[0].ImagePath = Global.GUIHelp.App.ResPath + "\\drawable\\icon\\Instrument\\CMW500.jpg";
            _instrumentData[0].PortCount = 6;
            _instrumentData[0].DefaultPortMapping[0, 0] = 1;//插线端口常数
            _instrumentData[0].DefaultPortMapping[0, 1] = 3;//PC端口常数
            _instrumentData[0].IpHead = "TCPIP";
            _instrumentData[0].DllName = "CMW500";
            _instrumentData[0].API = false;
            _instrumentData[0].SubLanData[1].Enable = true;//模式
            // The pattern accepts exactly one character, 0 or 1, which matches the "0-1" prompt
            // and the default of 0.
            _instrumentData[0].SubLanData[1].Regular = "^[0-1]{1}$";
            _instrumentData[0].SubLanData[1].Prompt = "0-1";
            _instrumentData[0].SubLanData[1].Default = 0;
            #endregion
        }
        #endregion
    }
}
