using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 开标项录入：一个开标项的名称、单位与填写值，填写即存入所在目录的 OpenListResult.xml；
    /// 可编辑定位的开标项另有页码框，可取阅读器当前页或跳到该页
    /// </summary>
    public partial class ucOpenList : UserControl
    {
        /// <summary>
        /// 本开标项的结果（RealFieldID 为开标项 FieldID，FieldID 为开标项名称）
        /// </summary>
        private OpenListResultVM openListResultVM;

        /// <summary>
        /// 是否只能填数字（报价项）
        /// </summary>
        private bool isNumber;

        /// <summary>
        /// 开标项所在目录（OpenList.xml、OpenListResult.xml 所在）
        /// </summary>
        public string openListDir { get; set; }

        /// <summary>
        /// 当前投标文件总页数（页码框的上限）
        /// </summary>
        public int MaxIndex
        {
            get { return (int)numPage.Maximum; }
            set { numPage.Maximum = Math.Max(1, value); }
        }

        /// <summary>
        /// 跳到投标文件第几页（从 1 起）
        /// </summary>
        public event Action<int> ToPage;

        /// <summary>
        /// 取阅读器当前页（从 0 起）
        /// </summary>
        public event Func<int> IndexFunc;

        public ucOpenList(OpenListResultVM openListResultVM, bool isNumber, string unit, bool canEdit)
        {
            InitializeComponent();
            this.openListResultVM = openListResultVM;
            this.isNumber = isNumber;
            lblName.Text = openListResultVM.FieldID;
            lblUnit.Text = unit;
            txtValue.Text = openListResultVM.Value;
            pnlPage.Visible = canEdit;
            if (!canEdit)
            {
                this.Height = pnlPage.Top;
            }
            txtValue.TextChanged += txtValue_TextChanged;
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            openListResultVM.Value = txtValue.Text.Trim();
            if (GlobalVariableEx.CurrentUser != null)
            {
                openListResultVM.BidderID = GlobalVariableEx.CurrentUser.UserId;
            }
            SaveResult(openListDir, openListResultVM);
        }

        /// <summary>
        /// 报价项只能输入数字、小数点与负号
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (isNumber && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 取阅读器当前页
        /// </summary>
        private void btnGetPage_Click(object sender, EventArgs e)
        {
            if (IndexFunc == null)
            {
                return;
            }
            int page = IndexFunc() + 1;
            numPage.Value = Math.Min(numPage.Maximum, Math.Max(numPage.Minimum, page));
        }

        /// <summary>
        /// 跳到页码框的页
        /// </summary>
        private void btnToPage_Click(object sender, EventArgs e)
        {
            if (ToPage != null)
            {
                ToPage((int)numPage.Value);
            }
        }

        /// <summary>
        /// 把一个开标项的结果写入目录下的 OpenListResult.xml（按 RealFieldID 替换原有的一条）；目录不存在时不写，返回 false
        /// </summary>
        private static bool SaveResult(string dir, OpenListResultVM vm)
        {
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
            {
                return false;
            }
            string path = Path.Combine(dir, GlobalVariableEx.XmlOpenListResult);
            List<OpenListResultVM> lstResult = new List<OpenListResultVM>();
            if (File.Exists(path))
            {
                lstResult = XMLHelp.LoadFromXml<List<OpenListResultVM>>(path) ?? new List<OpenListResultVM>();
            }
            lstResult.RemoveAll(item => item.RealFieldID == vm.RealFieldID);
            lstResult.Add(vm);
            XMLHelp.SaveToXML(path, lstResult);
            return true;
        }
    }
}
