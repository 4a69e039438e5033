/*
 * Gathers what one comparison-table view needs for a bid section step. It carries the section and
 * step identity, the expert and an edit flag, the template catalogue, and each bidder's catalogue
 * with extra fields and their values. It also holds flat lists of steps, response-table rows,
 * field definitions, bidders, brand classes and technology items. No list property has an
 * initialiser, so a new instance has every list null until something assigns it.
 */
using System.Collections.Generic;


namespace BridaLin.Model
{
    /// <summary>
    /// 齐标表数据模型
    /// </summary>
    public class ECBidderCompareDto
    {
        /// <summary>
        /// 标段名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectNumber { get; set; }
        /// <summary>
        /// 标段号
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// StepID and StepName are set separately, and nothing checks that they describe the same
        /// step.
        /// </summary>
        public string StepID { get; set; }
        /// <summary>
        /// 步骤名称
        /// </summary>
        public string StepName { get; set; }
        /// <summary>
        /// 是否限价响应结果信息
        /// </summary>
        public int IsPrePart { get; set; }
        public string BidSectionID { get; set; }
        /// <summary>
        /// 专家ID
        /// </summary>
        public string ExpertID { get; set; }
        /// <summary>
        /// 专家姓名
        /// </summary>
        public string ExpertName { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool IsEdit { get; set; }
        /// <summary>
        /// 模板目录
        /// </summary>
        public ECTenderCompareModel ECTenderModel { get; set; }
        /// <summary>
        /// 投标人目录清单
        /// </summary>
        public List<ECBidderCompareModel> lstECBidderModel { get; set; }
        /// <summary>
        /// 投标人附加字段
        /// </summary>
        public List<ECFieldInfoModel> lstBidderField { get; set; }

        /// <summary>
        /// 投标人附加字段明细值列表
        /// </summary>
        public List<ECFieldResultModel> lstBidderResult { get; set; }

        /// <summary>
        /// Unlike ECBidderResultDto.lstFieldResult, none of these lists is created up front, so
        /// iterating them without a null check throws on a fresh instance.
        /// </summary>
        public List<ECClearStepModel> ECStepList { get; set; }
        /// <summary>
        /// ECBidderResponseTable holds per-bidder values keyed by ItemID, and ECBidderTable holds
        /// template rows that also carry BidderID, BidderName and Value.
        /// </summary>
        public List<ClearResponseTableValueModel> ECBidderResponseTable { get; set; }
        public List<ClearResponseTableModel> ECBidderTable { get; set; }
        public List<ECFieldInfoModel> lstECFieldInfo { get; set; }
        public List<ECBidderModel> lstECBidder { get; set; }
        public List<BrandClassifyModel> lstBrandClassify { get; set; }
        public List<TechnologyItemModel> lstTechnologyItem { get; set; }
    }
}
