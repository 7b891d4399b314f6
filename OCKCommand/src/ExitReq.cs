/*
 * JSON shape of an Exit request, holding only cmd, preset to "Exit".
 */
namespace OCKCommand
{
    public class ExitReq
    {

        private string _cmd = "Exit";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
    }
}
