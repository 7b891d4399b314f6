/*
 * JSON shape of an Exit confirm: cmd is preset to "Exit", plus a string status.
 */
namespace OCKCommand
{
    public class ExitCnf
    {
        private string _cmd = "Exit";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public string status { get; set; }
    }
}
