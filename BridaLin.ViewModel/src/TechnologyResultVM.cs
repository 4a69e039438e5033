using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 技术评分结果视图，字段与 TechnologyResultModel 一致
    /// </summary>
    [Serializable]
    public class TechnologyResultVM : BaseVM
    {
        public string ID { get; set; }

        /// <summary>
        /// 流程步骤ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 评分项ID
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string Bidder { get; set; }

        /// <summary>
        /// 专家ID
        /// </summary>
        public string Experter { get; set; }

        /// <summary>
        /// 段分值
        /// </summary>
        public decimal? Score { get; set; }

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
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        public string Updator { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 是否需要更新消息因子
        /// </summary>
        public bool IsUpdateFactors { get; set; }

        public string EvalItemFactors { get; set; }

        /// <summary>
        /// 评分项类型
        /// </summary>
        public int? TechnologyType { get; set; }
    }
}
