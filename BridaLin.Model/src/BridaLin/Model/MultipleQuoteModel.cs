using System;
using BridaLin.Model;


namespace BridaLin.Model
{
    /// <summary>
    /// 多轮报价要求
    /// </summary>
    public class MultipleQuoteModel
    {
        /// <summary>
        /// 报价Id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 报价内容
        /// </summary>
        public string QuoteContent { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 标段源ID
        /// </summary>
        public string SectionSourceID { get; set; }
        /// <summary>
        /// 是否最后一轮报价
        /// </summary>
        public int IsPrePart { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public int SortNumber { get; set; }
        /// <summary>
        /// 截止时间
        /// </summary>
        public DateTime Deadline { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// IsTwoRoundQuote is an int flag, like IsPrePart. Deadline is a non-nullable DateTime, so
        /// an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public int IsTwoRoundQuote { get; set; }

        /// <summary>
        /// UpdateTime is nullable, while CreateTime on this model is a string. Compare the two with
        /// care.
        /// </summary>
        public DateTime? UpdateTime { get; set; }
    }
}
