/*
 * Keeps an INI file as a list of its text lines and finds values by scanning. FindSection locates
 * the first header with the section name, FindKey searches only up to the next header, and
 * ReadString takes the text after the first '='. The typed reads go through ReadString with an
 * empty default and return their own default when that text does not parse. Each write reloads the
 * file under the lock, edits or adds one line, and writes the whole file back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FileIO
{
    /// <summary>
    /// Reads and writes Windows-style INI files ([Section] and Key=Value lines, ';' or '#'
    /// comments). Section and key names match without regard to case, as in Windows. With reload
    /// true every read takes the file as it is on disk now; with reload false the file is read
    /// once, when the object is made. Every write goes to the file at once, keeping the other
    /// lines as they are.
    /// </summary>
    public class clsIniFile
    {
        /// <summary>
        /// Static, so every instance shares it and a load cannot interleave with a write. C# locks
        /// are re-entrant, so Load can take it again inside WriteString.
        /// </summary>
        private static readonly object LockFile = new object();

        private string FilePath { get; set; }
        private bool Reload { get; set; }
        private List<string> Lines { get; set; }

        public clsIniFile(string path, bool reload)
        {
            FilePath = path;
            Reload = reload;
            // A missing file gives an empty list, so every read returns its default until the
            // first write creates the file.
            Lines = Load();
        }

        #region Read

        public string ReadString(string section, string key, string defaultValue)
        {
            if (Reload)
                Lines = Load();

            int index = FindKey(Lines, section, key);
            if (index < 0)
                return defaultValue;

            string line = Lines[index];
            // Only the first '=' splits the line, so "Url = a=b" gives "a=b".
            string value = line.Substring(line.IndexOf('=') + 1).Trim();
            // A value in double quotes is given without them, as GetPrivateProfileString does.
            if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                value = value.Substring(1, value.Length - 2);
            return value;
        }

        public int ReadInt(string section, string key, int defaultValue)
        {
            int value;
            // A missing key reads as "", which fails to parse, so the default comes back; text
            // such as 12x does the same.
            return int.TryParse(ReadString(section, key, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public long ReadLong(string section, string key, long defaultValue)
        {
            long value;
            return long.TryParse(ReadString(section, key, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public double ReadDbl(string section, string key, double defaultValue)
        {
            double value;
            // With the invariant culture 1.5 parses, while 1,5 fails and yields the default.
            return double.TryParse(ReadString(section, key, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Takes True/False in any case, or a number (0 is false).
        /// </summary>
        public bool ReadBool(string section, string key, bool defaultValue)
        {
            string text = ReadString(section, key, "");
            bool value;
            // WriteBool writes True or False, which this first test reads back.
            if (bool.TryParse(text, out value))
                return value;
            int number;
            if (int.TryParse(text, out number))
                return number != 0;
            return defaultValue;
        }

        #endregion

        #region Write

        public void WriteString(string section, string key, string value)
        {
            lock (LockFile)
            {
                // Reads the file fresh rather than the cached Lines, so changes made on disk since
                // this object loaded are kept.
                List<string> lines = Load();
                string newLine = key + "=" + (value ?? "");
                int index = FindKey(lines, section, key);
                if (index >= 0)
                {
                    // The found line is replaced whole, so its old spacing and key spelling become
                    // key=value.
                    lines[index] = newLine;
                }
                else
                {
                    int sectionIndex = FindSection(lines, section);
                    if (sectionIndex < 0)
                    {
                        // A new section goes at the end of the file, with its key right after the
                        // header.
                        lines.Add("[" + section + "]");
                        lines.Add(newLine);
                    }
                    else
                    {
                        // After the last key of the section, before any blank lines that end it.
                        int insertAt = sectionIndex + 1;
                        for (int i = sectionIndex + 1; i < lines.Count && !IsSection(lines[i]); i++)
                        {
                            // Comment lines count as non-blank. For example, [A], x=1, a blank
                            // line and [B] give insertAt 2, so the key lands before the blank
                            // line.
                            if (lines[i].Trim().Length > 0)
                                insertAt = i + 1;
                        }
                        lines.Insert(insertAt, newLine);
                    }
                }
                // UTF8Encoding(false) writes no byte-order mark. Updating Lines afterwards lets a
                // later read without reload see this write.
                File.WriteAllLines(FilePath, lines.ToArray(), new UTF8Encoding(false));
                Lines = lines;
            }
        }

        public void WriteInt(string section, string key, int value)
        {
            WriteString(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void WriteLong(string section, string key, long value)
        {
            WriteString(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void WriteDbl(string section, string key, double value)
        {
            WriteString(section, key, value.ToString(CultureInfo.InvariantCulture));
        }

        public void WriteBool(string section, string key, bool value)
        {
            WriteString(section, key, value.ToString());
        }

        #endregion

        #region File

        private List<string> Load()
        {
            lock (LockFile)
            {
                if (!File.Exists(FilePath))
                    return new List<string>();
                return new List<string>(File.ReadAllLines(FilePath));
            }
        }

        private static bool IsSection(string line)
        {
            string text = line.Trim();
            // A trimmed line that starts with '[' and holds a ']' anywhere is a header, so "[Main]
            // ; note" names Main.
            return text.StartsWith("[") && text.Contains("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (!IsSection(lines[i]))
                    continue;
                string text = lines[i].Trim();
                // The name between '[' and the first ']' is trimmed and compared ignoring case.
                // With duplicate headers the first one wins.
                string name = text.Substring(1, text.IndexOf(']') - 1).Trim();
                if (string.Equals(name, section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int sectionIndex = FindSection(lines, section);
            if (sectionIndex < 0)
                return -1;

            // The scan stops at the next header, so a key is found only in its own section, and
            // the first matching line wins.
            for (int i = sectionIndex + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith(";") || text.StartsWith("#"))
                    continue;
                int eq = text.IndexOf('=');
                // Lines with no '=' are skipped, and so are lines starting with '=', which have no
                // key name.
                if (eq <= 0)
                    continue;
                if (string.Equals(text.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        #endregion
    }
}
