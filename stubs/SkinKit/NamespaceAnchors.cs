// 替身（stand-in）：代替 CSkin 界面库的 CSharp.SkinMessage、CSharp.OldUI.FastSelectionBox 以及 CCWin（NuGet 未提供）。
// 代码只 using 这些命名空间而不用其中任何类型；各放一个空类型，使命名空间存在于本程序集中。
namespace CSharp.SkinMessage
{
    /// <summary>
    /// 命名空间占位
    /// </summary>
    public static class NamespaceAnchor
    {
    }
}

namespace CSharp.OldUI.FastSelectionBox
{
    /// <summary>
    /// 命名空间占位
    /// </summary>
    public static class NamespaceAnchor
    {
    }
}

namespace CCWin
{
    /// <summary>
    /// 命名空间占位
    /// </summary>
    public static class NamespaceAnchor
    {
    }
}
