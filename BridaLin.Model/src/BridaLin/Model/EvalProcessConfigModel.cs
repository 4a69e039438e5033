/*
 * Records a process type chosen for one bid section, with audit fields. Each property stores its
 * value in a private field without checks.
 */
using System;

namespace BridaLin.Model
{
    public class EvalProcessConfigModel
    {
        #region Model
        private string _id;
        /// <summary>
        /// BidSectionID ties the configuration to a section. Nothing here prevents two
        /// configurations from naming the same section.
        /// </summary>
        private string _bidsectionid;
        /// <summary>
        /// ProcessType is a nullable int whose codes are not defined in this class. Null means no
        /// type is recorded, and a comparison with 0 does not match it.
        /// </summary>
        private int? _processtype;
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
        /// BidSectionID
        /// </summary>
        public string BidSectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }
        /// <summary>
        /// ProcessType
        /// </summary>
        public int? ProcessType
        {
            set { _processtype = value; }
            get { return _processtype; }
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
