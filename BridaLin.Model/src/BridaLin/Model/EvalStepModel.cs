/*
 * Describes one step of an evaluation method as it is configured. It holds the step's type, review
 * and summary modes, score and weight, order, field link and deposit flag, plus a set of
 * step-level options. The Serializable mark lets runtime serializers copy the whole object,
 * including fields behind the auto-property options. Explicit properties set their fields without
 * checks. The auto-properties mix nullable ints, where null means unset, with plain ints and a
 * bool that start at 0 or false.
 */
using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 评标办法项编辑实体
    /// </summary>
    [Serializable]
    public class EvalStepModel
    {
        #region Model
        private string _stepid;
        private string _evalmethodid;
        private string _stepname;
        private int? _steptype;
        private int? _meettype;
        private int? _meetsumtype;
        private int? _statisticstype;
        /// <summary>
        /// Score is the step's full mark and Weight is its weight, and neither is applied to the
        /// other here. A weighted value such as 40 × 0.5 = 20 has to be computed by the caller.
        /// </summary>
        private decimal? _score;
        private decimal? _weight;
        /// <summary>
        /// SortNumber places the step within its method. Because it is nullable, sorting code must
        /// decide where steps with null go.
        /// </summary>
        private int? _sortnumber;
        private string _fieldid;
        /// <summary>
        /// HaveBond flags whether the step involves deposit confirmation. As an int? it has no
        /// codes fixed here, and null means unset.
        /// </summary>
        private int? _havebond;
        private string _remark;
        private string _creator;
        private DateTime? _createtime;
        private string _updator;
        /// <summary>
        /// MaxRank, IsEvalBusiness and CommitteeType are non-nullable ints and IsHiddenStep is a
        /// bool, so a newly created step reads 0 or false for them. For example, MaxRank stays 0
        /// until a maximum is assigned.
        /// </summary>
        private DateTime? _updatetime;
        /// <summary>
        /// 评标办法类型[资格审查，符合性评审，初步评审]
        /// </summary>
        public int? EvalMethodType { get; set; }
        /// <summary>
        /// 是否允许手动输入分数[0:不允许，1:允许]
        /// </summary>
        public int? AllowInputScore { get; set; }
        /// <summary>
        /// 是否允许剔除[0:不允许，1:允许]
        /// </summary>
        public int? AllowIncluded { get; set; }
        /// <summary>
        /// KR评标办法配置项
        /// </summary>
        public string KRValueConfig { get; set; }
        /// <summary>
        /// 是否有澄清[0:无，1:有]
        /// </summary>
        public int? IsNegotiation { get; set; }
        /// <summary>
        /// 标段类型
        /// </summary>
        public int CommitteeType { get; set; }
        /// <summary>
        /// 隐藏环节
        /// </summary>
        public bool IsHiddenStep{ get; set; }

        /// <summary>
        /// FileCanReadName, FileCanReadStageNum and IsOnlineMultipleOffer are auto-properties with
        /// no description in this class. The two nullable ones read null until they are set.
        /// </summary>
        public string FileCanReadName { get; set; }
        public int? FileCanReadStageNum { get; set; }
        public int? IsOnlineMultipleOffer { get; set; }

        /// <summary>
        /// 最大排名数
        /// </summary>
        public int MaxRank { get; set; }
        /// <summary>
        /// 是否启用业务处理
        /// </summary>
        public int IsEvalBusiness { get; set; } 
        /// <summary>
        /// 专家评价环节ID
        /// </summary>
        public string StepID
        {
            set { _stepid = value; }
            get { return _stepid; }
        }
        /// <summary>
        /// 评标办法ID
        /// </summary>
        public string EvalMethodID
        {
            set { _evalmethodid = value; }
            get { return _evalmethodid; }
        }
        /// <summary>
        /// 阶段名
        /// </summary>
        public string StepName
        {
            set { _stepname = value; }
            get { return _stepname; }
        }
        /// <summary>
        /// 环节类型，资格审查，符合性审查，初步评审，详细评审，专家推荐，澄清环节
        /// </summary>
        public int? StepType
        {
            set { _steptype = value; }
            get { return _steptype; }
        }
        /// <summary>
        /// 评审类型
        /// </summary>
        public int? MeetType
        {
            set { _meettype = value; }
            get { return _meettype; }
        }
        /// <summary>
        /// 评审汇总类型
        /// </summary>
        public int? MeetSumType
        {
            set { _meetsumtype = value; }
            get { return _meetsumtype; }
        }
        /// <summary>
        /// 统计类型
        /// </summary>
        public int? StatisticsType
        {
            set { _statisticstype = value; }
            get { return _statisticstype; }
        }
        /// <summary>
        /// 总分
        /// </summary>
        public decimal? Score
        {
            set { _score = value; }
            get { return _score; }
        }
        /// <summary>
        /// 权重
        /// </summary>
        public decimal? Weight
        {
            set { _weight = value; }
            get { return _weight; }
        }
        /// <summary>
        /// 排序数
        /// </summary>
        public int? SortNumber
        {
            set { _sortnumber = value; }
            get { return _sortnumber; }
        }
        /// <summary>
        /// 字段绑定ID
        /// </summary>
        public string FieldID
        {
            set { _fieldid = value; }
            get { return _fieldid; }
        }
        /// <summary>
        /// 是否涉及保证金[环节是否有关联保证金确认]
        /// </summary>
        public int? HaveBond
        {
            set { _havebond = value; }
            get { return _havebond; }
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
