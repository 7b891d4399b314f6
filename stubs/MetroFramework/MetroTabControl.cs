// Stand-in for MetroFramework.Controls.MetroTabControl and MetroTabPage (the MetroFramework
// library is not available here): a plain TabControl and TabPage holding the style settings
// that the designers set.
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        public bool CustomBackground { get; set; }

        public MetroTabControlSize FontSize { get; set; }

        public MetroTabControlWeight FontWeight { get; set; }

        public MetroColorStyle Style { get; set; }

        public MetroStyleManager StyleManager { get; set; }

        public ContentAlignment TextAlign { get; set; }

        public MetroThemeStyle Theme { get; set; }

        public bool UseStyleColors { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool CustomBackground { get; set; }

        public bool HorizontalScrollbar { get; set; }

        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbar { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }

        public MetroColorStyle Style { get; set; }

        public MetroStyleManager StyleManager { get; set; }

        public MetroThemeStyle Theme { get; set; }
    }
}
