/*
 * Confirm for PowerOff: the DUT numbers it covers as an int array, plus a string status, with cmd
 * preset.
 */
namespace OCKCommand
{
    public class PowerOffCnf
    {
        private string _cmd = "PowerOff";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public int[] dut { get; set; }
        public string status { get; set; }
    }
}
