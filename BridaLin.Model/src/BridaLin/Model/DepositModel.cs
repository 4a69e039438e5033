namespace BridaLin.Model
{
    /// <summary>
    /// 保证金缴纳情况信息 数据实体类
    /// </summary>
    public class DepositModel
    {
        /// <summary>
        /// 保证金缴纳ID
        /// </summary>
        public string DepositID { get; set; }
        /// <summary>
        /// 标段id
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 缴纳方
        /// </summary>
        public string BidderName { get; set; }
        /// <summary>
        /// 缴纳账户
        /// </summary>
        public string PayAccount { get; set; }
        /// <summary>
        /// 缴纳日期
        /// </summary>
        public string PayDate { get; set; }
        /// <summary>
        /// 缴纳金额(万元)
        /// </summary>
        public string Money { get; set; }
        /// <summary>
        /// 保证金是否基本账户缴纳(是 | 否)
        /// </summary>
        public string IsBasic { get; set; }
        /// <summary>
        /// 保证金缴纳序号
        /// </summary>
        public string SortNumber { get; set; }
        /// <summary>
        /// 收款账户
        /// </summary>
        public string DepositAccount { get; set; }
        /// <summary>
        /// 是否退还状态
        /// </summary>
        public int IsRefund { get; set; }
    }
}
