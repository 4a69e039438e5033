/*
 * Carries an agency code, one bid section ID, the prequalification flag and a list of
 * ToolBidSectionDto for a deposit query.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// SectionList has an XmlElement attribute, so each section is written as a repeated
    /// BidSectionList element with no wrapper, and a null list writes nothing.
    /// </summary>
    [Serializable]
    public class ToolDepositServiceDto
    {
        /// <summary>
        /// 机构编码
        /// </summary>
         [XmlElement(ElementName = "AgencyId")]
        public string AgencyId { get; set; }
        /// <summary>
        /// 标段Id
        /// </summary>
        [XmlElement(ElementName = "BidSectionId")]
        public string BidSectionId { get; set; }

        /// <summary>
        /// 是否资格预审
        /// </summary>
        public string IsPrePart { get; set; }

       /// <summary>
        /// 标段List
        /// </summary>
        [XmlElement(ElementName = "BidSectionList")]
        public List<ToolBidSectionDto> SectionList { get; set; }

    }
}
