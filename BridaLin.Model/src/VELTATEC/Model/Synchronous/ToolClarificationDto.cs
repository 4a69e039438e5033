using System;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Clarification entry returned inside ToolSendTenderFileDto.ClarificationList. CreateTime is
    /// kept as text exactly as received and is never parsed here.
    /// </summary>
    [Serializable]
    public class ToolClarificationDto
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 澄清内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 澄清人
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 澄清时间
        /// </summary>
        public string CreateTime { get; set; }
    }
}
