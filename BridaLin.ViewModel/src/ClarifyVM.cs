using System;
using BridaLin.ViewModel;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Clarification request and its reply data; InqueryType 1 means a price query, which fills
    /// OfferSort, OfferUnit and ReplyItem.
    /// </summary>
    public class ClarifyVM : BaseVM {

        public ClarifyVM()
        {
        }

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 专家名称
        /// </summary>
        public string ExperterName { get; set; }

        /// <summary>
        /// 投标单位
        /// </summary>
        public string BidderName { get; set; }

        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }

        /// <summary>
        /// 评审阶段
        /// </summary>
        public string StepName { get; set; }

        /// <summary>
        /// 评分项
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public byte[] Content { get; set; }


        /// <summary>
        /// 创建人
        /// </summary>
        public string Creater { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public Nullable<Int64> SortNum { get; set; }
        /// <summary>
        /// 询标内容
        /// </summary>
        public String InquiryContent { get; set; }
        /// <summary>
        /// 询标回复时间
        /// </summary>
        public Nullable<DateTime> ReplyDate { get; set; }

        /// <summary>
        /// 回复状态
        /// </summary>
        public String ReplyStatus { get; set; }

        /// <summary>
        /// 回复截至时间
        /// </summary>
        public Nullable<DateTime> ReplyEndTime { get; set; }

        /// <summary>
        /// 询标类型，1报价，2非报价
        /// </summary>
        public Int32 InqueryType { get; set; }

        /// <summary>
        /// 报价排序
        /// </summary>
        public int OfferSort { get; set; }

        /// <summary>
        /// 计量单位
        /// </summary>
        public string OfferUnit { get; set; }


        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectNumber { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        public string BidSectionNum { get; set; }

        /// <summary>
        /// 是否是最后的回复时间
        /// </summary>
        public int? isToday { get; set; }

        /// <summary>
        /// 回复附件绑定的名称
        /// </summary>
        public string AttFileName { get; set; }

        /// <summary>
        /// 回复附件绑定的ID
        /// </summary>
        public string AttRelaID { get; set; }

        /// <summary>
        /// 回复时间
        /// </summary>
        public Nullable<DateTime> CreateReplyTime { get; set; }

        /// <summary>
        /// 回复附件的内容
        /// </summary>
        public byte[] FileContent { get; set; }

        /// <summary>
        /// 标段绑定的ID
        /// </summary>
        public String TendProjectid { get; set; }

        /// <summary>
        /// 附件路径
        /// </summary>
        public string AttPath { get; set; }

        /// <summary>
        /// 附件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 当前回复为报价时候的专家回复，保存询标附件
        /// </summary>
        public ClarifyAttachVM ReplyItem { get; set; }
        public string QuoteAttRelaId { get; set; }

        public string QuoteAttRelaName { get; set; }

    }
}
