using System;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Util
{
    /// <summary>
    /// Reads a settings file of "[section]" headers and "key = value" lines; ';' and '#' start a
    /// comment line. A missing file reads as empty.
    /// </summary>
    public class IniFile
    {
        private readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

        public IniFile(string path)
        {
            if (!File.Exists(path))
                return;
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#' || line[0] == '[')
                    continue;
                var split = line.IndexOf('=');
                if (split > 0)
                    values.Add(new KeyValuePair<string, string>(line.Substring(0, split).Trim(), line.Substring(split + 1).Trim()));
            }
        }

        /// <summary>
        /// The first value whose key names a version, or an empty string.
        /// </summary>
        public string GetGameVersion() => FindVersion();

        public string GetPackVersion() => FindVersion();

        private string FindVersion()
        {
            foreach (var pair in values)
                if (pair.Key.IndexOf("version", StringComparison.OrdinalIgnoreCase) >= 0)
                    return pair.Value;
            return string.Empty;
        }
    }
}
