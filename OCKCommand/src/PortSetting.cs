/*
 * Pairs an id with a port number; StartReq carries an array of these.
 */
namespace OCKCommand
{
    public class PortSetting
    {
        public int id { get; set; }
        public int port { get; set; }
    }
}
