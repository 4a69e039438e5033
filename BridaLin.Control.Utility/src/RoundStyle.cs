namespace BridaLin.Control.Utility
{
    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>
        /// 无圆角
        /// </summary>
        None = 0,
        /// <summary>
        /// 四个角都是圆角
        /// </summary>
        All = 1,
        /// <summary>
        /// 上边两个角是圆角
        /// </summary>
        Top = 2
    }
}
