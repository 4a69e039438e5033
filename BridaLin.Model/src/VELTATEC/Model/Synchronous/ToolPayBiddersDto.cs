/*
 * Describes one bidder who has paid, as listed in ToolPayBiddersServiceDto.BidderList.
 */
using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Each property has an XML name different from its C# name: BidderCode is CompanyNo,
    /// BidderName is CompanyShortName, BidderId is CompanyId, MobileTelephone is CompanyTel and
    /// ContactUser is CompanyContact.
    /// </summary>
    [Serializable]
    public class ToolPayBiddersDto
    {
        /// <summary>
        /// 企业编号
        /// </summary>
        [XmlElement(ElementName = "CompanyNo")]
        public string BidderCode { get; set; }
        /// <summary>
        /// 机构简称
        /// </summary>
        [XmlElement(ElementName = "CompanyShortName")]
        public string BidderName { get; set; }
        /// <summary>
        /// 投标人ID
        /// </summary>
        [XmlElement(ElementName = "CompanyId")]
        public string BidderId { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [XmlElement(ElementName = "CompanyTel")]
        public string MobileTelephone { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [XmlElement(ElementName = "CompanyContact")]
        public string ContactUser { get; set; }
    }
}
