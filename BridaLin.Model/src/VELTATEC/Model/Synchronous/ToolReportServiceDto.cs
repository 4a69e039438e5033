/*
 * Identifies one evaluation report to fetch: the agency, bid section, prequalification flag,
 * report FileId and FileSource, all as strings.
 */
using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Each member's XmlElement name matches its property name, so the element names stay fixed
    /// even if a property is renamed.
    /// </summary>
    [Serializable]
    public class ToolReportServiceDto
    {
        /// <summary>
        /// 采购机构编号
        /// </summary>
        [XmlElement(ElementName = "AgencyId")]
        public string AgencyId { get; set; }
        /// <summary>
        /// 是否资格预审
        /// </summary>
        [XmlElement(ElementName = "IsPreQualPart")]
        public string IsPreQualPart { get; set; }
        /// <summary>
        /// 标段
        /// </summary>
        [XmlElement(ElementName = "BidSectionId")]
        public string BidSectionId { get; set; }

        /// <summary>
        /// 评审报表ID（用于获取pdf)
        /// </summary>
        [XmlElement(ElementName = "FileId")]
        public string FileId { get; set; }

        /// <summary>
        /// 系统来源
        /// </summary>
        [XmlElement(ElementName = "FileSource")]
        public string FileSource { get; set; }
    }
}
