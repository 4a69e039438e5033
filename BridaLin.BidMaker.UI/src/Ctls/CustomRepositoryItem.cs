using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 承载自定义控件的单元格编辑器设置：单元格编辑时生成 CustomControl，内放 ControlType 指定的控件
    /// </summary>
    public class CustomRepositoryItem : RepositoryItem
    {
        /// <summary>
        /// 单元格内承载的控件类型（EvalItemBindPagesControl）
        /// </summary>
        public Type ControlType { get; set; }

        /// <summary>
        /// 点了某个已绑定的页码区间（sender 为该 BindPagePointVM）
        /// </summary>
        public event EventHandler BindPageNumChanged;

        /// <summary>
        /// 取阅读器当前页（从 1 起）
        /// </summary>
        public event Func<int> IndexNumEventChanged;

        /// <summary>
        /// 单元格文字：已绑定的页码区间，如“第3-5页，第8页”
        /// </summary>
        public override string GetDisplayText(object value)
        {
            EvalItemBindPages pages = value as EvalItemBindPages;
            if (pages == null)
            {
                return base.GetDisplayText(value);
            }
            if (pages.PageList == null)
            {
                return string.Empty;
            }
            return string.Join("，", pages.PageList.Select(p => p.PageFrom == p.PageTo
                ? string.Format("第{0}页", p.PageFrom)
                : string.Format("第{0}-{1}页", p.PageFrom, p.PageTo)));
        }

        protected override BaseEdit CreateEditorCore()
        {
            return new CustomControl(this);
        }

        /// <summary>
        /// 引发 BindPageNumChanged
        /// </summary>
        internal void RaiseBindPageNumChanged(BindPagePointVM page)
        {
            if (BindPageNumChanged != null)
            {
                BindPageNumChanged(page, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 经 IndexNumEventChanged 取阅读器当前页，无人应答时为 0
        /// </summary>
        internal int GetCurrentPage()
        {
            return IndexNumEventChanged == null ? 0 : IndexNumEventChanged();
        }
    }
}
