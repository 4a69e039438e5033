/*
 * Records one deposit payment for a bid section: who paid, from and to which accounts, when, how
 * much, and whether it was refunded. Dates and amounts stay strings, so nothing is parsed or
 * checked here. ToolDepositDto returns these rows in its PayList.
 */
using System;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// BidderName maps to the CompanyName element, and IsRefund is an int that stays 0 when its
    /// element is absent.
    /// </summary>
    [Serializable]
    public class ToolDepositListDto
    { 
        /// <summary>
        /// 投标人
        /// </summary>
        [XmlElement(ElementName = "CompanyName")]
        public string BidderName { get; set; }

        /// <summary>
        /// 付款方账户
        /// </summary>
        [XmlElement(ElementName = "PayAccount")]
        public string PayAccount { get; set; }

        /// <summary>
        /// 付款时间
        /// </summary>
        [XmlElement(ElementName = "PayDate")]
        public string PayDate { get; set; }
        /// <summary>
        /// 付款金额
        /// </summary>
        [XmlElement(ElementName = "Money")]
        public string Money { get; set; }

        /// <summary>
        /// 收款方账户
        /// </summary>
        [XmlElement(ElementName = "BasicAccount")]
        public string BasicAccount { get; set; }

        /// <summary>
        /// 保证金账户
        /// </summary>
        [XmlElement(ElementName = "DepositAccount")]
        public string DepositAccount { get; set; }
         /// <summary>
         /// 标段ID  BidSectionId
         /// </summary>
        [XmlElement(ElementName = "BidSectionId")]
        public string BidSectionId { get; set; }

        /// <summary>
        /// 是否返还 0/1
        /// </summary>
        [XmlElement(ElementName = "IsRefund")]
        public int IsRefund { get; set; } 
    }
}
