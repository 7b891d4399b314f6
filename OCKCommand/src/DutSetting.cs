/*
 * Settings for one DUT port, holding two GPIBSetting blocks.
 */
namespace OCKCommand
{
    public class DutSetting
    {
        public int port { get; set; }
        public GPIBSetting GPIB { get; set; }
        public GPIBSetting GPIB1 { get; set; }
    }
}
