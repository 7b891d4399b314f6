using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ReadWriteLogIni_NameSpace
{
    /// <summary>
    /// Reads and writes one INI file ([section] and key=value lines; sections and keys are matched
    /// without regard to case, as the Windows profile functions do).
    /// </summary>
    public class ReadWriteLogIni
    {
        private string strIniPath;

        /// <summary>
        /// "\cfg\localConfig.ini" names a file under the program folder; a full path is used as it
        /// is. Backslashes are read as the folder separator.
        /// </summary>
        public void IniFile(string path)
        {
            string strPath = path.Replace('\\', Path.DirectorySeparatorChar);
            if (path.StartsWith("\\"))
            {
                strPath = strPath.Substring(1);
            }
            strIniPath = Path.Combine(Application.StartupPath, strPath);
        }

        /// <summary>
        /// Returns 1 and sets value when the key holds a value, else 0 with value left as it was.
        /// </summary>
        public int IniReadValue(string section, string key, ref string value)
        {
            foreach (KeyValuePair<string, string> pair in ReadSection(section))
            {
                if (string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    if (pair.Value.Length == 0)
                    {
                        return 0;
                    }
                    value = pair.Value;
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// All keys of the section in file order, with their values; empty arrays when it is missing.
        /// </summary>
        public void GetAllKeyValues(string section, ref string[] keys, ref string[] values)
        {
            List<KeyValuePair<string, string>> pairs = ReadSection(section);
            keys = new string[pairs.Count];
            values = new string[pairs.Count];
            for (int i = 0; i < pairs.Count; i++)
            {
                keys[i] = pairs[i].Key;
                values[i] = pairs[i].Value;
            }
        }

        /// <summary>
        /// Replaces the key, or adds it at the end of its section, adding the section if needed.
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(strIniPath) ? new List<string>(File.ReadAllLines(strIniPath)) : new List<string>();
            int nInsert = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string strLine = lines[i].Trim();
                if (strLine.StartsWith("["))
                {
                    if (nInsert >= 0)
                    {
                        break;
                    }
                    if (string.Equals(strLine.Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                    {
                        nInsert = i + 1;
                    }
                }
                else if (nInsert >= 0 && strLine.Length > 0)
                {
                    int nEq = strLine.IndexOf('=');
                    if (nEq > 0 && string.Equals(strLine.Substring(0, nEq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(strIniPath, lines.ToArray());
                        return;
                    }
                    nInsert = i + 1;
                }
            }
            if (nInsert < 0)
            {
                lines.Add("[" + section + "]");
                nInsert = lines.Count;
            }
            lines.Insert(nInsert, key + "=" + value);
            File.WriteAllLines(strIniPath, lines.ToArray());
        }

        private List<KeyValuePair<string, string>> ReadSection(string section)
        {
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            if (!File.Exists(strIniPath))
            {
                return pairs;
            }
            bool blnInSection = false;
            foreach (string line in File.ReadAllLines(strIniPath))
            {
                string strLine = line.Trim();
                if (strLine.StartsWith("["))
                {
                    blnInSection = string.Equals(strLine.Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase);
                }
                else if (blnInSection && !strLine.StartsWith(";"))
                {
                    int nEq = strLine.IndexOf('=');
                    if (nEq > 0)
                    {
                        pairs.Add(new KeyValuePair<string, string>(strLine.Substring(0, nEq).Trim(), strLine.Substring(nEq + 1).Trim()));
                    }
                }
            }
            return pairs;
        }
    }
}
