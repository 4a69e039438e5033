// 替身（stand-in）：代替 UserCtrl 控件库的 UserCtrl.SplitContainerEx（NuGet 未提供）。
// 代码用到的成员（SplitterDistance、SplitterWidth、Panel1MinSize、Panel2MinSize ...）都由 WinForms SplitContainer 提供。
using System.Windows.Forms;

namespace UserCtrl
{
    /// <summary>
    /// 扩展的分隔容器
    /// </summary>
    public class SplitContainerEx : SplitContainer
    {
    }
}
