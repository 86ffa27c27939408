using System;
using System.IO;

namespace rewrini
{
    /// <summary>
    /// Reads "key=value" lines of a "[section]" in an ini file; the file is read at each call.
    /// </summary>
    public class INIFile
    {
        private string path;

        public INIFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Returns the value, or "" when the file, the section or the key is missing.
        /// </summary>
        public string Read(string Section, string Key)
        {
            if (!File.Exists(path)) return "";
            string sec = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    sec = line.Substring(1, line.Length - 2).Trim();
                else if (line.Contains("=") && string.Equals(sec, Section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }
    }
}
