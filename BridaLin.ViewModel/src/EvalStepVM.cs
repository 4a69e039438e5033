using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace BridaLin.ViewModel
{
    /// <summary>
    /// Serializable, since EvalMethodVM.Clone copies every step with all its lists.
    /// </summary>
    [Serializable]
    public class EvalStepVM : BaseVM
    {
        public string StepID { get; set; }

        public string EvalMethodID { get; set; }

        public string StepName { get; set; }

        public int? StepType { get; set; }

        public int? MeetType { get; set; }

        public int? MeetSumType { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int? SortNumber { get; set; }

        /// <summary>
        /// 占分项ID
        /// </summary>
        public string FieldID { get; set; }

        public int? HaveBond { get; set; }

        public string Remark { get; set; }

        public string Creator { get; set; }

        public DateTime? CreateTime { get; set; }

        public string Updator { get; set; }

        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// Lower-case name; binders and serializers use it as written.
        /// </summary>
        public string evalNodeStepId { get; set; }

        /// <summary>
        /// 统计规则
        /// </summary>
        public int StatisticsType { get; set; }

        /// <summary>
        /// 评分设置
        /// </summary>
        public List<EvalConformItemVM> ConformItemList = new List<EvalConformItemVM>();

        /// <summary>
        /// 技术配置规则
        /// </summary>
        public List<TechnologyItemVM> TechnologyItemList = new List<TechnologyItemVM>();

        /// <summary>
        /// 排序规则
        /// </summary>
        public List<SortFieldInfo> SortFieldList = new List<SortFieldInfo>();

        /// <summary>
        /// May be null; it is not created with the step.
        /// </summary>
        public EvalPriceConfigVM EvalPriceConfig { get; set; }

        /// <summary>
        /// 总分
        /// </summary>
        public decimal? SumScore { get; set; }
        /// <summary>
        /// 分数
        /// </summary>
        public decimal? Score { get; set; }

        /// <summary>
        /// 加权分
        /// </summary>
        public decimal? Weight { get; set; }

        /// <summary>
        /// 分数加算规则
        /// </summary>
        public string ScoreWeightType { get; set; }

        /// <summary>
        /// 评标办法类型
        /// </summary>
        public string StepTypeChinese { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 不可填写的字段提示
        /// </summary>
        public string UnableStr { get; set; }

        /// <summary>
        /// 评分方法类型
        /// </summary>
        public int? EvalMethodType { get; set; }

        /// <summary>
        /// 投标人自身输入分值
        /// </summary>
        public int? AllowInputScore { get; set; }

        /// <summary>
        /// 是否允许优惠备注 1 允许 0 不允许
        /// </summary>
        public int? AllowIncluded { get; set; }

        /// <summary>
        /// KR系数配置
        /// </summary>
        public string KRValueConfig { get; set; }
        /// <summary>
        /// 书签ID
        /// </summary>
        public string BookMarkID { get; set; }

  



        /// <summary>
        /// 是否允许评委会谈判
        /// </summary>
        public int? IsNegotiation { get; set; }

        /// <summary>
        /// 如果当前步骤IsNegotiation不为null，则使用此值并行别的步骤 
        /// </summary>
        public string OldStepID { get; set; }

        /// <summary>
        /// 0评审委员会存储步骤id 1专家存储ID
        /// </summary>
        public int CommitteeType { get; set; }

        /// <summary>
        ///是否隐藏条款
        /// </summary>
        public bool IsHiddenStep { get; set; }

        /// <summary>
        /// 文件可阅读名称
        /// </summary>
        public string FileCanReadName { get; set; }

        /// <summary>
        /// 文件可阅读阶段号
        /// </summary>
        public int? FileCanReadStageNum { get; set; }

        /// <summary>
        /// 是否可接受多份报价0,1
        /// </summary>
        public int? IsOnlineMultipleOffer { get; set; }

        /// <summary>
        /// 最大个数排名数
        /// </summary>
        public int MaxRank { get; set; }

        /// <summary>
        /// 是否评审商务部分，平台用来标记
        /// </summary>
        public int IsEvalBusiness { get; set; }

        /// <summary>
        /// 表示该步骤是几阶段的，初审x，详审y，pm中保留一个字段用于存此数据
        /// </summary>
        public int? Stage { get; set; }
    }

}
