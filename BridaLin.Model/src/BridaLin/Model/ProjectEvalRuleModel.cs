using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 项目评审细则
    /// </summary>
    public class ProjectEvalRuleModel
    {
        public string Id { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string sectionid { get; set; }
        /// <summary>
        /// 评审条目名称
        /// </summary>
        public string EvalTitle { get; set; }
        /// <summary>
        /// 是否评分项
        /// </summary>
        public Nullable<int> IsScoreItem { get; set; }
        /// <summary>
        /// 评分项分数
        /// </summary>
        public string Score { get; set; }
        /// <summary>
        /// 评审具体内容
        /// </summary>
        public string EvalContent { get; set; }
        /// <summary>
        /// 评审标准
        /// </summary>
        public string EvalStandard { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public Nullable<int> OrderNo { get; set; }
        public string SynchronousID { get; set; }
    }
}
