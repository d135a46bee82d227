// Stand-in for InifileManager of ORiN2.DummyBase, which no registry serves. It reads the file with
// the NuGet package ini-parser-netstandard.
using System.Linq;
using IniParser;
using IniParser.Model;

namespace ORiN2.DummyBase
{
    /// <summary>
    /// Reads an ini file.
    /// </summary>
    public class InifileManager
    {
        IniData _data;

        public InifileManager(string path)
        {
            _data = new FileIniDataParser().ReadFile(path);
        }

        /// <summary>
        /// Section names, in file order.
        /// </summary>
        public string[] GetPrivateProfileSectionNames()
        {
            return _data.Sections.Select(x => x.SectionName).ToArray();
        }

        /// <summary>
        /// The key's value, or defaultValue when the key is missing.
        /// </summary>
        public string GetPrivateProfileString(string section, string key, string defaultValue)
        {
            return _data[section][key] ?? defaultValue;
        }
    }
}
