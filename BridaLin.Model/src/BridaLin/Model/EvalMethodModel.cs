/*
 * Records the evaluation method chosen for one bid section and tender list: the method, scoring
 * and result types, stage count, total score and sort direction, plus audit fields. Every member
 * is a nullable value or a string over a private field with a pass-through setter. Unset settings
 * therefore read as null rather than as a default, and callers decide what null means.
 */
using System;

namespace BridaLin.Model
{
    public class EvalMethodModel
    {
        #region Model
        private string _id;
        private string _bidsectionid;
        private string _tenderlistid;
        private int? _methodtype;
        private int? _scoretype;
        private int? _stagenum;
        private int? _resultsettype;
        /// <summary>
        /// IsHideBid is 0 to show and 1 to hide bidder identities. Null matches neither, so a test
        /// such as IsHideBid == 1 evaluates false and treats an unset method as not hiding.
        /// </summary>
        private int? _ishidebid;
        private int? _issubmit;
        /// <summary>
        /// SumScore holds the method's full mark as a nullable decimal. It is stored as given and
        /// is not computed from step scores here.
        /// </summary>
        private decimal? _sumscore;
        /// <summary>
        /// EvalSortType 0 sorts scores low to high and 1 sorts them high to low. For scores 70, 90
        /// and 80, the value 0 gives 70, 80, 90 and the value 1 gives 90, 80, 70.
        /// </summary>
        private int? _evalsorttype;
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
        /// 标段ID
        /// </summary>
        public string BidSectionID
        {
            set { _bidsectionid = value; }
            get { return _bidsectionid; }
        }
        /// <summary>
        /// 清单ID
        /// </summary>
        public string TenderListID
        {
            set { _tenderlistid = value; }
            get { return _tenderlistid; }
        }
        /// <summary>
        /// 评标办法类型
        /// </summary>
        public int? MethodType
        {
            set { _methodtype = value; }
            get { return _methodtype; }
        }
        /// <summary>
        /// 评分类型
        /// </summary>
        public int? ScoreType
        {
            set { _scoretype = value; }
            get { return _scoretype; }
        }
        /// <summary>
        /// 阶段数
        /// </summary>
        public int? StageNum
        {
            set { _stagenum = value; }
            get { return _stagenum; }
        }
        /// <summary>
        /// 结果类型
        /// </summary>
        public int? ResultSetType
        {
            set { _resultsettype = value; }
            get { return _resultsettype; }
        }
        /// <summary>
        /// 是否隐藏投标人[0:不隐藏，1:隐藏]
        /// </summary>
        public int? IsHideBid
        {
            set { _ishidebid = value; }
            get { return _ishidebid; }
        }
        /// <summary>
        /// 是否提交
        /// </summary>
        public int? IsSubmit
        {
            set { _issubmit = value; }
            get { return _issubmit; }
        }
        /// <summary>
        /// 总分
        /// </summary>
        public decimal? SumScore
        {
            set { _sumscore = value; }
            get { return _sumscore; }
        }
        /// <summary>
        /// 评分排序方式0从低到高，1从高到低
        /// </summary>
        public int? EvalSortType
        {
            set { _evalsorttype = value; }
            get { return _evalsorttype; }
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
        #endregion Model

    }
}
