/*
 * JSON shape of a CheckStatus confirm: cmd is preset to "CheckStatus", plus a string status.
 */
namespace OCKCommand
{
    public class CheckStatusCnf
    {
        private string _cmd = "CheckStatus";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public string status { get; set; }
    }
}
