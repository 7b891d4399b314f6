/*
 * Request for PowerOn listing the target DUT numbers, with cmd preset to "PowerOn".
 */
namespace OCKCommand
{
    public class PowerOnReq
    {
        private string _cmd = "PowerOn";
        public string cmd 
        {
            get{ return _cmd;}
            set{ _cmd = value;}
        }
        public int[] dut { get; set; }
    }
}
