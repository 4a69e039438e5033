using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 单元格编辑器：值为一行的 EvalItemBindPages，由内放的 EvalItemBindPagesControl 编辑；
    /// 页码改动后以新的 EvalItemBindPages 作 EditValue，引发 CustomRepositoryItem 的 EditValueChanged
    /// </summary>
    public class CustomControl : BaseEdit
    {
        private readonly EvalItemBindPagesControl inner;

        /// <summary>
        /// 值是否来自内放控件的改动（只有这时才引发 EditValueChanged，表格放进初值时不引发）
        /// </summary>
        private bool changingFromInner;

        public CustomControl(CustomRepositoryItem item)
        {
            inner = (EvalItemBindPagesControl)Activator.CreateInstance(item.ControlType ?? typeof(EvalItemBindPagesControl));
            inner.Dock = DockStyle.Fill;
            inner.PageListChanged += Inner_PageListChanged;
            inner.PageClick += page => item.RaiseBindPageNumChanged(page);
            inner.CurrentPageFunc = item.GetCurrentPage;
            Controls.Add(inner);
        }

        protected override void OnEditValueChanged()
        {
            if (changingFromInner)
            {
                base.OnEditValueChanged();
            }
        }

        protected override void ShowValue(object value)
        {
            inner.Bind(value as EvalItemBindPages);
        }

        /// <summary>
        /// 页码列表改了：复制一份带新列表的值写回
        /// </summary>
        private void Inner_PageListChanged(List<BindPagePointVM> pageList)
        {
            EvalItemBindPages old = EditValue as EvalItemBindPages;
            if (old == null)
            {
                return;
            }
            EvalItemBindPages value = new EvalItemBindPages(pageList)
            {
                ID = old.ID,
                StepID = old.StepID,
                ItemName = old.ItemName,
                ItemID = old.ItemID,
                IsBind = pageList.Count > 0 ? 1 : 0,
                IsShow = old.IsShow,
                SortNumber = old.SortNumber,
                PageCount = old.PageCount
            };
            changingFromInner = true;
            try
            {
                SetValueFromInner(value);
            }
            finally
            {
                changingFromInner = false;
            }
            // SetValueFromInner 不回显，这里按新值重画页码列表
            inner.Bind(value);
        }
    }
}
