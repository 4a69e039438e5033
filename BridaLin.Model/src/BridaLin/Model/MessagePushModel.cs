/*
 * Represents one pushed message: its title, link, type, source, content, owning enterprise, target
 * user, remark and creation time. Each property writes straight to a private field. Type and
 * source are nullable ints whose codes are not defined in this class.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 消息推送表实体类
    /// </summary>
    public class MessagePushModel
    {
        #region Model
        private string _id;
        private string _messagetitle;
        /// <summary>
        /// MessageLink is stored exactly as given; whether it holds a relative or absolute link is
        /// up to the code that writes it.
        /// </summary>
        private string _messagelink;
        private int? _messagetype;
        private int? _messagesource;
        private string _messagecontent;
        private string _enterpriseid;
        /// <summary>
        /// UserID is documented as an expert ID. MessagerelationModel rows carry their own
        /// MessageID, UserID and HandleStatus, so per-user handling state sits there rather than
        /// here.
        /// </summary>
        private string _userid;
        private string _remark;
        /// <summary>
        /// CreateTime is nullable, so any ordering by it has to decide where null entries fall.
        /// </summary>
        private DateTime? _createtime;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 消息标题
        /// </summary>
        public string MessageTitle
        {
            set { _messagetitle = value; }
            get { return _messagetitle; }
        }
        /// <summary>
        /// 消息链接
        /// </summary>
        public string MessageLink
        {
            set { _messagelink = value; }
            get { return _messagelink; }
        }
        /// <summary>
        /// 消息类型
        /// </summary>
        public int? MessageType
        {
            set { _messagetype = value; }
            get { return _messagetype; }
        }
        /// <summary>
        /// 消息来源
        /// </summary>
        public int? MessageSource
        {
            set { _messagesource = value; }
            get { return _messagesource; }
        }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string MessageContent
        {
            set { _messagecontent = value; }
            get { return _messagecontent; }
        }
        /// <summary>
        /// 企业编号
        /// </summary>
        public string EnterpriseID
        {
            set { _enterpriseid = value; }
            get { return _enterpriseid; }
        }
        /// <summary>
        /// 专家ID
        /// </summary>
        public string UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        #endregion Model

    }
}
