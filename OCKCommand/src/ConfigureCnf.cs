/*
 * JSON shape of a Configure confirm: cmd is preset to "Configure", plus a string status.
 */
namespace OCKCommand
{
    public class ConfigureCnf
    {
        private string _cmd = "Configure";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public string status { get; set; }
    }
}
