/*
 * Stores a reusable evaluation-method template that belongs to an enterprise: its name, scoring
 * type, total score and usage counter. It also links back to the source record and project it came
 * from, and carries audit fields. Fields are private behind pass-through properties. The exception
 * is ProjectType, a non-nullable auto-property that reads 0 until it is assigned.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 评标办法模板
    /// </summary>
    public class EvalMethodTemplateModel
    {
        #region Model
        private string _id;
        private string _templatename;
        private int? _scoretype;
        private decimal? _sumscore;
        /// <summary>
        /// SourceID and SourceProjectID point to the record and project the template was taken
        /// from. Both are plain strings, and nothing checks that they resolve.
        /// </summary>
        private string _sourceid;
        private string _sourceprojectid;
        private string _enterpriseid;
        /// <summary>
        /// UseTimes is nullable, so an unused template may read null rather than 0. In C# null + 1
        /// yields null, so code that counts uses must replace null with 0 before incrementing.
        /// </summary>
        private int? _usetimes;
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
        /// 项目类型
        /// </summary>
        public int ProjectType { get; set; }
        /// <summary>
        /// 评标办法模板名称
        /// </summary>
        public string TemplateName
        {
            set { _templatename = value; }
            get { return _templatename; }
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
        /// 总分
        /// </summary>
        public decimal? SumScore
        {
            set { _sumscore = value; }
            get { return _sumscore; }
        }
        /// <summary>
        /// 源头ID
        /// </summary>
        public string SourceID
        {
            set { _sourceid = value; }
            get { return _sourceid; }
        }
        /// <summary>
        /// 源头项目ID
        /// </summary>
        public string SourceProjectID
        {
            set { _sourceprojectid = value; }
            get { return _sourceprojectid; }
        }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseID
        {
            set { _enterpriseid = value; }
            get { return _enterpriseid; }
        }
        /// <summary>
        /// 使用次数
        /// </summary>
        public int? UseTimes
        {
            set { _usetimes = value; }
            get { return _usetimes; }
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
