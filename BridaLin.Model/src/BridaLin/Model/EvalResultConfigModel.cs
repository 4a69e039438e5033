/*
 * Stores the result setting for one evaluation method: a recommendation type, a remark and audit
 * fields. Every setter stores its value unchanged.
 */
using System;

namespace BridaLin.Model
{
    public class EvalResultConfigModel
    {
        #region Model
        private string _id;
        /// <summary>
        /// EvalMethodID links this setting to a method by ID only. No method object is held, so
        /// loading the method is a separate step.
        /// </summary>
        private string _evalmethodid;
        /// <summary>
        /// RecommendType is a nullable int whose codes are not defined in this class. Null stands
        /// apart from every code, because comparing null with any number gives false.
        /// </summary>
        private int? _recommendtype;
        private string _remark;
        private string _creator;
        private DateTime? _createtime;
        private string _updator;
        private DateTime? _updatetime;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// EvalMethodID
        /// </summary>
        public string EvalMethodID
        {
            set { _evalmethodid = value; }
            get { return _evalmethodid; }
        }
        /// <summary>
        /// RecommendType
        /// </summary>
        public int? RecommendType
        {
            set { _recommendtype = value; }
            get { return _recommendtype; }
        }
        /// <summary>
        /// Remark
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// Creator
        /// </summary>
        public string Creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        /// <summary>
        /// CreateTime
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// Updator
        /// </summary>
        public string Updator
        {
            set { _updator = value; }
            get { return _updator; }
        }
        /// <summary>
        /// UpdateTime
        /// </summary>
        public DateTime? UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }
        #endregion Model

    }
}
