using System;
using System.Linq;

namespace Renbevia.Instrument
{
    public class IQxstream : InstrumentInterface
    {
        private InstrumentData[] _instrumentData;
        /// <summary>
        /// 1.Instrument Instrinsic Infomation. 
        /// 2.Has to be filled out. 
        /// </summary>
        public InstrumentData[] Data
        {
            // ToArray hands callers a new array, so they cannot replace entries in
            // _instrumentData; the InstrumentData objects themselves are shared.
            get { return _instrumentData.ToArray(); }
        }

        /// <summary>
        /// Construct the information of this instrument.
        /// </summary>
        public IQxstream()
        {
            //create instrument information and fill it out
            _instrumentData = new InstrumentData[1];

            // Only entry 0 is filled; Data always returns this single model.
            _instrumentData[0] = new InstrumentData();
            _instrumentData[0].Name = "IQxstream";
            _instrumentData[0].ImagePath = Global.GUIHelp.App.ResPath + @"\drawable\icon\Instrument\IQxstream.jpg";

            //========> important to do config to instrument resource
            // e.g. Port Count    
            _instrumentData[0].PortCount = 4;

            // e.g. IP>Port Mapped Index
            _instrumentData[0].DefaultPortMapping[0, 0] = 1;
            // Each instrument port maps one-to-one to index 1 through 4, one entry per port in
            // PortCount.
            _instrumentData[0].DefaultPortMapping[0, 1] = 2;
            _instrumentData[0].DefaultPortMapping[0, 2] = 3;
            _instrumentData[0].DefaultPortMapping[0, 3] = 4;

            // e.g. IpHead
            _instrumentData[0].IpHead = "TCPIP";

            // e.g. DllName
            _instrumentData[0].DllName = "IQxstream";

            // e.g. API
            _instrumentData[0].API = false;

            // e.g. SubLanData
            _instrumentData[0].SubLanData[2].Enable = true;
            // Accepts exactly five digits starting with 24, i.e. 24000 to 24999, matching the
            // prompt text; the default 24100 must satisfy this pattern.
            _instrumentData[0].SubLanData[2].Regular = "^24\\d{3}$";
            _instrumentData[0].SubLanData[2].Prompt = "24000-24999";
            _instrumentData[0].SubLanData[2].Default = 24100u;
        }
    }
}
