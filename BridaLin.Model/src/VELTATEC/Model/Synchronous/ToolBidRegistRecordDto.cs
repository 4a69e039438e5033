using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Sign-up record for one bidder on one lot. The payment fields are nullable so that an unpaid
    /// or unknown state stays distinct from a zero amount.
    /// </summary>
    [Serializable]
    public class ToolBidRegistRecordDto
    { 
        /// <summary>
        /// 标段
        /// </summary>
        public Guid? BidSectionId { get; set; }

        /// <summary>
        /// 投标人
        /// </summary>
        public Guid? BidCompanyId { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactUser { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string MobileTelephone { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }


        /// <summary>
        /// 备用联系人
        /// </summary>
        public string SpareContractUser { get; set; }

        /// <summary>
        /// 备用联系人电话
        /// </summary>
        public string SpareContractUserPhone { get; set; }
        /// <summary>
        /// This attribute applies only to Payment. The lines beneath it begin with "//" rather than
        /// "///", so they are plain comments and not XML docs.
        /// </summary>
        [XmlElement(ElementName = "Payment")]
        // <summary>
        /// 应收金额
        /// </summary>
        public decimal? Payment { get; set; }
        // <summary>
        /// 支付方式
        /// </summary>
        public int? PaymentType { get; set; }
        // <summary>
        /// 缴费状态
        /// </summary>
        public int? PaymentStatus { get; set; }
        // <summary>
        /// 缴费时间
        /// </summary>
        public DateTime? PaymentDate { get; set; }
    }
}
