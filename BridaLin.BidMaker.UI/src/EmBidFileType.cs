namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 导入的投标文件类型（其整数值记入 BidFileList.xml 的 FileType）
    /// </summary>
    public enum EmBidFileType
    {
        /// <summary>
        /// 投标文件
        /// </summary>
        BidFile = 1,
        /// <summary>
        /// 报价文件
        /// </summary>
        PriceFile = 2,
        /// <summary>
        /// 分项报价表
        /// </summary>
        ItemizedQuoteBidFile = 3,
        /// <summary>
        /// 投标文件（技术标）
        /// </summary>
        TechBidFile = 4,
        /// <summary>
        /// 投标文件（商务标）
        /// </summary>
        BusBidFile = 5
    }
}
