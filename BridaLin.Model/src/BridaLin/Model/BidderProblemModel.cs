using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.Model
{
    /// <summary>
    /// 投标人的问题澄清，质疑以及变更澄清
    /// </summary>
    public class BidderProblemModel
    {
        /// <summary>
        /// 投标人问题Id
        /// </summary>
        public string BidderProblemId { get; set; }

        /// <summary>
        /// 项目id
        /// </summary>
        public string ProjectId { get; set; }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderId { get; set; }

        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// 问题摘要
        /// </summary>
        public string ProblemTitle { get; set; }

        /// <summary>
        /// 问题内容
        /// </summary>
        public string ProblemContent { get; set; }

        /// <summary>
        /// 问题附件关联Id
        /// </summary>
        public string AttRelaId { get; set; }

        /// <summary>
        /// 问题创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreatorName { get; set; }

        /// <summary>
        /// 问题发起时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 问题是否回复
        /// </summary>
        public int? IsReply { get; set; }

        /// <summary>
        /// 问题回复内容
        /// </summary>
        public string ReplyContent { get; set; }

        /// <summary>
        /// 问题回复附件
        /// </summary>
        public string ReplyAttRelaId { get; set; }

        /// <summary>
        /// 回复人
        /// </summary>
        public string ReplyUserName { get; set; }

        /// <summary>
        /// 回复时间
        /// </summary>
        public DateTime? ReplyTime { get; set; }

        /// <summary>
        /// 问题类型
        /// </summary>
        public int? ProblemType { get; set; }

        /// <summary>
        /// 质疑截止时间
        /// </summary>
        public DateTime? QAEndTime { get; set; }

        /// <summary>
        /// 非费项提接收截止时间
        /// </summary>
        public DateTime? InquiryEndTime { get; set; }

        /// <summary>
        /// 报名截止时间
        /// </summary>
        public DateTime? SignUpEndTime { get; set; }

        /// <summary>
        /// 配置信息
        /// </summary>
        public Dictionary<string, string> ConfigContent { get; set; }

        /// <summary>
        /// 项目信息
        /// </summary>
        public ProjectModel Project { get; set; }

        /// <summary>
        /// 是否发布提醒消息
        /// </summary>
        public bool IsPublishNotice { get; set; }

        /// <summary>
        /// 投标人ids
        /// </summary>
        public List<string> BidderIds { get; set; }

    }
}
