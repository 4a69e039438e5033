/*
 * Records an evaluation process for one bid item, with its process mode and audit fields. Each
 * property is a plain pass-through to a private field.
 */
using System;

namespace BridaLin.Model
{
    public class EvalProcessModel
    {
        #region Model
        private string _id;
        /// <summary>
        /// The field named _bididemid backs BidItemID, so code that reaches the field directly, for
        /// example through reflection, must use that exact field name.
        /// </summary>
        private string _bididemid;
        /// <summary>
        /// ProcessMode is a nullable int whose codes are not listed in this class, so null is a
        /// separate "not set" state.
        /// </summary>
        private int? _processmode;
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
        /// BidItemID
        /// </summary>
        public string BidItemID
        {
            set { _bididemid = value; }
            get { return _bididemid; }
        }
        /// <summary>
        /// ProcessMode
        /// </summary>
        public int? ProcessMode
        {
            set { _processmode = value; }
            get { return _processmode; }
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
