using System;

namespace BridaLin.Common.Utility.Signalr
{
    /// <summary>
    /// 开标大厅消息通知
    /// </summary>
    public class MessageNoticeModel
    {
        /// <summary>
        /// 消息ID
        /// </summary>
        public string MessageNoticeId { get; set; }

        /// <summary>
        /// 消息标题
        /// </summary>
        public string MessageTitle { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public int MessageType { get; set; }

        /// <summary>
        /// 发送人ID
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// 发送人名称
        /// </summary>
        public string SenderName { get; set; }

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SenderTime { get; set; }

        /// <summary>
        /// 接收人ID
        /// </summary>
        public string Receiver { get; set; }

        /// <summary>
        /// 接收人名称
        /// </summary>
        public string ReceiverName { get; set; }

        /// <summary>
        /// 消息状态（MessageType）
        /// </summary>
        public int MessageStatus { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string MessageContent { get; set; }
    }
}
