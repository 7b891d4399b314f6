/*
 * JSON shape of an Upload message: one entry per DUT, each with id, status, integer progress,
 * error text and sn.
 */
namespace OCKCommand
{
    public class UploadReq
    {
        /// <summary>
        /// The preset means a new instance serializes with cmd already set to "Upload".
        /// </summary>
        private string _cmd = "Upload";
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        public DutInfo[] dut { get; set; }
    }
    public class DutInfo
    {
        public int id { get; set; }
        public string status { get; set; }
        public int progress { get; set; }
        public string error { get; set; }
        public string sn { get; set; }
    }
}
