using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 符合性检查结果实体
    /// </summary>
    public class MeetItemResultVM : BaseVM
    {

        public string ID { get; set; }

        /// <summary>
        /// 检查项步骤ID
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 检查项ID
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// 检查项名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string Bidder { get; set; }

        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// 专家ID
        /// </summary>
        public string Experter { get; set; }

        /// <summary>
        /// 结果1通过0不通过
        /// </summary>
        public int? IsPass { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 步骤名称
        /// </summary>
        public string StepName { get; set; }

        /// <summary>
        /// 排序编号
        /// </summary>
        public string SortNumber { get; set; }

        /// <summary>
        /// 专家名称
        /// </summary>
        public string ExpertName { get; set; }

        /// <summary>
        /// 数据库中没有单独的字段，需要根据评标办法找出偏离项含有修改权限patch.Check.IsAudit
        /// </summary>
        public int? IsAudit { get; set; }

        /// <summary>
        /// 文档系统中步骤表的字段，为了性能设置
        /// </summary>
        public int? AuditComplete { get; set; }
    }
}
