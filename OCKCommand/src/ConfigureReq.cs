/*
 * JSON shape of a Configure request: two instruments, per-port DUT settings and a seq string, with
 * cmd preset to "Configure".
 */
namespace OCKCommand
{
    public class Instrument
    {
        public string name { get; set; }
        public string[] type { get; set; }
        public Instrument() { }
    }
    public class ConfigureReq
    {
        /// <summary>
        /// These are public fields rather than properties; Json.NET reads and writes them just the
        /// same.
        /// </summary>
        public Instrument instrument;
        public Instrument powersupply;

        private string _cmd = "Configure";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public DutSetting[] dut { get; set; }
        public string seq { get; set; }
        
    }
}
