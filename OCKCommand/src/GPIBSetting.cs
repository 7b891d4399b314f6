/*
 * One instrument address: card, address, IP and sub-address, plus a voltage as a double.
 */
namespace OCKCommand
{
    public class GPIBSetting
    {
        public int Card { get; set; }
        public int Addr { get; set; }
        public string IP { get; set; }
        public int SubAddr { get; set; }
        public double voltage { get; set; }
    }
}
