namespace BridaLin.Control.Utility
{
    /// <summary>
    /// 控件的鼠标状态
    /// </summary>
    public enum ControlState
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal,
        /// <summary>
        /// 鼠标悬浮
        /// </summary>
        Hover,
        /// <summary>
        /// 鼠标按下
        /// </summary>
        Pressed
    }
}
