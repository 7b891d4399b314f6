using System.Collections.Generic;

namespace CommonSettingPlugin
{
    /// <summary>
    /// Display names for font families in the font list (family name -> display name). The map
    /// is empty, so each family is listed under its own name.
    /// </summary>
    public class FontSample
    {
        public static readonly FontSample Instance = new FontSample();

        public readonly Dictionary<string, string> FontNameMap = new Dictionary<string, string>();

        private FontSample()
        {
        }
    }
}
