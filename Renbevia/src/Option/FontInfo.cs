using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Renbevia.Option
{
    /// <summary>
    /// One entry of the font settings: the font and colours shown under DisplayName and the
    /// controls registered for it. A null default means that value is not styled for it.
    /// </summary>
    public class FontInfo
    {
        internal class Target
        {
            internal Control Control;
            internal string FontProperty;
            internal string ForeColorProperty;
            internal string BackColorProperty;
        }

        internal readonly List<Target> Targets = new List<Target>();

        internal FontInfo(Page page, string displayName)
        {
            Page = page;
            DisplayName = displayName;
        }

        internal Page Page { get; private set; }
        public string DisplayName { get; private set; }

        public Font Font { get; set; }
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }

        public Font DefaultFont { get; internal set; }
        public Color? DefaultForeColor { get; internal set; }
        public Color? DefaultBackColor { get; internal set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
