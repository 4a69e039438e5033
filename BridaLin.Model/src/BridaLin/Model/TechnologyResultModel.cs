using System;

namespace BridaLin.Model
{
    /// <summary>
    /// One expert's score for one scoring item and bidder at a step.
    /// </summary>
    public class TechnologyResultModel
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
        public Nullable<decimal> Score { get; set; }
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
        /// 是否需要更新消息因子
        /// </summary>
        public bool IsUpdateFactors { get; set; }
        public string EvalItemFactors { get; set; }
    }
}
