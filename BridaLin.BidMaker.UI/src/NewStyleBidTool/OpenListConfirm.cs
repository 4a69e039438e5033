using System;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 开标一览表确认：确定（OK）后进入下一步，取消（Cancel）留在开标一览表
    /// </summary>
    public partial class OpenListConfirm : frmOut
    {
        public OpenListConfirm()
        {
            InitializeComponent();
            SetTitle("开标一览表确认");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
