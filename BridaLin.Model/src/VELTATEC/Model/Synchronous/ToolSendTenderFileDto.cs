using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    ///<summary>
    ///招标文件确认结果
    ///</summary>
    [Serializable]
    public class ToolSendTenderFileDto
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
        /// <summary>
        /// 附件Id
        /// </summary>
        [XmlElement(ElementName = "FileId")]
        public string FileId { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        [XmlElement(ElementName = "FileName")]
        public string FileName { get; set; }
        /// <summary>
        /// 附件列表
        /// </summary>
        [XmlElement(ElementName = "AttchmentList")]
        public List<ToolAttachmentDto> AttchmentList { get; set; }
        /// <summary>
        /// 澄清列表
        /// </summary>
        [XmlElement(ElementName = "ClarificationList")]
        public List<ToolClarificationDto> ClarificationList { get; set; }
    }
}
