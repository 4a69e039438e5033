namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 圆角边框按钮
    /// </summary>
    public class RoundBorderButton : BorderButtonBase
    {
    }
}
