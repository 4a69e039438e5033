namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// 标段是否使用 CA（BidSection.IsUseCA）
    /// </summary>
    public enum IsUseCA
    {
        /// <summary>
        /// 使用 CA
        /// </summary>
        Used = 1
    }
}
