namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// 系统常量
    /// </summary>
    public class ConstVal
    {
    }
}
