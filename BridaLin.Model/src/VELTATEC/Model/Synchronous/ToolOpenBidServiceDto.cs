/*
 * Pushes the opening result for one bid section: project and section identifiers, currency,
 * control price, the people present, and the bidders. Each bidder in LstBidder nests its own step
 * results, and each step nests its experts, so the payload forms a three-level tree. Every value
 * at this level is a string, ControlPrice included, so no number formatting happens here.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Here IsPreQualPart carries an XmlElement attribute, unlike the same member in the expert
    /// service DTOs, yet the element name comes out the same.
    /// </summary>
    [Serializable]
    public class ToolOpenBidServiceDto
    {
        /// <summary>
        /// 采购项目编码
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
        /// 是否资格预审
        /// </summary>
        [XmlElement(ElementName = "IsPreQualPart")]
        public string IsPreQualPart { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        [XmlElement(ElementName = "BidSectionId")]
        public string BidSectionId { get; set; }
        /// <summary>
        /// 标段编码
        /// </summary>
        [XmlElement(ElementName = "BidSectionNo")] 
        public string BidSectionNo { get; set; }

        /// <summary>
        /// 货币单位
        /// </summary>
        [XmlElement(ElementName = "CurrencyUnit")] 
        public string CurrencyUnit { get; set; }

        /// <summary>
        /// 成本价
        /// </summary>
        [XmlElement(ElementName = "ControlPrice")] 
        public string ControlPrice { get; set; }

        /// <summary>
        /// 举报人
        /// </summary>
        [XmlElement(ElementName = "NoticeName")] 
        public string NoticeName { get; set; }

        /// <summary>
        /// 招标人/代建人代表
        /// </summary>
        [XmlElement(ElementName = "Inspector")] 
        public string Inspector { get; set; }

        /// <summary>
        /// 招标人/代建人代表
        /// </summary>
        [XmlElement(ElementName = "OwnerRep")] 
        public string OwnerRep { get; set; }

        /// <summary>
        /// 监标人
        /// </summary>
        [XmlElement(ElementName = "Ssinger")] 
        public string Ssinger { get; set; }

        /// <summary>
        /// 记录人
        /// </summary>
        [XmlElement(ElementName = "Marker")] 
        public string Marker { get; set; }

        /// <summary>
        /// 备用
        /// </summary>
        [XmlElement(ElementName = "OpenBidContent")] 
        public string OpenBidContent { get; set; }


        /// <summary>
        /// Initialised to an empty list so bidders can be added at once; with no XmlElement
        /// attribute it serializes inside a LstBidder wrapper element.
        /// </summary>
        public List<ToolBidderServiceDto> LstBidder = new List<ToolBidderServiceDto>();
    }
}
