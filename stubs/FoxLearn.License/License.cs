// Stand-in for the licensing library FoxLearn.License, which no package registry serves. It holds
// only the members SolneNex calls. Its key check refuses every key: no key passes ValidKey or
// DisassembleKey, so the program's licence check stays in force. The licence file is read and
// written for real, one "Field=value" line per LicenseInfo field.
using System;
using System.Collections.Generic;
using System.IO;

namespace FoxLearn.License
{
    public enum LicenseType
    {
        TRIAL,
        FULL
    }

    /// <summary>What a key holds once taken apart: its type and, for a trial, its last day.</summary>
    public class KeyValuesClass
    {
        public LicenseType Type { get; set; }
        public DateTime Expiration { get; set; }
    }

    /// <summary>The licence as saved in the licence file.</summary>
    public class LicenseInfo
    {
        public string ProductKey { get; set; }
        public string FullName { get; set; }
        public int Day { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
    }

    public class KeyManager
    {
        public KeyManager(string productId)
        {
        }

        /// <summary>Refuses every key.</summary>
        public bool ValidKey(ref string productKey)
        {
            return false;
        }

        /// <summary>Takes no key apart: every key is refused.</summary>
        public bool DisassembleKey(string productKey, ref KeyValuesClass keyValues)
        {
            return false;
        }

        /// <summary>Reads the licence file at path into info; a missing file leaves info empty.</summary>
        public void LoadSuretyFile(string path, ref LicenseInfo info)
        {
            info = new LicenseInfo();
            if (!File.Exists(path))
                return;
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    values[line.Substring(0, i)] = line.Substring(i + 1);
            }
            string s;
            int n;
            if (values.TryGetValue("ProductKey", out s)) info.ProductKey = s;
            if (values.TryGetValue("FullName", out s)) info.FullName = s;
            if (values.TryGetValue("Day", out s) && int.TryParse(s, out n)) info.Day = n;
            if (values.TryGetValue("Month", out s) && int.TryParse(s, out n)) info.Month = n;
            if (values.TryGetValue("Year", out s) && int.TryParse(s, out n)) info.Year = n;
        }

        /// <summary>Writes info to the licence file at path.</summary>
        public void SaveSuretyFile(string path, LicenseInfo info)
        {
            File.WriteAllLines(path, new string[]
            {
                "ProductKey=" + info.ProductKey,
                "FullName=" + info.FullName,
                "Day=" + info.Day,
                "Month=" + info.Month,
                "Year=" + info.Year
            });
        }
    }
}
