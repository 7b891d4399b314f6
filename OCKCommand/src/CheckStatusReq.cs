/*
 * JSON shape of a CheckStatus request, holding only cmd, preset to "CheckStatus".
 */
namespace OCKCommand
{
    public class CheckStatusReq
    {
        private string _cmd = "CheckStatus";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
    }
}
