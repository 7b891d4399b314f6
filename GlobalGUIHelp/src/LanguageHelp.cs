using System;
using System.Collections.Generic;
using System.IO;
using Renbevia.Option;

namespace Global.GUIHelp
{
    /// <summary>
    /// The UI strings of the chosen language, read from Language/&lt;language&gt;.txt in the
    /// program folder ("key=value" lines). A language without a table falls back to en_US; a
    /// key not in the table is returned as it is.
    /// </summary>
    public class LanguageHelp
    {
        public static readonly LanguageHelp Instance = new LanguageHelp();

        // Table names by Language value (the enum's own names include aliases such as English).
        private static readonly string[] TableNames = { "en_US", "zh_CN" };

        private Dictionary<string, string> _strings = new Dictionary<string, string>();

        public Language Language { get; set; }

        private LanguageHelp()
        {
        }

        public void Init()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");
            int index = (int)Language;
            string file = Path.Combine(dir, (index >= 0 && index < TableNames.Length ? TableNames[index] : "") + ".txt");
            if (!File.Exists(file))
                file = Path.Combine(dir, TableNames[(int)Language.en_US] + ".txt");

            var strings = new Dictionary<string, string>();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int pos = line.IndexOf('=');
                    if (line.StartsWith("#") || pos <= 0)
                        continue;
                    strings[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
                }
            }
            _strings = strings;
        }

        public static string GetString(string key)
        {
            string text;
            return Instance._strings.TryGetValue(key, out text) ? text : key;
        }
    }
}
