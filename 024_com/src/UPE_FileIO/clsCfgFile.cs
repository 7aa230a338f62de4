using System;
using System.IO;

namespace UPE_FileIO
{
    /// <summary>
    /// Reads a plain key=value file (no sections), such as the appl.ini a TMS parameter download
    /// saves. Keys match without regard to case; lines starting with ';' or '#' are comments.
    /// </summary>
    public class clsCfgFile
    {
        private string FilePath { get; set; }

        public clsCfgFile(string path)
        {
            FilePath = path;
        }

        public string ReadString(string key, string defaultValue)
        {
            if (!File.Exists(FilePath))
                return defaultValue;

            foreach (string line in File.ReadAllLines(FilePath))
            {
                string text = line.Trim();
                if (text.StartsWith(";") || text.StartsWith("#"))
                    continue;
                int eq = text.IndexOf('=');
                if (eq <= 0)
                    continue;
                if (string.Equals(text.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return text.Substring(eq + 1).Trim();
            }
            return defaultValue;
        }
    }
}
