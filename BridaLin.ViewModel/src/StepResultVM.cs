using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 评审步骤结果视图，字段与 StepResultModel 一致
    /// </summary>
    [Serializable]
    public class StepResultVM : BaseVM
    {
        public string ID { get; set; }

        /// <summary>
        /// 流程步骤ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 环节类型
        /// </summary>
        public int? StepType { get; set; }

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
        public int? IsPass { get; set; }

        /// <summary>
        /// 总分
        /// </summary>
        public decimal? SumScore { get; set; }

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
        /// 专家姓名
        /// </summary>
        public string ExpertName { get; set; }

        /// <summary>
        /// 专家身份证号
        /// </summary>
        public string IDCard { get; set; }

        /// <summary>
        /// 是否通过的文字说明
        /// </summary>
        public string IsPassText { get; set; }
    }
}
