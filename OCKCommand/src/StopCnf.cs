/*
 * JSON shape of a Stop confirm: cmd is preset to "Stop", plus a string status.
 */
namespace OCKCommand
{
    public class StopCnf
    {
        private string _cmd = "Stop";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public string status { get; set; }
    }
}
