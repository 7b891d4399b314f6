/*
 * JSON shape of a Start confirm: cmd is preset to "Start", plus a string status.
 */
namespace OCKCommand
{
    public class StartCnf
    {
        private string _cmd = "Start";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public string status { get; set; }
    }
}
