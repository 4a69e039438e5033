using System;
using System.Xml;

namespace BridaLin.Model
{
    /// <summary>
    /// xml操作类
    /// </summary>
    public class XmlFiles : XmlDocument
    {
        /// <summary>
        /// XML配置文件路径
        /// </summary>
        private string _xmlFileName;

        /// <summary>
        /// XML配置文件路径get/set
        /// </summary>
        public string XmlFileName
        {
            get { return _xmlFileName; }
            set { _xmlFileName = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlFile">XML文件的路径</param>
        public XmlFiles(string xmlFile)
        {
            // The path is stored before loading, so it is kept even when Load throws on a missing
            // or malformed file.
            this.XmlFileName = xmlFile;
            this.Load(xmlFile);
        }

        /// <summary>
        /// 构造函数无参数
        /// </summary>
        public XmlFiles()
        {
        
        }
        /// <summary>
        /// 加载XML字符串
        /// </summary>
        /// <param name="xmlStr">XML字符串</param>
        public void LoadXMLString(string xmlStr)
        {
            // Replaces the whole document; XmlFileName keeps any earlier path.
            this.LoadXml(xmlStr);
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="xPath"></param>
        /// <returns></returns>
        public XmlNode FindNode(string xPath)
        {
            // Returns null when the XPath matches nothing.
            return this.SelectSingleNode(xPath);
        }

        /// <summary>
        /// 获取节点的子节点列表
        /// </summary>
        /// <param name="xPath"></param>
        /// <returns></returns>
        public XmlNodeList GetNodeList(string xPath)
        {
            // Unlike GetNodeValue, a path that matches nothing throws NullReferenceException here
            // instead of returning an empty result.
            return this.SelectSingleNode(xPath).ChildNodes;
        }

        /// <summary>
        /// 获取节点的值，多层节点如xPath：”root/p/first”
        /// </summary>
        /// <param name="xPath">节点的路径</param>
        /// <returns>返回节点的值</returns>
        public string GetNodeValue(string xPath)
        {
            XmlNode node = this.SelectSingleNode(xPath);
            if (node != null)
            {
                // InnerText joins the text of all descendants, so <a><b>1</b><c>2</c></a> gives
                // "12". A missing node and an empty node both give an empty string.
                return node.InnerText;
            }
            else
                return String.Empty;
        }
    }
}
