/*
 * Holds the key strings for phone port, instrument and power supply settings; each value is
 * spelled the same as its field. The fields are static rather than const, so code elsewhere can
 * still reassign them.
 */
using System.Windows.Forms;

namespace Renbevia.Framework
{
    class KeyName
    {
        #region Phone Port
        /// <summary>
        /// Port type key, followed by the USB and UART variants; the UART variant has a baud-rate
        /// key of its own.
        /// </summary>
        internal static string PhonePortType = "PhonePortType";
        internal static string PhoneUsbName = "PhoneUsbName";
        internal static string PhoneUartName = "PhoneUartName";
        internal static string PhoneUartBaudrate = "PhoneUartBaudrate";
        #endregion

        #region Instrument
        internal static string InstrumentDriverType = "InstrumentDriverType";
        internal static string InstrumentType = "InstrumentType";

        /// <summary>
        /// The instrument's GPIB pair; the LAN keys and the port-mapping key follow.
        /// </summary>
        internal static string InstrumentGpibId = "InstrumentGpibId";
        internal static string InstrumentPrimaryAddress = "InstrumentPrimaryAddress";

        internal static string InstrumentIpAddress = "InstrumentIpAddress";
        internal static string InstrumentLanType = "InstrumentLanType";
        internal static string InstrumentLanSubAddress = "InstrumentLanSubAddress";
        internal static string InstrumentPortMapping = "InstrumentPortMapping";
        #endregion

        #region PowerSupply
        /// <summary>
        /// Power supply keys mirror the instrument's GPIB and IP keys and add a voltage key.
        /// </summary>
        internal static string PowerSupplyDriverType = "PowerSupplyDriverType";
        internal static string PowerSupplyGpibId = "PowerSupplyGpibId";
        internal static string PowerSupplyPrimaryAddress = "PowerSupplyPrimaryAddress";
        internal static string PowerSupplyVoltage = "PowerSupplyVoltage";
        internal static string PowerSupplyIpAddress = "PowerSupplyIpAddress";
        #endregion
    };
}
