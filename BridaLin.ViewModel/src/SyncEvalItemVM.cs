/*
 * Describes how scoring items in one section and stage are paired with items in another section
 * and stage so their scores can be synced. SyncTechBidNumScoreVM names both ends and holds a list
 * of BindEvalItemScoreVM pairs; that list has no initializer and stays null until assigned. Each
 * pair also carries its own BidSectionID, set apart from the parent's source and destination
 * section IDs.
 */
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 为同步评分比较项所需的数据提供实体类
    /// 源评分比较项
    /// </summary>
    public class SyncEvalItemSrcVM
    {
        public string EvalItemID { get; set; }

        /// <summary>
        /// SortNumber is a plain int, so an unset source item reads as 0.
        /// </summary>
        public int SortNumber { get; set; }
    }

    /// <summary>
    /// 目的端评分比较项
    /// </summary>
    public class SyncEvalItemDestVM
    {
        public string EvalItemID { get; set; }

        /// <summary>
        /// SelectIndex is a plain int and starts at 0 when not set.
        /// </summary>
        public int SelectIndex { get; set; }
    }

    /// <summary>
    /// 用此类把源标段，源阶段，目的标段，目的阶段，源评分比较项和目的评分比较项关联起来，见其UC:UCFuhe.xaml.cs中的SyncTechBidNumScore方法
    /// </summary>
    public class SyncTechBidNumScoreVM
    {
        /// <summary>
        /// 源标段ID
        /// </summary>
        public string SrcBidSectionID { get; set; }
        /// <summary>
        /// 源阶段ID
        /// </summary>
        public string SrcStepID { get; set; }
        /// <summary>
        /// 目的标段ID
        /// </summary>
        public string DestBidSectionID { get; set; }
        /// <summary>
        /// 目的阶段ID
        /// </summary>
        public string DestStepID { get; set; }

        /// <summary>
        /// 绑定打分比较项霍列表
        /// </summary>
        public List<BindEvalItemScoreVM> lstBindEvalItemScore { get; set; }
    }

    /// <summary>
    /// 绑定打分比较项霍列表
    /// </summary>
    public class BindEvalItemScoreVM
    {
        /// <summary>
        /// 源打分比较项ID
        /// </summary>
        public string SrcItemID { get; set; }
        /// <summary>
        /// 目的打分比较项ID
        /// </summary>
        public string DestItemID { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
    }
}
