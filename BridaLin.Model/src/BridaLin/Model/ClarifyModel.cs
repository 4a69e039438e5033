/*
 * Holds one clarification or challenge record: the expert, bidder, step and item it concerns, the
 * question text, byte content, reply times and challenge codes. It has no behaviour of its own.
 * About half its members are explicit properties over private fields and the rest are
 * auto-properties. Every setter stores its value unchanged, so any check on IDs, dates or codes is
 * left to the calling code. InqueryType and OfferSort are plain ints, so a new instance reads 0
 * for both, which InqueryType's own code list maps to the first challenge type; OfferUnit keeps
 * its 0/1 code as text, so comparisons use "0" and "1".
 */
using System;

namespace BridaLin.Model
{
    public class ClarifyModel
    {
        #region Model
        /// <summary>
        /// ID, BidSectionID and the other string fields start as null, and their setters keep null
        /// or an empty string exactly as given.
        /// </summary>
        private string _id;
        private string _bidsectionid;
        private string _experter;
        private string _bidder;
        private string _stepname;
        private string _itemname;
        private string _title;
        /// <summary>
        /// Arrays are reference types, so Content stores and returns the caller's array itself.
        /// Changing the bytes after assigning or reading them changes what this model holds.
        /// </summary>
        private byte[] _content;
        /// <summary>
        /// The property over this field is named Creater, so anything that maps columns or JSON by
        /// member name has to use that exact spelling.
        /// </summary>
        private string _creater;
        /// <summary>
        /// CreateTime is nullable and nothing here fills in the current time, so a record stays
        /// null until the caller sets it.
        /// </summary>
        private DateTime? _createtime;
        /// <summary>
        /// 提问内容
        /// </summary>
        public string InquiryContent { get; set; }
        /// <summary>
        /// 澄清回复时间
        /// </summary>
        public DateTime? ReplyDate { get; set; }
        /// <summary>
        /// 澄清回复最晚截止时间
        /// </summary>
        public DateTime? ReplyEndTime { get; set; }
        /// <summary>
        /// 质疑问题类型：0-资格审查评审；1-初步评审；2-报价三审；3-详细评审（技术文件质疑）；4-商务文件质疑；5-商务专家推荐质疑；6-其他报价挽回质疑；7-售后服务挽回质疑
        /// </summary>
        public int InqueryType { get; set; }
        /// <summary>
        /// 质疑报价拍序
        /// </summary>
        public int OfferSort { get; set; }
        /// <summary>
        /// 质疑文本类型0-招标文件，1-投标文件
        /// </summary>
        public string OfferUnit { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }
        /// <summary>
        /// 专家姓名
        /// </summary>
        public string ExperterName
        {
            set { _experter = value; }
            get { return _experter; }
        }
        /// <summary>
        /// 供应商姓名
        /// </summary>
        public string BidderName
        {
            set { _bidder = value; }
            get { return _bidder; }
        }
        /// <summary>
        /// 评审环节
        /// </summary>
        public string StepName
        {
            set { _stepname = value; }
            get { return _stepname; }
        }
        /// <summary>
        /// 评审项
        /// </summary>
        public string ItemName
        {
            set { _itemname = value; }
            get { return _itemname; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }

        public byte[] Content
        {
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// 创建人ID
        /// </summary>
        public string Creater
        {
            set { _creater = value; }
            get { return _creater; }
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
