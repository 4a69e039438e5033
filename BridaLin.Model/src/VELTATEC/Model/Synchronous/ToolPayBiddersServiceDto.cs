/*
 * Lists the paying bidders of one bid section, together with its prequalification flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// BidderList is a field initialised empty, so a new instance never holds null there, and it
    /// serializes inside a BidderList wrapper element.
    /// </summary>
    [Serializable]
    public class ToolPayBiddersServiceDto
    {
        /// <summary>
        /// 标段ID
        /// </summary>
        [XmlElement(ElementName = "BidSectionId")]
        public string BidSectionId { get; set; }

        /// <summary>
        /// 是否资格预审
        /// </summary>
        [XmlElement(ElementName = "IsPreQualPart")]
        public string IsPreQualPart { get; set; }

        /// <summary>
        /// 缴费投标人List
        /// </summary>
        public List<ToolPayBiddersDto> BidderList = new List<ToolPayBiddersDto>();
    }
}
