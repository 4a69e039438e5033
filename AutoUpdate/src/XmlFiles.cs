/*
 * Loads an XML file when constructed and offers XPath lookups on it; GetNodeValue returns an empty
 * string when no node matches.
 */
using System.Xml;

namespace AutoUpdate
{
	public class XmlFiles : XmlDocument
	{
        public XmlFiles(string xmlFile)
		{
			XmlFileName = xmlFile;
			// Set to null before Load so that DTDs and external entities referenced by the file
			// are not fetched.
			XmlResolver = null;
			Load(xmlFile);
		}
        public XmlNode FindNode(string xPath)
        {
            return SelectSingleNode(xPath);
        }
        public XmlNodeList GetNodeList(string xPath)
        {
            return SelectSingleNode(xPath).ChildNodes;
        }
		public string GetNodeValue(string xPath)
		{
            XmlNode node = SelectSingleNode(xPath);
			if (node != null)
			{
				return node.InnerText;
			}
			return string.Empty;
		}
		private string _xmlFileName = null;
		public string XmlFileName
		{
			get { return _xmlFileName; }
			set { _xmlFileName = value; }
		}
	}
}
