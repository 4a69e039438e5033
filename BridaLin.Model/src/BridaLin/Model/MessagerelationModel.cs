/*
 * Links one message to one user with a handling status and a remark, so each recipient of a
 * message can have its own row. Each property passes straight through to a private field.
 */
namespace BridaLin.Model
{
    /// <summary>
    /// 消息和专家一对多关联表实体类
    /// </summary>
    public class MessagerelationModel
    {
        #region Model
        private string _id;
        private string _userid;
        private string _messageid;
        /// <summary>
        /// HandleStatus is a nullable int whose codes are not defined here; null means no status is
        /// stored.
        /// </summary>
        private int? _handlestatus;
        private string _remark;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 消息ID
        /// </summary>
        public string MessageID
        {
            set { _messageid = value; }
            get { return _messageid; }
        }
        /// <summary>
        /// 处理状态
        /// </summary>
        public int? HandleStatus
        {
            set { _handlestatus = value; }
            get { return _handlestatus; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model

    }
}
