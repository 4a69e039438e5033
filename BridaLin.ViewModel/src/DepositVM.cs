namespace BridaLin.ViewModel
{
    /// <summary>
    /// Deposit paid by a bidder for one section; the bidder is held by name, not ID.
    /// </summary>
    public class DepositVM : BaseVM
    {
        public string DepositID { get; set; }

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        public string BidderName { get; set; }

        /// <summary>
        /// All payment values are strings, so dates and amounts need parsing before use.
        /// </summary>
        public string PayAccount { get; set; }

        /// <summary>
        /// 缴纳日期
        /// </summary>
        public string PayDate { get; set; }

        /// <summary>
        /// 缴纳金额
        /// </summary>
        public string Money { get; set; }

        /// <summary>
        ///是否基本户 0不是 1是
        /// </summary>
        public string IsBasic { get; set; }

    }
}
