using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    ///<summary>
    ///专家评审结果
    ///</summary>
    [Serializable]
    public class ToolExpertEvalDto
    {
        /// <summary>
        /// 操作标识
        /// </summary>
        [XmlElement(ElementName = "operTag")]
        public string operTag { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        [XmlElement(ElementName = "operDesc")]
        public string operDesc { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        [XmlElement(ElementName = "operException")]
        public string operException { get; set; }
    }
}
