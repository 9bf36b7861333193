/*
 * Keeps named string settings in memory, read from an XML file of Setting elements when that file
 * exists. Changes stay in memory until Save writes all of them back at once.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Brarovo.Common
{
    /// <summary>
    /// Settings kept as named values in a plain XML file.
    /// </summary>
    public class SettingsFile
    {
        private readonly Dictionary<string, string> values;

        public SettingsFile(string path)
        {
            Path = path;
            // A missing file gives empty settings. Two Setting elements with the same name make
            // ToDictionary throw, and so does one without a name attribute, since a null key is
            // refused.
            values = File.Exists(path)
                ? XDocument.Load(path).Root.Elements("Setting").ToDictionary(e => (string)e.Attribute("name"), e => (string)e.Attribute("value"))
                : new Dictionary<string, string>();
        }

        public string Path { get; private set; }

        /// <summary>
        /// Null for a setting the file doesn't hold; setting null removes it.
        /// </summary>
        public string this[string name]
        {
            get
            {
                string value;
                return values.TryGetValue(name, out value) ? value : null;
            }
            set
            {
                if (value == null)
                {
                    values.Remove(name);
                }
                else
                {
                    values[name] = value;
                }
            }
        }

        public void Save()
        {
            // The file's folder is created first, so Save works for a path whose directory doesn't
            // exist yet. GetFullPath makes a bare file name resolve against the current directory.
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
            // Writes every kept value as a Setting element under a Settings root, which the
            // constructor reads back. The constructor does not check the root element's name.
            new XDocument(new XElement("Settings", values.Select(pair => new XElement("Setting", new XAttribute("name", pair.Key), new XAttribute("value", pair.Value)))))
                .Save(Path);
        }
    }
}
