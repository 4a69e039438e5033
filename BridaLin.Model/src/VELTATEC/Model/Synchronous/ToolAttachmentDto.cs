/*
 * Describes one attachment by its name and creation time, both kept as strings;
 * ToolSendTenderFileDto collects these in AttchmentList.
 */
using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    [Serializable]
    public class ToolAttachmentDto
    {
        /// <summary>
        /// 附件名称
        /// </summary>
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement(ElementName = "CreateTime")]
        public string CreateTime { get; set; }
    }
}
