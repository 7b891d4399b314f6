// Stand-in for the MetroFramework style types (the MetroFramework library is not available
// here): the enums, style manager and tool tip that the designers set. The styles are kept but
// not drawn.
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle
    {
        Default,
        White,
        Blue,
        Lime
    }

    public enum MetroThemeStyle
    {
        Default,
        Light,
        Dark
    }

    public enum MetroTabControlSize
    {
        Small,
        Medium,
        Tall
    }

    public enum MetroTabControlWeight
    {
        Light,
        Regular,
        Bold
    }
}

namespace MetroFramework.Components
{
    public class MetroStyleManager
    {
    }

    public class MetroToolTip : ToolTip
    {
        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme { get; set; }

        public MetroStyleManager StyleManager { get; set; }
    }
}
