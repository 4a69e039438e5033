/*
 * Pushes review results for one bid section: project and section identifiers, one expert's ID,
 * name and score, the final review value, rank, bid price, price review value, bidder status,
 * recommendation and winner flags, and payment type. Bidders also travel in LstBidder, each
 * carrying its own step and field results. Every scalar here is a string, so this class never
 * parses or compares scores and prices.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Each attributed member uses its own property name as ElementName, so the XML reads the same
    /// as the C# members.
    /// </summary>
    [Serializable]
    public class ToolReviewServiceDto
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
        /// 标段编号
        /// </summary>
        [XmlElement(ElementName = "BidSectionNo")]
        public string BidSectionNo { get; set; }

        /// <summary>
        /// 专家ID
        /// </summary>
        [XmlElement(ElementName = "ExpertId")]
        public string ExpertId { get; set; }

        /// <summary>
        /// 专家姓名
        /// </summary>
        [XmlElement(ElementName = "ExpertName")]
        public string ExpertName { get; set; }

        /// <summary>
        /// 专家得分
        /// </summary>
        [XmlElement(ElementName = "Score")]
        public string Score { get; set; }
        /// <summary>
        /// 最终评审值
        /// </summary>
        [XmlElement(ElementName = "FinalScore")]
        public string FinalScore { get; set; }


        /// <summary>
        /// 排名
        /// </summary>
        [XmlElement(ElementName = "ResultSeq")]
        public string ResultSeq { get; set; }

        /// <summary>
        /// 投标报价
        /// </summary>
        [XmlElement(ElementName = "BidPrice")]
        public string BidPrice { get; set; }

        /// <summary>
        /// 报价评审值
        /// </summary>
        [XmlElement(ElementName = "CommentPrice")]
        public string CommentPrice { get; set; }

        /// <summary>
        /// 投标人投标状态
        /// </summary>
        [XmlElement(ElementName = "ScoreResult")]
        public string ScoreResult { get; set; }

        /// <summary>
        /// 是否推荐中标候选人
        /// </summary>
        [XmlElement(ElementName = "IsToolConfirm")]
        public string IsToolConfirm { get; set; }

        /// <summary>
        /// 是否中标人
        /// </summary>
        [XmlElement(ElementName = "IsLost")]
        public string IsLost { get; set; }

        /// <summary>
        /// 付费方式
        /// </summary>
        [XmlElement(ElementName = "PayTypeName")]
        public string PayTypeName { get; set; }
        /// <summary>
        /// Initialised to an empty list and serialized inside a LstBidder wrapper; it reuses
        /// ToolBidderServiceDto, the type ToolOpenBidServiceDto uses, so both payloads describe
        /// bidders with the same nested steps, experts and field results.
        /// </summary>
        public List<ToolBidderServiceDto> LstBidder = new List<ToolBidderServiceDto>(); 
    }
}
