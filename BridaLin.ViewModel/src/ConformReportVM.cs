/*
 * Holds plain records for price figures per stage, negotiation rows to be saved, and contract
 * filing reports with attached file bytes and the sections they cover. None of these classes has
 * behaviour; callers fill and read them.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Pairs a stage name with an optional amount; a null Ammount means no figure, which is
    /// distinct from 0.
    /// </summary>
    public class BidderOfferPrice
    {
        public string StepName { get; set; }
        public decimal? Ammount { get; set; }
    }

    /// <summary>
    /// One bidder's negotiation row for one stage; SortNumber is text here, while BidderRecordVM
    /// keeps its SortNumber as int?.
    /// </summary>
    public class NagotiationForSave
    {
        public string BidderName{get;set;}//投标人
        public string BidderID { get; set; }
        public string SortNumber { get; set; }//序号
        public string StepName { get; set; }//阶段名称
        /// <summary>
        /// Fields is a public field, not a property, and is created empty with each instance, so
        /// callers can add values without a null check.
        /// </summary>
        public List<NagotiationFieldValue> Fields = new List<NagotiationFieldValue>();
    }

    public class NagotiationFieldValue
    {
        public string FieldName { get; set; }//字段名称
        public int FieldType { get; set; }
        public string FieldValue { get; set; }
    }

    /// <summary>
    /// FileContent holds the whole attachment in memory; the list members below have no initializer
    /// and stay null until assigned.
    /// </summary>
    public class ConformReportVM
    {
        /// <summary>
        /// 合同报审ID 主键
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 合同报审类型表ID 对应不同的报审类型（合同，变更的报审，委托协议，监督协议）
        /// </summary>
        public Guid FlagID { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public Guid SectionID { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 附件内容
        /// </summary>
        public byte[] FileContent { get; set; }

        /// <summary>
        /// 添加用户
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 修改用户
        /// </summary>
        public string Updator { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 附件
        /// </summary>
        public string AttRelaID { get; set; }

        public List<Guid> BidSectionIds { get; set; }

        public List<string> BidSectionNumList { get; set; }

        /// <summary>
        /// 标段
        /// </summary>
        public string BidSectionNum { get; set; }

        /// <summary>
        /// 投标人
        /// </summary>
        public string BidderName { get; set; }

        public string ItemName { get; set; }

        /// <summary>
        /// 备案内容
        /// </summary>
        public string Remark { get; set; }
    }
}
