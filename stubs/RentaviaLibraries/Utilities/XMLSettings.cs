// Stand-in for the outside utilities library's XMLSettings: settings kept in an XML file under one
// root element; a setting is addressed by a path of element names ("name/tag1"). Writes go to the
// file at once.
using System.IO;
using System.Xml;

namespace RENTAVIA.Utilities.XMLSettings
{
    public class XMLSettings
    {
        private readonly string fileName;
        private readonly string rootName;

        public XMLSettings(string fileName, string rootName)
        {
            this.fileName = fileName;
            this.rootName = rootName;
        }

        private XmlDocument Load()
        {
            var doc = new XmlDocument();
            if (File.Exists(fileName)) doc.Load(fileName);
            if (doc.DocumentElement == null) doc.AppendChild(doc.CreateElement(rootName));
            return doc;
        }

        /// <summary>The text of the element at path under the root, or defaultValue when the file or
        /// the element is missing.</summary>
        public string GetSetting(string path, string defaultValue)
        {
            XmlNode node = Load().DocumentElement.SelectSingleNode(path);
            return node != null ? node.InnerText : defaultValue;
        }

        /// <summary>Sets the text of the element at path, creating the elements on the way, and saves.</summary>
        public void PutSetting(string path, string value)
        {
            XmlDocument doc = Load();
            XmlNode node = doc.DocumentElement;
            foreach (string part in path.Split('/'))
            {
                XmlNode child = node.SelectSingleNode(part);
                if (child == null) child = node.AppendChild(doc.CreateElement(part));
                node = child;
            }
            node.InnerText = value ?? string.Empty;
            doc.Save(fileName);
        }
    }
}
