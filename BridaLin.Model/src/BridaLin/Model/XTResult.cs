using System.Xml.Serialization;

namespace BridaLin.Model
{
    /// <summary>
    /// 开标文件校验传输对象实体类
    /// </summary>
    [XmlRoot("xml")]
    public class XTResult
    {
        /// <summary>
        /// 完整接口方法
        /// </summary>
        [XmlElement("head")] 
        public XTResultHead head { get; set; }

        /// <summary>
        /// 传输实体类
        /// </summary>
        [XmlElement("body")] 
        public XTResultBody body { get; set; }
    }
}
