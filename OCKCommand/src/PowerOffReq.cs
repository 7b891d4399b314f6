/*
 * Request for PowerOff listing the target DUT numbers, with cmd preset to "PowerOff".
 */
namespace OCKCommand
{
    public class PowerOffReq
    {
        private string _cmd = "PowerOff";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public int[] dut { get; set; }
    }
}
