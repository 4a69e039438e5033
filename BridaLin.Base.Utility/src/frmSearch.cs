using System;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 文件查找窗体（非模态）：输入文字后点击“查找”或回车，由 SearchTextEvt 交给阅读控件查找
    /// </summary>
    public class frmSearch : frmOut
    {
        /// <summary>
        /// 查找文字
        /// </summary>
        public event Action<string> SearchTextEvt;

        private readonly TextBox txtSearch = new TextBox();
        private readonly Button btnSearch = new Button();

        public frmSearch()
        {
            SetTitle("查找");
            ClientSize = new System.Drawing.Size(360, 100);
            ShowInTaskbar = false;
            TopMost = true;

            txtSearch.Location = new System.Drawing.Point(16, 52);
            txtSearch.Size = new System.Drawing.Size(240, 23);
            txtSearch.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    DoSearch();
                }
            };

            btnSearch.Text = "查找";
            btnSearch.Location = new System.Drawing.Point(266, 50);
            btnSearch.Size = new System.Drawing.Size(76, 27);
            btnSearch.Click += (s, e) => DoSearch();

            Controls.Add(txtSearch);
            Controls.Add(btnSearch);
        }

        /// <summary>
        /// 文字为空时不查找
        /// </summary>
        private void DoSearch()
        {
            string text = txtSearch.Text.Trim();
            if (text.Length > 0 && SearchTextEvt != null)
            {
                SearchTextEvt(text);
            }
        }
    }
}
