/*
 * Carries one bidder's result for one evaluation step of a bid section: pass or fail, the scores,
 * the ranking and the step's position, plus names used alongside the IDs. Explicit properties
 * write through to private fields. StepName, StepType, BidderName, IsPassText and FinalRanking are
 * auto-properties declared among them. No setter derives one value from another, so related
 * members stay consistent only if the caller sets them together. The scores are strings and must
 * be parsed before any arithmetic.
 */
using System;

namespace BridaLin.Model
{
    public class EvalBidResultModel
    {
        #region Model
        private string _id;
        private string _bidsectionid;
        private string _stepid;
        /// <summary>
        /// 环节名称
        /// </summary>
        public string StepName { get; set; }
        /// <summary>
        /// 环节类型
        /// </summary>
        public int? StepType { get; set; }
        private string _bidderid;
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// BidAmount is a nullable decimal, so "no quote stored" (null) stays distinct from a quote
        /// of 0.
        /// </summary>
        private decimal? _bidamount;
        /// <summary>
        /// IsPass uses 1 for pass and 0 for fail, and null means no outcome is stored. IsPassText
        /// is a separate auto-property that is not derived from this field, so both must be written
        /// together to agree.
        /// </summary>
        private int? _ispass;
        /// <summary>
        /// Score, SumScore, MinScore and MaxScore are all text. For example, "85.5" and "9" must be
        /// parsed as decimals before they are compared, because an ordinal string comparison puts
        /// "9" above "85.5".
        /// </summary>
        private string _score;
        private string _sumscore;
        private string _minscore;
        private string _maxscore;
        /// <summary>
        /// Ranking is nullable while FinalRanking is a plain int that defaults to 0, so an unranked
        /// row shows null here but 0 in FinalRanking.
        /// </summary>
        private int? _ranking;
        private int? _stepsortnum;
        private int? _stagenum;
        private string _remark;
        private string _creator;
        private DateTime? _createtime;

        /// <summary>
        /// 是否通过文本
        /// </summary>
        public string IsPassText { get; set; }
        /// <summary>
        /// 终评排名
        /// </summary>
        public int FinalRanking { get; set; }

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
        /// 环节编号
        /// </summary>
        public string StepID
        {
            set { _stepid = value; }
            get { return _stepid; }
        }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string BidderID
        {
            set { _bidderid = value; }
            get { return _bidderid; }
        }
        /// <summary>
        /// 报价金额
        /// </summary>
        public decimal? BidAmount
        {
            set { _bidamount = value; }
            get { return _bidamount; }
        }
        /// <summary>
        /// 是否通过:1-通过,0-不通过
        /// </summary>
        public int? IsPass
        {
            set { _ispass = value; }
            get { return _ispass; }
        }
        /// <summary>
        /// 得分
        /// </summary>
        public string Score
        {
            set { _score = value; }
            get { return _score; }
        }
        /// <summary>
        /// 总分
        /// </summary>
        public string SumScore
        {
            set { _sumscore = value; }
            get { return _sumscore; }
        }
        /// <summary>
        /// 最低分
        /// </summary>
        public string MinScore
        {
            set { _minscore = value; }
            get { return _minscore; }
        }
        /// <summary>
        /// 最高分
        /// </summary>
        public string MaxScore
        {
            set { _maxscore = value; }
            get { return _maxscore; }
        }
        /// <summary>
        /// 评标排名
        /// </summary>
        public int? Ranking
        {
            set { _ranking = value; }
            get { return _ranking; }
        }
        /// <summary>
        /// 环节序号
        /// </summary>
        public int? StepSortNum
        {
            set { _stepsortnum = value; }
            get { return _stepsortnum; }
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
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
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
        #endregion Model

    }
}
