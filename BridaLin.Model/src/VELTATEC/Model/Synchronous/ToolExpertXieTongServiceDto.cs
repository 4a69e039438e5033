/*
 * Carries the same committee data as ToolExpertEvalServiceDto, adding the decryption time OpenTime
 * and a BidSectionNumber code, both as strings. Sections are named three ways, by BidSectionId,
 * BidSectionIds and BidSectionNos, and nothing in this class checks that they agree.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Members without an XmlElement attribute, such as IsPreQualPart, still serialize, under their
    /// property names.
    /// </summary>
    [Serializable]
    public class ToolExpertXieTongServiceDto
    {
        /// <summary>
        /// 采购机构编码
        /// </summary>
        [XmlElement(ElementName = "ProjectNo")]
        public string ProjectNo { get; set; }

        /// <summary>
        /// 招标项目编码
        /// </summary>
        [XmlElement(ElementName = "TendProjectNo")]
        public string TendProjectNo { get; set; }

        [XmlElement(ElementName = "TendProjectName")]
        public string TendProjectName { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        [XmlElement(ElementName = "BidSectionId")]
        public string BidSectionId { get; set; }
        /// <summary>
        /// 是否资格预审
        /// </summary>
        public string IsPreQualPart { get; set; }

        /// <summary>
        /// 标段IDs
        /// </summary>
        [XmlElement(ElementName = "BidSectionIds")]
        public string BidSectionIds { get; set; }
        /// <summary>
        /// 标段编号集合分号隔开
        /// </summary>
        [XmlElement(ElementName = "BidSectionNos")]
        public string BidSectionNos { get; set; }

        /// <summary>
        /// 专家组名称
        /// </summary>
        [XmlElement(ElementName = "CommitteeName")]
        public string CommitteeName { get; set; }

        /// <summary>
        /// 操作人ID
        /// </summary>
        [XmlElement(ElementName = "Creator")]
        public string Creator { get; set; }

        /// <summary>
        /// 操作人姓名
        /// </summary>
        [XmlElement(ElementName = "CreatorName")]
        public string CreatorName { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement(ElementName = "TendProjectId")]
        public string TendProjectId { get; set; }

        /// <summary>
        /// 解密时间
        /// </summary>
        [XmlElement(ElementName = "OpenTime")]
        public string OpenTime { get; set; }

        /// <summary>
        /// 标段编码
        /// </summary>
        [XmlElement(ElementName = "BidSectionNumber")]
        public string BidSectionNumber { get; set; }

        /// <summary>
        /// Null until assigned: a null list is left out of the XML, while an empty list writes an
        /// empty ToolExpertDtoList wrapper.
        /// </summary>
        public List<ToolQualExpertDto> ToolExpertDtoList { get; set; }

        /// <summary>
        /// Holds a second ToolQualExpertDto list; its entries differ from ToolExpertDtoList only by
        /// which list they sit in.
        /// </summary>
        public List<ToolQualExpertDto> ToolDutyDtoList { get; set; }
    }
}
