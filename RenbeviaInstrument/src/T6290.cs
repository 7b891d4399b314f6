/*
 * Describes one instrument model as a single InstrumentData record filled in by the constructor:
 * name, icon, four ports, default port mapping, TCPIP address head, library name, and one enabled
 * sub-address field limited to 0 or 1.
 */
using Global.GUIHelp;
using System.Linq;
using Renbevia.Instrument;

namespace Renbevia.Instrument
{
    public class T6290 : InstrumentInterface
    {
        private InstrumentData[] _instrumentData;
        public InstrumentData[] Data
        {
            // ToArray returns a new array on each call, so callers cannot swap out entries, though
            // the records themselves are shared.
            get { return _instrumentData.ToArray(); }
        }
        public T6290()
        {
            _instrumentData = new InstrumentData[1];
            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "T6290";
            _instrumentData[0].ImagePath = App.ResPath + "\\drawable\\icon\\Instrument\\T6290.png";
            _instrumentData[0].PortCount = 4;
            _instrumentData[0].DefaultPortMapping[0, 0] = 1;
            _instrumentData[0].DefaultPortMapping[0, 1] = 2;
            _instrumentData[0].IpHead = "TCPIP";
            _instrumentData[0].DllName = "T6290";
            _instrumentData[0].API = false;
            _instrumentData[0].SubLanData[1].Enable = true;
            // Accepts exactly one character, 0 or 1, matching the prompt and the default of 0.
            _instrumentData[0].SubLanData[1].Regular = "^[0-1]{1}$";
            _instrumentData[0].SubLanData[1].Prompt = "0-1";
            _instrumentData[0].SubLanData[1].Default = 0u;
        }
    }
}
