using System;
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 技术评分项视图，字段与 TechnologyItemModel 一致，另有导入 Word 评分表时用的行列号
    /// </summary>
    [Serializable]
    public class TechnologyItemVM : BaseVM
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
        /// 步骤名称
        /// </summary>
        public string StepName { get; set; }

        /// <summary>
        /// 步骤顺序号
        /// </summary>
        public int? StepSortNum { get; set; }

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
        public int? SortNumber { get; set; }

        /// <summary>
        /// 上限分数
        /// </summary>
        public decimal? MaxScore { get; set; }

        /// <summary>
        /// 下限分数
        /// </summary>
        public decimal? MinScore { get; set; }

        /// <summary>
        /// 章节ID
        /// </summary>
        public string ChapterID { get; set; }

        /// <summary>
        /// 分值范围:如0~40
        /// </summary>
        public string ScoreRange { get; set; }

        /// <summary>
        /// 分值类型
        /// </summary>
        public int? ScoreRangeType { get; set; }

        /// <summary>
        /// 汇总类型
        /// </summary>
        public int? SummaryType { get; set; }

        /// <summary>
        /// 是否客观分
        /// </summary>
        public int? TechnologyType { get; set; }

        /// <summary>
        /// 评分项描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 级别  1,2,3,4
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 目录类型,0为目录,1为主要评分项,2次要评分项
        /// </summary>
        public int IsCatalog { get; set; }

        /// <summary>
        /// 是否已经绑定投标文件,0为没绑定,1为绑定
        /// </summary>
        public int IsBind { get; set; }

        /// <summary>
        /// 是否已提交评审意见
        /// </summary>
        public int? IsSubmit { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }

        /// <summary>
        /// 显示条码文件名用
        /// </summary>
        public string BindFileName { get; set; }

        /// <summary>
        /// 专家类型，大于0时只由该类型专家评分
        /// </summary>
        public int ExpertType { get; set; }

        /// <summary>
        /// 价格说明
        /// </summary>
        public string PriceMemo { get; set; }

        /// <summary>
        /// 在评分表中的行号
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// 在评分表中的列号
        /// </summary>
        public int ColIndex { get; set; }
    }
}
