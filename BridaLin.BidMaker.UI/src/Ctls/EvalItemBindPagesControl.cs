using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 一个评分项的页码区间编辑：列出已绑定的区间（点区间跳页，点 × 删除），
    /// 输入起止页（可取阅读器当前页）后添加
    /// </summary>
    public partial class EvalItemBindPagesControl : UserControl
    {
        /// <summary>
        /// 页码列表改了（新列表）
        /// </summary>
        public event Action<List<BindPagePointVM>> PageListChanged;

        /// <summary>
        /// 点了一个已绑定的区间
        /// </summary>
        public event Action<BindPagePointVM> PageClick;

        /// <summary>
        /// 取阅读器当前页（从 1 起）
        /// </summary>
        public Func<int> CurrentPageFunc { get; set; }

        private EvalItemBindPages bindPages;

        public EvalItemBindPagesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示一行的绑定页码；非末级评分项只显示不添加
        /// </summary>
        public void Bind(EvalItemBindPages pages)
        {
            bindPages = pages;
            flpPages.Controls.Clear();
            if (pages == null)
            {
                return;
            }
            int max = pages.PageCount > 0 ? pages.PageCount : int.MaxValue;
            numFrom.Maximum = max;
            numTo.Maximum = max;
            pnlAdd.Visible = pages.IsShow;
            foreach (BindPagePointVM page in CurrentList())
            {
                BindPagePointVM current = page;
                LinkLabel link = new LinkLabel();
                link.AutoSize = true;
                link.Text = current.PageFrom == current.PageTo
                    ? string.Format("第{0}页", current.PageFrom)
                    : string.Format("第{0}-{1}页", current.PageFrom, current.PageTo);
                link.Margin = new Padding(2, 4, 0, 0);
                link.LinkClicked += (s, e) =>
                {
                    if (PageClick != null)
                    {
                        PageClick(current);
                    }
                };
                Label del = new Label();
                del.AutoSize = true;
                del.Text = "×";
                del.ForeColor = Color.Red;
                del.Cursor = Cursors.Hand;
                del.Margin = new Padding(0, 4, 6, 0);
                del.Click += (s, e) => RaiseChanged(CurrentList().Where(p => p != current).ToList());
                flpPages.Controls.Add(link);
                flpPages.Controls.Add(del);
            }
        }

        private List<BindPagePointVM> CurrentList()
        {
            return bindPages == null || bindPages.PageList == null ? new List<BindPagePointVM>() : bindPages.PageList.ToList();
        }

        private void RaiseChanged(List<BindPagePointVM> list)
        {
            if (PageListChanged != null)
            {
                PageListChanged(list);
            }
        }

        /// <summary>
        /// 起止页都取阅读器当前页
        /// </summary>
        private void btnCurrent_Click(object sender, EventArgs e)
        {
            if (CurrentPageFunc == null)
            {
                return;
            }
            int page = CurrentPageFunc();
            if (page < numFrom.Minimum || page > numFrom.Maximum)
            {
                return;
            }
            if (page < numFrom.Value)
            {
                numFrom.Value = page;
            }
            numTo.Value = page;
            if (numFrom.Value > numTo.Value)
            {
                numFrom.Value = page;
            }
        }

        /// <summary>
        /// 添加一个区间
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (bindPages == null)
            {
                return;
            }
            int from = (int)numFrom.Value;
            int to = (int)numTo.Value;
            if (from > to)
            {
                MessageBoxWin.ShowTip("起始页不能大于截止页!", ConfirmButtonType.OK, this.FindForm());
                return;
            }
            List<BindPagePointVM> list = CurrentList();
            list.Add(new BindPagePointVM { PageID = Guid.NewGuid(), ItemID = bindPages.ItemID, PageFrom = from, PageTo = to });
            RaiseChanged(list);
        }
    }
}
