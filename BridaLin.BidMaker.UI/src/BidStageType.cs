namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 投标文件分段（技术标、商务标、不分段）
    /// </summary>
    public enum BidStageType
    {
        /// <summary>
        /// 整个投标文件
        /// </summary>
        All,
        /// <summary>
        /// 技术标
        /// </summary>
        TechBid,
        /// <summary>
        /// 商务标
        /// </summary>
        BusBid,
        /// <summary>
        /// 基础（不分段）投标文件
        /// </summary>
        BasicBid,
        /// <summary>
        /// 技术标段落（开标一览表）
        /// </summary>
        TechnologySection,
        /// <summary>
        /// 商务标段落（开标一览表）
        /// </summary>
        BusinessSection,
        /// <summary>
        /// 一阶段（不分段）
        /// </summary>
        OneStageSection
    }
}
