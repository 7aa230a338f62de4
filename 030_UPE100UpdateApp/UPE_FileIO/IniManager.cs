using FileIO;

namespace UPE_FileIO
{
    /// <summary>
    /// Reads and writes one key of an INI file (030 update app: UPE100.ini, VER.ini) through
    /// FileIO.clsIniFile; a missing file or key reads as the default.
    /// </summary>
    public class IniManager
    {
        private clsIniFile ini;

        public IniManager(string path)
        {
            ini = new clsIniFile(path, true);
        }

        public string ReadIniFile(string section, string key, string def)
        {
            return ini.ReadString(section, key, def);
        }

        public void WriteIniFile(string section, string key, string value)
        {
            ini.WriteString(section, key, value);
        }
    }
}
