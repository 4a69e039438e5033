using System;


namespace BridaLin.Model
{
    /// <summary>
    /// Approval record for a change request on an evaluation item; IDs are Guids here, unlike the
    /// string IDs in other models.
    /// </summary>
    public class WorkFlowRecordModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public Guid BidSectionID { get; set; }
        /// <summary>
        /// 环节ID
        /// </summary>
        public Guid? StepID { get; set; }
        /// <summary>
        /// 环节名称
        /// </summary>
        public string StepName { get; set; }
        /// <summary>
        /// 投标人ID
        /// </summary>
        public Guid? BidderID { get; set; }
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }
        /// <summary>
        /// 资格评审条目/符合性审查项/初步评审条目、详细评审条目ID
        /// </summary>
        public Guid? ItemID { get; set; }
        /// <summary>
        /// 条目名称 /符合性审查项/初步评审条目、详细评审条目名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 条目分组ID/分值段ID
        /// </summary>
        public Guid? GroupID { get; set; }
        /// <summary>
        /// 申请人ID
        /// </summary>
        public Guid? ApplyID { get; set; }
        /// <summary>
        /// 申请人名称
        /// </summary>
        public string ApplyName { get; set; }
        /// <summary>
        /// 申请人角色ID
        /// </summary>
        public int? ApplyRole { get; set; }
        /// <summary>
        /// 申请人角色名称
        /// </summary>
        public string ApplyRoleName { get; set; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime? ApplyTime { get; set; }
        /// <summary>
        /// 申请修改理由
        /// </summary>
        public string ApplyReason { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public Guid? AuditUserID { get; set; }
        /// <summary>
        /// 审核人名称
        /// </summary>
        public string AuditUserName { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public DateTime? AuditTime { get; set; }
        /// <summary>
        /// 审核意见
        /// </summary>
        public string AuditDescription { get; set; }
        /// <summary>
        ///  当前状态  0未审批 1正在审核 2 同意 3 驳回
        /// </summary>
        public int? AuditStatus { get; set; }
        /// <summary>
        /// 执行顺序  多级审批按申请时间逐级审核
        /// </summary>
        public int? SortNum { get; set; }
        /// <summary>
        /// 是否当前审批 0否 1 是
        /// </summary>
        public int? IsCurrent { get; set; }
    }
}
