using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Score assigned to one step under one evaluation method; a null Score means no value was set.
    /// </summary>
    public class StepScoreModel
    {
          /// <summary>
          /// ID
          /// </summary>
        public string ID { get; set; }
          /// <summary>
          /// 环节ID
          /// </summary>
        public string StepID { get; set; }
          /// <summary>
          /// 评分方法ID
          /// </summary>
        public string EvalMethodID { get; set; }
          /// <summary>
          /// 环节分值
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
    }
}
