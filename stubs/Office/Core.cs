// 代用品：Microsoft.Office.Core.IAccessible（office.dll 的 MSAA 接口）。Linux 上没有 Oleacc.dll，
// 调用方的 P/Invoke 找不到库时抛异常（已捕获），这里只声明代码用到的成员。
namespace Microsoft.Office.Core
{
    /// <summary>
    /// 可访问对象（MSAA）
    /// </summary>
    public interface IAccessible
    {
        int accChildCount { get; }

        string get_accName(object varChild);

        object get_accRole(object varChild);

        void accDoDefaultAction(object varChild);
    }
}
