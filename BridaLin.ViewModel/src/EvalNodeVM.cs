using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// EvalNodeVM
    /// </summary>
    public class EvalNodeVM : BaseVM
    {
        public string ID { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string NodeName { get; set; }

        /// <summary>
        /// 评标状态,0未开始，1进行中，2已完成
        /// </summary>
        public Nullable<int> EvalState { get; set; }

        /// <summary>
        /// 评审流程id(不能为空)
        /// </summary>
        public string EvalStepID { get; set; }

        /// <summary>
        /// 1符合性评审，2技术标，3商务标，4报价标，5自定义评标
        /// </summary>
        public Nullable<int> StepType { get; set; }

        /// <summary>
        /// 0不计入阶段下一步，1计入阶段下一步
        /// </summary>
        public Nullable<int> IsEvalStep { get; set; }

        /// <summary>
        /// 自定义id,没有内容设置为空
        /// </summary>
        public string UserDefinedEvalStepID { get; set; }

        /// <summary>
        /// 0集中，1自动，2指定人
        /// </summary>
        public Nullable<int> NoEvalModeType { get; set; }

        /// <summary>
        /// 播放音频只能为:0和1
        /// </summary>
        public string IsPlay { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public Nullable<int> SortNum { get; set; }

        /// <summary>
        /// 评审类型,0未开始，1进行中，2已完成
        /// </summary>
        public Nullable<int> ReviewType { get; set; }


        public string Creator { get; set; }

        public Nullable<System.DateTime> CreateTime { get; set; }

        public string Updator { get; set; }

        public Nullable<System.DateTime> UpdateTime { get; set; }

        /// <summary>
        /// Navigation object; may be null when only the ID fields were loaded.
        /// </summary>
        public BidSectionVM CurrentBidSection { get; set; }

        /// <summary>
        ///  0表示招标人， 1表示 代理机构。
        /// </summary>
        public int CommitteeType { get; set; }

        /// <summary>
        /// 是否允许被列入到成员的上一次评审结果为时。
        /// 
        /// 0,不允许，1允许
        /// </summary>
        public Nullable<int> AllowIncluded { get; set; }

        /// <summary>
        /// 0表示集中评审，1表示分散评审
        /// </summary>
        public Nullable<int> MethodType { get; set; }
    }
}
