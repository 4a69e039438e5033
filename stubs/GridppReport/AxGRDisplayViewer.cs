// 代用品：Axgregn6Lib.AxGRDisplayViewer（Grid++Report 6 显示控件的 AxHost 包装）。Mono 下 AxHost 建不了窗口，
// 故基于 UserControl，持有一个报表对象（gregn6Lib.GridppReport）；报表的渲染显示不重建。
using System.ComponentModel;
using System.Windows.Forms;
using gregn6Lib;

namespace Axgregn6Lib
{
    /// <summary>
    /// 报表显示控件
    /// </summary>
    public class AxGRDisplayViewer : UserControl, ISupportInitialize
    {
        public AxGRDisplayViewer()
        {
            Report = new GridppReportClass();
        }

        /// <summary>
        /// 设计器保存的 OCX 状态（不使用）
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// 显示的报表
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridppReport Report { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
