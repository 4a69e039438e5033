/*
 * Holds one bid section as a serializable record. It carries the identifiers that link the section
 * to its project, along with its number, sub-item number and name, opening time, creation audit
 * data, sort order and selection state. The project and tender names are carried alongside. Every
 * property only stores and returns its value, with no checks or side effects, and the class
 * declares nothing beyond these properties and an empty constructor.
 */
using System;
using BridaLin.ViewModel;

namespace BridaLin.Model
{
    /// <summary>
    /// 标段
    /// </summary>
    [Serializable]
    public class ECBidSectionInfoModel : BaseVM
    {
        /// <summary>
        /// Sets nothing. A new instance therefore has null strings, zero for the int codes and
        /// SortNumber, false for Selected, null CreateTime and DateTime.MinValue for OpenDate until
        /// each is assigned.
        /// </summary>
        public ECBidSectionInfoModel()
        { }

        #region Model
        private string _id;
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        private string _bidsectionid;
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }
        /// <summary>
        /// 是否预审 0：否 1：是
        /// </summary>
        public int IsPrePart
        {
            set;
            get;
        }
        /// <summary>
        /// 业务名称
        /// </summary>
        public string AudioTypeName { get; set; }

        private string _bidsectionnumber;
        /// <summary>
        /// 标段编号
        /// </summary>
        public string BidSectionNumber
        {
            set { _bidsectionnumber = value; }
            get { return _bidsectionnumber; }
        }
        private string _bidsectionname;
        /// <summary>
        /// 标段名称
        /// </summary>
        public string BidSectionName
        {
            set
            {
                _bidsectionname = value;
            }
            get { return _bidsectionname; }
        }
        private string _number;
        /// <summary>
        /// 子项编号
        /// </summary>
        public string Number
        {
            set { _number = value; }
            get { return _number; }
        }

        /// <summary>
        /// 标段开标时间
        /// </summary>
        public DateTime OpenDate { get; set; }

        private string _projectid;
        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID
        {
            set { _projectid = value; }
            get { return _projectid; }
        }
        /// <summary>
        /// Nullable, unlike OpenDate, so an unset creation time (null) can be told apart from a
        /// real value; check HasValue before reading it.
        /// </summary>
        private DateTime? _createtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        private string _creator;
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator
        {
            set { _creator = value; }
            get { return _creator; }
        }

        /// <summary>
        /// Ordering key with no range check; unset instances all share 0, so sorting on it alone
        /// leaves their relative order to whatever sort is used.
        /// </summary>
        public int SortNumber { get; set; }

        /// <summary>
        /// Starts false, and nothing in this class changes it.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// 环节类型 0投标组合 1标段
        /// </summary>
        public int StepType{get;set;}
        #endregion Model

        /// <summary>
        /// These names sit beside ProjectID but are not tied to it, so changing ProjectID leaves
        /// these strings as they were.
        /// </summary>
        public string ProjectName { get; set; }
        public string ProjectNumber { get; set; }
        public string TenderName { get; set; }
    }
}
