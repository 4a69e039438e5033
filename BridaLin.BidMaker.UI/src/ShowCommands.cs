namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// ShellExecute 的窗口显示方式
    /// </summary>
    public enum ShowCommands : int
    {
        /// <summary>
        /// 隐藏
        /// </summary>
        SW_HIDE = 0,
        /// <summary>
        /// 正常显示
        /// </summary>
        SW_SHOWNORMAL = 1
    }
}
