using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class BaseUI : Form
    {
    }
}
