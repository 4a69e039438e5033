using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 环节结果model
    /// </summary>
    public class StepResultModel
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
        /// 环节类型
        /// </summary>
        public Nullable<int> StepType { get; set; }
        /// <summary>
        /// 投标人
        /// </summary>
        public string Bidder { get; set; }
        /// <summary>
        /// 专家
        /// </summary>
        public string Experter { get; set; }
        /// <summary>
        /// 是否通过
        /// </summary>
        public Nullable<int> IsPass { get; set; }
        /// <summary>
        /// 总分
        /// </summary>
        public Nullable<decimal> SumScore { get; set; }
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
    }
}
