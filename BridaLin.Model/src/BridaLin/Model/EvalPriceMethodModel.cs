/*
 * Describes one price formula: an identifying code, name, HTML content, external parameters, usage
 * count and description. It also holds a submit flag, and after the audit fields a score, a remark
 * and a version. Every property writes straight to a private field and nothing is computed. Score
 * is therefore whatever the caller stored, not a result of evaluating the formula.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 评价公式方法
    /// </summary>
    public class EvalPriceMethodModel
    {
        #region Model
        private string _id;
        private string _name;
        /// <summary>
        /// HtmlContent holds the formula's markup as one string and returns it exactly as set.
        /// </summary>
        private string _htmlcontent;
        /// <summary>
        /// ExternalParameter keeps the formula's outside inputs in one string whose format is not
        /// defined here.
        /// </summary>
        private string _externalparameter;
        /// <summary>
        /// UsageFrequency is nullable, and in C# null + 1 stays null, so a count that was never set
        /// will not rise unless null is first replaced with 0.
        /// </summary>
        private int? _usagefrequency;
        private string _introduction;
        private int? _issubmit;
        private DateTime? _createtime;
        private string _creator;
        private string _updator;
        private DateTime? _updatetime;
        /// <summary>
        /// ID（编码)
        /// </summary>
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string HtmlContent
        {
            set { _htmlcontent = value; }
            get { return _htmlcontent; }
        }
        /// <summary>
        /// 外部参数
        /// </summary>
        public string ExternalParameter
        {
            set { _externalparameter = value; }
            get { return _externalparameter; }
        }
        /// <summary>
        /// 使用的频率
        /// </summary>
        public int? UsageFrequency
        {
            set { _usagefrequency = value; }
            get { return _usagefrequency; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Introduction
        {
            set { _introduction = value; }
            get { return _introduction; }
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
        /// 最新修改时间
        /// </summary>
        public DateTime? UpdateTime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }

        /// <summary>
        /// Score is a nullable decimal, so a missing score (null) is distinct from a score of 0.
        /// </summary>
        private decimal? _score;
        /// <summary>
        /// 得分
        /// </summary>
        public decimal? Score
        {
            set { _score = value; }
            get { return _score; }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }

        /// <summary>
        /// Version is free text, so an ordinal string comparison puts "10" before "9"; numeric
        /// ordering requires parsing.
        /// </summary>
        private string _version;
        /// <summary>
        /// 版本
        /// </summary>
        public string Version
        {
            set { _version = value; }
            get { return _version; }
        }
        #endregion Model
    }
}
