/*
 * Describes one bidder's opening and evaluation outcome: price, price review value, ranking,
 * status and second-round figures. Each bidder also carries its per-step results (ToolEvalStep,
 * each with its own experts) and free-form field results, so one instance can hold a nested tree.
 * Prices, scores and rankings are strings, except the second-round values, which are nullable
 * numbers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// The C# name BidderId maps to the XML element BidCompanyId, so code and payload use different
    /// names for the same value.
    /// </summary>
    [Serializable]
    public class ToolBidderServiceDto
    {
        /// <summary>
        /// 投标人ID
        /// </summary>
        [XmlElement(ElementName = "BidCompanyId")]
        public string BidderId { get; set; }

        /// <summary>
        /// 投标人名称
        /// </summary>
        [XmlElement(ElementName = "BidderName")]
        public string BidderName { get; set; }

        /// <summary>
        /// 投标价格
        /// </summary>
        [XmlElement(ElementName = "TotalPrice")]
        public string TotalPrice { get; set; }

        /// <summary>
        /// 报价评审值
        /// </summary>
        [XmlElement(ElementName = "CommentPrice")]
        public string CommentPrice { get; set; }
        /// <summary>
        /// 排名索引
        /// </summary>
        [XmlElement(ElementName = "ResultSeq")]
        public string ResultSeq { get; set; }

        /// <summary>
        /// 候选人排位
        /// </summary>
        [XmlElement(ElementName = "CandidateRanking")]
        public string CandidateRanking { get; set; }

        /// <summary>
        /// 投标人投标状态
        /// </summary>
        [XmlElement(ElementName = "ScoreResult")]
        public string ScoreResult { get; set; }

        [XmlElement(ElementName = "IsRecommend")]
        public string IsRecommend { get; set; }


        /// <summary>
        /// SWB_Final_Score and GCLQD_AttRelaId have no XmlElement attribute and are serialized
        /// under their property names.
        /// </summary>
        public string SWB_Final_Score { get; set; }


        public string GCLQD_AttRelaId { get; set; }

        /// <summary>
        /// 1 废标
        /// </summary>
        public int IsFeiBiao { get; set; }

        /// <summary>
        /// 二轮报价价格
        /// </summary>
        [XmlElement(ElementName = "AgainAmount")]
        public Nullable<decimal> AgainAmount { get; set; }

        /// <summary>
        /// 二轮评审分
        /// </summary>
        [XmlElement(ElementName = "AgainScore")]
        public Nullable<decimal> AgainScore { get; set; }

        /// <summary>
        /// 二轮排名
        /// </summary>
        [XmlElement(ElementName = "AgainRanking")]
        public Nullable<int> AgainRanking { get; set; }

        /// <summary>
        /// 二轮总得分
        /// </summary>
        [XmlElement(ElementName = "AgainTotalScore")]
        public Nullable<decimal> AgainTotalScore { get; set; }

        /// <summary>
        /// Public field set to an empty list, so a new instance never starts with null here; with
        /// no XmlElement attribute it serializes inside a LstResult wrapper element.
        /// </summary>
        public List<ToolEvalStep> LstResult = new List<ToolEvalStep>();
        /// <summary>
        /// Initialised the same way as LstResult; its ToolBidderResultServiceDto rows carry a
        /// SortNumber that orders them.
        /// </summary>
        public List<ToolBidderResultServiceDto> lstFieldResult = new List<ToolBidderResultServiceDto>();
    }
}
