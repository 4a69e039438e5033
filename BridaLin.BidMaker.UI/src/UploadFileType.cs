namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 签章后上传的开标记录类型（记入签章记录的 SignatureResult）
    /// </summary>
    public enum UploadFileType
    {
        /// <summary>
        /// 已签章的开标记录表
        /// </summary>
        SignedBidOpeningLists = 1,
        /// <summary>
        /// 已签章的一阶段（技术标）开标记录表
        /// </summary>
        SignedTechBidOpeningLists = 2,
        /// <summary>
        /// 已签章的二阶段（商务标）开标记录表
        /// </summary>
        SignedCommercialBidOpeningSheets = 3
    }
}
