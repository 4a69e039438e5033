/*
 * Holds one attached-file record of a bidder, linking a record, bid section, bidder and
 * attachment, together with the uploading machine's IP, MAC and HDNumber, file timing, revert
 * state, update stamps and storage path. Every public property is a plain get/set over its own
 * private field, with no checks or conversions, so values are stored and returned exactly as
 * given.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidderAttach
    /// </summary>
    public class BidderAttachModel
    {

        #region Model
        private string _id;

        private string _RecordID;
        private string _attachmentid;
        private string _bidsectionid;
        private string _bidderid;
        private string _remark;
        private string _creator;
        private DateTime? _createtime;
        private string _ip;
        private string _mac;
        private string _hdnumber;
        /// <summary>
        /// Declared as non-nullable DateTime, so a record whose file creation time was never set
        /// reads DateTime.MinValue, not null. CreateTime, RevertTime and UpdateTime can hold null.
        /// </summary>
        private DateTime _filecreatetime;
        private string _noresreason;
        private int _filetype;
        private string _attfilename;
        /// <summary>
        /// Non-nullable like _filecreatetime, so an unset upload time also reads DateTime.MinValue.
        /// </summary>
        private DateTime _uploadtime;
        /// <summary>
        /// Nullable int, so "not set" (null) stays distinct from an explicit 0.
        /// </summary>
        private int? _isrevert;
        private DateTime? _reverttime;
        private string _updator;
        private DateTime? _updatetime;
        private string _tendProjectId;
        /// <summary>
        /// Setters are listed before getters in each property. The order has no effect on
        /// behaviour.
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string RecordID
        {
            set { _RecordID = value; }
            get { return _RecordID; }
        }
        public string BidSectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }
        public string BidderID
        {
            set { _bidderid = value; }
            get { return _bidderid; }
        }
        /// <summary>
        /// Stores into _attachmentid. Member names are case-sensitive, so callers must write
        /// AttachMentID, and UpLoadTime further down, exactly as spelled.
        /// </summary>
        public string AttachMentID
        {
            set { _attachmentid = value; }
            get { return _attachmentid; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public string Creator
        {
            set { _creator = value; }
            get { return _creator; }
        }
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public string IP
        {
            set { _ip = value; }
            get { return _ip; }
        }
        public string MAC
        {
            set { _mac = value; }
            get { return _mac; }
        }
        public string HDNumber
        {
            set { _hdnumber = value; }
            get { return _hdnumber; }
        }
        public DateTime FileCreateTime
        {
            set { _filecreatetime = value; }
            get { return _filecreatetime; }
        }
        public string NoResReason
        {
            set { _noresreason = value; }
            get { return _noresreason; }
        }
        /// <summary>
        /// 0：答疑文件、1：标书文件、2：澄清文件
        /// </summary>		
        public int FileType
        {
            set { _filetype = value; }
            get { return _filetype; }
        }

        public string AttFileName
        {
            set { _attfilename = value; }
            get { return _attfilename; }
        }
        public DateTime UpLoadTime
        {
            set { _uploadtime = value; }
            get { return _uploadtime; }
        }
        public int? IsRevert
        {
            set { _isrevert = value; }
            get { return _isrevert; }
        }
        public DateTime? RevertTime
        {
            set { _reverttime = value; }
            get { return _reverttime; }
        }
        public string Updator
        {
            set { _updator = value; }
            get { return _updator; }
        }
        public DateTime? UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }
        public string TendProjectId
        {
            set { _tendProjectId = value; }
            get { return _tendProjectId; }
        }

        /// <summary>
        /// Declared after the other properties but inside the same region. Like the rest, it
        /// defaults to null until assigned.
        /// </summary>
        private string _AttPath;

        public string AttPath
        {
            set { _AttPath = value; }
            get { return _AttPath; }
        }

        #endregion 
    }
}
