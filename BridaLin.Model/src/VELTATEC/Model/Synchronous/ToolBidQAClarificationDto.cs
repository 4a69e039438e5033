using System;
using System.Collections.Generic;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Request for a Q&amp;A clarification. AttaRelaId ties the clarification to its attachment
    /// list, and each item in AttachmentDtoList carries its own relation ids.
    /// </summary>
    public class ToolBidQAClarificationDto
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string ClarifyTitle { get; set;}
        /// <summary>
        /// 澄清内容
        /// </summary>
        public string ClarifyContent { get; set; }
        /// <summary>
        /// 附件关联Id
        /// </summary>
        public Guid AttaRelaId { get; set; }
        /// <summary>
        /// 附件信息列表
        /// </summary>
        public List<ClarifyAttachmentDto> AttachmentDtoList { get; set; }
    }
}
