using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// Scoring item in a tree built through ItemParentID; IsCatalog marks directory rows against
    /// scoring rows, and MaxScore and MinScore bound the score, for example 0 and 40 for range
    /// "0~40".
    /// </summary>
    public class TechnologyItemModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 流程步骤ID
        /// </summary>
        public string StepID { get; set; }
        /// <summary>
        /// 评分方法ID
        /// </summary>
        public string EvalID { get; set; }
        /// <summary>
        /// 评分项名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 评分项父ID
        /// </summary>
        public string ItemParentID { get; set; }
        /// <summary>
        /// 顺序号
        /// </summary>
        public Nullable<int> SortNumber { get; set; }
        /// <summary>
        /// 详见<c>ScoreRange</c>上限分数
        /// </summary>
        public Nullable<decimal> MaxScore { get; set; }
        /// <summary>
        /// 详见<c>ScoreRange</c>下限分数
        /// </summary>
        public Nullable<decimal> MinScore { get; set; }
        /// <summary>
        /// 章节ID
        /// </summary>
        public string ChapterID { get; set; }
        /// <summary>
        /// 分值范围:如0~40
        /// </summary>
        public String ScoreRange { get; set; }
        /// <summary>
        /// 详见<c>ScoreRangeType</c>
        /// </summary>
        public Nullable<int> ScoreRangeType { get; set; }
        /// <summary>
        /// 详见<c>SummaryType</c>
        /// </summary>
        public Nullable<int> SummaryType { get; set; }
        /// <summary>
        /// 详见<c>TechnologyType</c>
        /// </summary>
        public Nullable<int> TechnologyType { get; set; }
        /// <summary>
        /// 评分项描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 级别  1,2,3,4
        /// </summary>
        public Nullable<int> Level { get; set; }
        /// <summary>
        /// 目录类型,0为目录,1为主要评分项,2次要评分项,为C#的treetable准备数据
        /// </summary>
        public Nullable<int> IsCatalog { get; set; }
        /// <summary>
        /// 是否已经绑定投标文件,0为没绑定,1为绑定
        /// </summary>
        public int IsBind { get; set; }
        /// <summary>
        /// 是否已提交评审意见
        /// </summary>
        public Nullable<int> IsSubmit { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<System.DateTime> CreateTime { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        public string Updator { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public Nullable<System.DateTime> UpdateTime { get; set; }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }

        /// <summary>
        /// 显示条码文件名用
        /// </summary>
        public string BindFileName { get; set; }

        /// <summary>
        /// Page binding points for this item; may be null when nothing is bound, so check before
        /// iterating.
        /// </summary>
        public List<BindPagePointModel> lstBindPageNum { get; set; }
        //专家是否漏评
        public int ExpertType{ get; set; }
    }
}
