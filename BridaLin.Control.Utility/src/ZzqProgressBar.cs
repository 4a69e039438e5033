using System.ComponentModel;

namespace BridaLin.Control.Utility
{
    /// <summary>
    /// 下载窗体用的带百分比文字的进度条
    /// </summary>
    public class ZzqProgressBar : ZenvabexProgressBar
    {
        /// <summary>
        /// 构造，并加入窗体的组件容器
        /// </summary>
        public ZzqProgressBar(IContainer container)
            : base(container)
        {
        }
    }
}
