/*
 * Describes a single instrument model as a one-entry InstrumentData array, which the constructor
 * fills and Data hands out.
 */
using System.Linq;
using Global.GUIHelp;

namespace Renbevia.Instrument
{
    public class IQxstreamM : InstrumentInterface
    {
        private InstrumentData[] _instrumentData;
        public InstrumentData[] Data
        {
            get {
                // ToArray copies the array on each call, so replacing entries in the returned
                // array leaves _instrumentData unchanged, though the InstrumentData objects are
                // shared.
                return _instrumentData.ToArray();
            }
        }

        public IQxstreamM()
        {
            this._instrumentData = new InstrumentData[1];

            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "IQxstream-M";
            _instrumentData[0].ImagePath = App.ResPath + @"\drawable\icon\Instrument\IQxstream-M.png";
            _instrumentData[0].PortCount = 8;
            _instrumentData[0].DefaultPortMapping[0, 0] = 1;
            _instrumentData[0].DefaultPortMapping[0, 1] = 5;
            _instrumentData[0].DefaultPortMapping[0, 2] = 2;
            _instrumentData[0].DefaultPortMapping[0, 3] = 6;
            _instrumentData[0].IpHead = "TCPIP";
            _instrumentData[0].DllName = "IQxstream";
            _instrumentData[0].API = false;

            _instrumentData[0].SubLanData[2].Enable = true;
            // The pattern accepts exactly five digits starting with 24, matching the 24000-24999
            // prompt, and the default 24100 satisfies it.
            _instrumentData[0].SubLanData[2].Regular = "^24\\d{3}$";
            _instrumentData[0].SubLanData[2].Prompt = "24000-24999";
            _instrumentData[0].SubLanData[2].Default = 24100;
        }
    }
}
