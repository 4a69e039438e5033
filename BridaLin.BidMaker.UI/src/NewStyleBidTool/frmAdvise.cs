/*
 * Collects a feedback text and a category from the user and posts it to the platform. It fills in
 * the project number, bid opening time, sender and CA usage from the GlobalVariableEx session
 * state. The reply is XML, and its operDesc text is shown to the user. Only a reply containing the
 * success phrase clears the text box and hides the form, which is hidden rather than closed so the
 * same instance can be shown again.
 */
using System;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class frmAdvise : Form
    {
        public frmAdvise()
        {
            InitializeComponent();
            // The three radio buttons share one container, so checking chkT here means exactly one
            // stays checked and the category chain below always assigns sType (chkQ gives "4",
            // chkT "5", chkY "1").
            chkT.Checked = true;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            BridaLin.QueryDTO.OpinionCollectDto dto = new QueryDTO.OpinionCollectDto();
            dto.Suggest = txtOpinion.Text.Trim();
            if (string.IsNullOrEmpty(dto.Suggest))
            {
                BridaLin.Base.Utility.MessageBoxWin.ShowTip("建议不能为空！", ConfirmButtonType.OKButton);
                return;
            }
            if (GlobalVariableEx.CurrentProject != null && GlobalVariableEx.CurrentProject.ProjectNumber != null)
            {
                dto.TendProjectNo = GlobalVariableEx.CurrentProject.ProjectNumber;
            }
            if (GlobalVariableEx.CurrentProject != null && GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.bidOpeningTime != null)
            {
                dto.KbDate = GlobalVariableEx.CurrentBidsection.bidOpeningTime;
            }

            dto.MethodCode = "P019";
            dto.MethodName = "意见反馈接口";
            if (chkQ.Checked)
            {
                dto.sType = "4";
            }
            else if (chkT.Checked)
            {
                dto.sType = "5";
            }
            else if (chkY.Checked)
            {
                dto.sType = "1";
            }
            dto.ByDept = GlobalVariableEx.CurrentUser.Department;
            // Falls back to UserCode when UserName is null or empty.
            dto.ByMan = string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.UserName) ? GlobalVariableEx.CurrentUser.UserCode : GlobalVariableEx.CurrentUser.UserName;
            if (GlobalVariableEx.CurrentProject != null && GlobalVariableEx.CurrentBidsection != null)
            {
                dto.IsWhole = GlobalVariableEx.CurrentBidsection.IsUseCA == 1 ? "1" : "0";
            }

            string strReturn = BridaLin.Interface.Utility.TenderSynchronousHelper.SetOpinionCollect(dto);
            if (!string.IsNullOrEmpty(strReturn))
            {
                System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument();
                // With no resolver, the parser does not fetch external DTDs or entities that the
                // reply refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(strReturn);

                // The indexer yields null when the reply has no operDesc element, so such a reply
                // gets no message and leaves the form open.
                System.Xml.XmlNode NoderesultList = xmlDoc.GetElementsByTagName("operDesc")[0];
                if (NoderesultList != null)
                {
                    MessageBoxWin.Show(NoderesultList.InnerText);
                    if (NoderesultList.InnerText != null && NoderesultList.InnerText.Contains("提交成功"))
                    {
                        this.txtOpinion.Text = "";
                        this.Hide();

                    }
                }
            }

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
