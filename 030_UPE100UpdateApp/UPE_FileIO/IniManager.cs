using System;
using System.Collections.Generic;
using System.IO;

namespace UPE_FileIO
{
    /// <summary>
    /// Reads and writes one key of an INI file (030 update app: UPE100.ini, VER.ini).
    /// Sections and keys match without regard to case; a missing file or key reads as the default.
    /// </summary>
    public class IniManager
    {
        private string path;

        public IniManager(string path)
        {
            this.path = path;
        }

        public string ReadIniFile(string section, string key, string def)
        {
            List<string> lines = ReadLines();
            int at = FindKey(lines, section, key);
            if (at < 0)
                return def;
            return lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        public void WriteIniFile(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int at = FindKey(lines, section, key);
            if (at >= 0)
                lines[at] = lines[at].Substring(0, lines[at].IndexOf('=') + 1) + value;
            else
            {
                int sec = lines.FindIndex(l => IsSection(l, section));
                if (sec < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    int end = sec + 1;
                    while (end < lines.Count && !lines[end].Trim().StartsWith("["))
                        end++;
                    lines.Insert(end, key + "=" + value);
                }
            }
            File.WriteAllLines(path, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        private static bool IsSection(string line, string section)
        {
            return string.Compare(line.Trim(), "[" + section + "]", true) == 0;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string l = lines[i].Trim();
                if (l.StartsWith("["))
                    inSection = IsSection(l, section);
                else if (inSection && l.Contains("=") && string.Compare(l.Substring(0, l.IndexOf('=')).Trim(), key, true) == 0)
                    return i;
            }
            return -1;
        }
    }
}
