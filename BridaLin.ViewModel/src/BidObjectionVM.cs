using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 异议视图，字段与 BidObjectionModel 一致
    /// </summary>
    [Serializable]
    public class BidObjectionVM : BaseVM
    {
        /// <summary>
        /// 项目质疑记录表ID
        /// </summary>
        public Guid BidObjectionId { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionId { get; set; }

        /// <summary>
        /// 环节
        /// </summary>
        public int Stage { get; set; }

        /// <summary>
        /// 投诉人ID
        /// </summary>
        public string ObjectionUserId { get; set; }

        /// <summary>
        /// 投诉人名称
        /// </summary>
        public string ObjectionUserName { get; set; }

        /// <summary>
        /// 质疑摘要
        /// </summary>
        public string ObjectionTitle { get; set; }

        /// <summary>
        /// 质疑原因
        /// </summary>
        public string ObjectionReason { get; set; }

        /// <summary>
        /// 质疑内容
        /// </summary>
        public string ObjectionContent { get; set; }

        /// <summary>
        /// 附件ID
        /// </summary>
        public string ObjectionAttRelaId { get; set; }

        /// <summary>
        /// 质疑函word附件
        /// </summary>
        public string ObjectionWordAttId { get; set; }

        /// <summary>
        /// 质疑其他附件
        /// </summary>
        public string ObjectionOtherAttId { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreatorName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 答复内容
        /// </summary>
        public string ReplyContent { get; set; }

        /// <summary>
        /// 回复附件
        /// </summary>
        public string ReplyAttRelaId { get; set; }

        /// <summary>
        /// 业主接收的时间
        /// </summary>
        public DateTime? AgencyAcceptTime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
