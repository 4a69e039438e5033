/*
 * Records one expert's pass or fail verdict on one review item for one bidder in one step, with a
 * remark, audit fields and two review-progress flags. Properties pass straight through to private
 * fields. Bidder and Experter hold IDs as strings.
 */
using System;

namespace BridaLin.Model
{
    public class MeetItemResultModel
    {
        #region Model
        private string _id;
        private string _stepid;
        /// <summary>
        /// Nothing here prevents two rows with the same step, item, bidder and expert.
        /// </summary>
        private string _itemid;
        private string _bidder;
        private string _experter;
        /// <summary>
        /// IsPass uses 0 for fail and 1 for pass; null means no verdict is stored.
        /// </summary>
        private int? _ispass;
        private string _creator;
        private DateTime? _createtime;
        private string _updator;
        private DateTime? _updatetime;
        private string _remark;
        /// <summary>
        /// IsAudit and AuditComplete are separate nullable flags, and setting one does not change
        /// the other. An item can therefore be marked as reviewed while its completion is still
        /// unset.
        /// </summary>
        private int? _isaudit;
        private int? _auditcomplete;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 环节ID
        /// </summary>
        public string StepID
        {
            set { _stepid = value; }
            get { return _stepid; }
        }
        /// <summary>
        /// 评审项ID
        /// </summary>
        public string ItemID
        {
            set { _itemid = value; }
            get { return _itemid; }
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string Bidder
        {
            set { _bidder = value; }
            get { return _bidder; }
        }
        /// <summary>
        /// 评审专家ID
        /// </summary>
        public string Experter
        {
            set { _experter = value; }
            get { return _experter; }
        }
        /// <summary>
        /// 是否通过[0：否，1：是]
        /// </summary>
        public int? IsPass
        {
            set { _ispass = value; }
            get { return _ispass; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string Updator
        {
            set { _updator = value; }
            get { return _updator; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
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
        /// 是否评审
        /// </summary>
        public int? IsAudit
        {
            set { _isaudit = value; }
            get { return _isaudit; }
        }
        /// <summary>
        /// 是否确认评审结果完成
        /// </summary>
        public int? AuditComplete
        {
            set { _auditcomplete = value; }
            get { return _auditcomplete; }
        }
        #endregion Model

    }
}
