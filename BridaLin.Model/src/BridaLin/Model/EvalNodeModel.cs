/*
 * Describes one stage of a bid section's evaluation flow: its name, state, linked step, whether it
 * is an evaluation step, a play flag, a user-defined step link, a mode type and an order number.
 * Most members are nullable and sit over private fields with pass-through setters. ReviewType and
 * CommitteeType are auto-properties, and CommitteeType, being a plain int, reads 0 until set.
 * Stages are ordered only by the stored SortNum, so equal or null values leave the final order to
 * whatever code sorts them.
 */
using System;

namespace BridaLin.Model
{
    public class EvalNodeModel
    {
        #region Model
        private string _id;
        private string _bidsectionid;
        private string _nodename;
        /// <summary>
        /// EvalState is a nullable int whose codes are not defined in this class. Null means no
        /// state has been stored.
        /// </summary>
        private int? _evalstate;
        private string _evalstepid;
        private int? _steptype;
        /// <summary>
        /// The property over this field is IsEvalStep, even though its summary reads isEval, so
        /// mapping by member name has to use IsEvalStep.
        /// </summary>
        private int? _iseval;
        /// <summary>
        /// IsPlay is held as text rather than as a number or bool, so comparisons must match the
        /// stored string exactly.
        /// </summary>
        private string _isplay;
        private string _userdefinedevalstepid;
        private int? _noevalmodetype;
        private int? _sortnum;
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
        /// NodeName
        /// </summary>
        public string NodeName
        {
            set { _nodename = value; }
            get { return _nodename; }
        }
        /// <summary>
        /// EvalState
        /// </summary>
        public int? EvalState
        {
            set { _evalstate = value; }
            get { return _evalstate; }
        }
        /// <summary>
        /// EvalStepID
        /// </summary>
        public string EvalStepID
        {
            set { _evalstepid = value; }
            get { return _evalstepid; }
        }
        /// <summary>
        /// StepType
        /// </summary>
        public int? StepType
        {
            set { _steptype = value; }
            get { return _steptype; }
        }
        /// <summary>
        /// isEval
        /// </summary>
        public int? IsEvalStep
        {
            set { _iseval = value; }
            get { return _iseval; }
        }
        /// <summary>
        /// IsPlay
        /// </summary>
        public string IsPlay
        {
            set { _isplay = value; }
            get { return _isplay; }
        }
        /// <summary>
        /// UserDefinedEvalStepID
        /// </summary>
        public string UserDefinedEvalStepID
        {
            set { _userdefinedevalstepid = value; }
            get { return _userdefinedevalstepid; }
        }
        /// <summary>
        /// NoEvalModeType
        /// </summary>
        public int? NoEvalModeType
        {
            set { _noevalmodetype = value; }
            get { return _noevalmodetype; }
        }
        /// <summary>
        /// SortNum
        /// </summary>
        public int? SortNum
        {
            set { _sortnum = value; }
            get { return _sortnum; }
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
        /// <summary>
        /// ReviewType is a nullable auto-property with no backing field declared here, so null
        /// marks a review type that has not been set.
        /// </summary>
        public int? ReviewType { get; set; }
        /// <summary>
        /// 1.1.0 Add
        /// 标段类型
        /// </summary>
        public int CommitteeType
        {
            set;
            get;
        }
        #endregion Model

    }
}
