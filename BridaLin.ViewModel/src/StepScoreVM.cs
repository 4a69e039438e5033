using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 评审步骤分值视图，字段与 StepScoreModel 一致
    /// </summary>
    [Serializable]
    public class StepScoreVM : BaseVM
    {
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
    }
}
