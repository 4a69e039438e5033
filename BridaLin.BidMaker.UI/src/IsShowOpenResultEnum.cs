namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 标段的唱标结果公开方式（IsShowOpenResult）
    /// </summary>
    public enum IsShowOpenResultEnum
    {
        /// <summary>
        /// 大家都可见
        /// </summary>
        All = 0,
        /// <summary>
        /// 只看到自己的
        /// </summary>
        Visible = 1,
        /// <summary>
        /// 大家都不可见
        /// </summary>
        Hidden = 2
    }
}
