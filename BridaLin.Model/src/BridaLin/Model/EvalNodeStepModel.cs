/*
 * Links one evaluation step into an evaluation process. It records whether the step is open and
 * whether it is evaluated, plus another step ID, two image paths, a review code and an order
 * number, with audit fields. Explicit properties write through to private fields. ExpertList,
 * NodeName, StepType and ReviewModeType are auto-properties with no fields declared here, and they
 * are independent of the step IDs. No setter changes any other member.
 */
using System;

namespace BridaLin.Model
{
    public class EvalNodeStepModel
    {
        #region Model
        private string _id;
        private string _evalprocessid;
        /// <summary>
        /// IsOpen is a nullable bool with three states: true, false and null for not recorded. A
        /// test such as IsOpen == true therefore treats null the same as closed.
        /// </summary>
        private bool? _isopen;
        private string _evalstepid;
        /// <summary>
        /// IsEvalStep here is a nullable sbyte, while EvalNodeModel.IsEvalStep is an int?. Copying
        /// from that model into this one needs an explicit cast, and the value must fit in -128 to
        /// 127.
        /// </summary>
        private sbyte? _iseval;
        private string _noevalstepid;
        /// <summary>
        /// PreImagePath and OldImagePath are separate strings, and assigning one leaves the other
        /// as it was.
        /// </summary>
        private string _preimagepath;
        /// <summary>
        /// The _review field is exposed as ReviewEnum, a nullable int rather than an enum type, so
        /// any int value is accepted.
        /// </summary>
        private int? _review;
        private string _oldimagepath;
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
        /// EvalProcessID
        /// </summary>
        public string EvalProcessID
        {
            set { _evalprocessid = value; }
            get { return _evalprocessid; }
        }
        /// <summary>
        /// IsOpen
        /// </summary>
        public bool? IsOpen
        {
            set { _isopen = value; }
            get { return _isopen; }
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
        /// isEval
        /// </summary>
        public sbyte? IsEvalStep
        {
            set { _iseval = value; }
            get { return _iseval; }
        }
        /// <summary>
        /// NoEvalStepID
        /// </summary>
        public string NoEvalStepID
        {
            set { _noevalstepid = value; }
            get { return _noevalstepid; }
        }
        /// <summary>
        /// PreImagePath
        /// </summary>
        public string PreImagePath
        {
            set { _preimagepath = value; }
            get { return _preimagepath; }
        }
        /// <summary>
        /// Review
        /// </summary>
        public int? ReviewEnum
        {
            set { _review = value; }
            get { return _review; }
        }
        /// <summary>
        /// OldImagePath
        /// </summary>
        public string OldImagePath
        {
            set { _oldimagepath = value; }
            get { return _oldimagepath; }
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
        /// 专家列表
        /// </summary>
        public string ExpertList { get; set; }
        /// <summary>
        /// NodeName and StepType have no backing fields, and their values are not derived from
        /// EvalStepID or any other member.
        /// </summary>
        public string NodeName { get; set; }
        public int? StepType { get; set; }
        /// <summary>
        /// 阶段评审模式
        /// </summary>
        public int? ReviewModeType { get; set; } 
        #endregion Model

    }
}
