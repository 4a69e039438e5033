namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 下一步按钮的样式
    /// </summary>
    public enum EmButtonType
    {
        /// <summary>
        /// 下一步按钮
        /// </summary>
        GoNextButton,
        /// <summary>
        /// 圆角边框按钮
        /// </summary>
        RoundBorderButton
    }
}
