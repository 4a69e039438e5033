using System;
using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// Message header. Per-user delivery and handled status live in MessagerelationVM, linked by
/// MessageID. MessageType and MessageSource are nullable codes, type 1 or 2 and source 1 or 2. A
/// null means the code was never set and should not be treated as either value.
/// </summary>
public  class MessagePushVM : BaseVM
{
        #region ...
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string MessageTitle { get; set; }
        /// <summary>
        /// 链接
        /// </summary>
        public string MessageLink { get; set; }
        /// <summary>
        /// 消息类型1文件消息 2审查意见
        /// </summary>
        public int? MessageType { get; set; }
        /// <summary>
        /// 消息来源 1现场 2远程异地
        /// </summary>
        public int? MessageSource { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string MessageContent { get; set; }
        /// <summary>
        /// 所属企业ID
        /// </summary>
        public string EnterpriseID { get; set; }
        /// <summary>
        /// 发送用户ID
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        #endregion
}
}
