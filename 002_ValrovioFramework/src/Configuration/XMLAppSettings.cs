using System.IO;
using System.Xml;

namespace Valrovio.Framework.Configuration
{
    /// <summary>
    /// Application settings kept in a local XML file laid out like a .config file:
    /// &lt;configuration&gt;&lt;appSettings&gt;&lt;add key="..." value="..." /&gt;...
    /// </summary>
    public class XMLAppSettings
    {
        private readonly string m_strDirectory;
        private readonly string m_strFile;

        public XMLAppSettings(string DirectoryName, string FileName)
        {
            m_strDirectory = DirectoryName;
            m_strFile = Path.Combine(DirectoryName, FileName);
        }

        /// <summary>
        /// Returns the stored value of the key, or Default when the file or the key is missing.
        /// </summary>
        public string GetSetting(string Key, string Default)
        {
            if (!File.Exists(m_strFile))
            {
                return Default;
            }

            XmlElement setting = Find(Load(), Key);
            return setting == null ? Default : setting.GetAttribute("value");
        }

        /// <summary>
        /// Writes the key's value, creating the directory and the file when they do not exist.
        /// </summary>
        public void SaveSetting(string Key, string Value)
        {
            XmlDocument document = Load();
            XmlElement setting = Find(document, Key);
            if (setting == null)
            {
                setting = document.CreateElement("add");
                setting.SetAttribute("key", Key);
                document.DocumentElement["appSettings"].AppendChild(setting);
            }

            setting.SetAttribute("value", Value);
            Directory.CreateDirectory(m_strDirectory);
            document.Save(m_strFile);
        }

        private XmlDocument Load()
        {
            XmlDocument document = new XmlDocument();
            if (File.Exists(m_strFile))
            {
                document.Load(m_strFile);
            }
            else
            {
                document.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings /></configuration>");
            }

            return document;
        }

        private static XmlElement Find(XmlDocument Document, string Key)
        {
            foreach (XmlElement setting in Document.DocumentElement["appSettings"].GetElementsByTagName("add"))
            {
                if (setting.GetAttribute("key") == Key)
                {
                    return setting;
                }
            }

            return null;
        }
    }
}
