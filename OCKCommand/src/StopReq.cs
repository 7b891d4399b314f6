/*
 * JSON shape of a Stop request, holding only cmd, preset to "Stop".
 */
namespace OCKCommand
{
    public class StopReq
    {
        private string _cmd = "Stop";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
    }
}
