/*
 * JSON shape of a Start request: cmd is preset to "Start", plus an array of id and port pairs.
 */
namespace OCKCommand
{
    public class StartReq
    {
        private string _cmd = "Start";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public PortSetting[] dut { get; set; }
    }
}
