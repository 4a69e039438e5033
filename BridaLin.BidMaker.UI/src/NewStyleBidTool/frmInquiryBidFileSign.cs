/*
 * Shows an inquiry reply or quotation PDF in an ActiveX viewer so the bidder can seal it and
 * confirm sending. The constructor fixes the title from the type, and Load opens the file on a
 * background worker behind a waiting dialog. When the ActiveX control is ready, it gets its
 * licence and loses several toolbar buttons. The send button checks the seal count for DriveClient
 * encryption and the server-time deadline, then sets DialogResult. The caller reads DialogResult
 * together with dateTime_Send.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class frmInquiryBidFileSign : frmOut
    {
        private string fileName;
        private bool isUseCA;
        private int inquiryType = 0;
        private string title = "询标函回复";

        /// <summary>
        /// Holds the server time fetched during the last send attempt, and it is set even when that
        /// attempt is then refused for lateness.
        /// </summary>
        public DateTime? dateTime_Send = null;
        /// <summary>
        /// 当前澄清文件
        /// </summary>
        private BridaLin.ViewModel.ClarifyVM CurrentClarifyVM = null;

        public frmInquiryBidFileSign()
        {
            InitializeComponent();
            this.SetTitle("询标函回复文件签章");
            isUseCA = true;
        }

        /// <summary>
        /// The chained default constructor runs first, so its title is overwritten here. Type 1 or
        /// 2 picks a quotation title, and any other value keeps the inquiry reply title. Only type
        /// 0 adds the attachment hint to the send confirmation.
        /// </summary>
        public frmInquiryBidFileSign(string file, BridaLin.ViewModel.ClarifyVM clarifyVM, int type = 0) : this()
        {
            this.fileName = file;
            CurrentClarifyVM = clarifyVM;
            switch (type)
            {
                case 1:
                    title = "再次报价";
                    break;
                case 2:
                    title = "确认竞价报价";
                    break;
            }
            this.SetTitle(title + "文件签章");
            this.inquiryType = type;
        }

        private void frmInquiryBidFileSign_Load(object sender, EventArgs e)
        {
            // The sign button stays hidden unless the bid section uses DriveClient encryption.
            if (GlobalVariableEx.CurrentBidsection.EncryptType != EncryptType.DriveClient.ToInt32())
            {
                this.goSign.Visible = false;
            }
            int isLoadSuccess = -1;

            frmWaiting waiting = new frmWaiting(true);
            waiting.DoAction += delegate (System.ComponentModel.BackgroundWorker bw)
            {
                try
                {
                    bw.ReportProgress(1, "正在加载" + title + "文件");

                    // A return value of 0 from XSOpenFile counts as success, and the result is
                    // read only after ShowDialog returns.
                    isLoadSuccess = this.AxHWPostil1.XSOpenFile(fileName, "");
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };

            waiting.ShowDialog(this);

            if (isLoadSuccess == 0)
            {
                MessageBoxWin.Show("加载完成");
            }
            else
            {
                MessageBoxWin.ShowTip("加载失败，请重试！", BridaLin.Base.Utility.ConfirmButtonType.OKButton, this.FindForm());
            }
        }

        private void goSign_Click(object sender, EventArgs e)
        {
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            #region 检测是否签章
            if (GlobalVariableEx.CurrentBidsection.EncryptType == EncryptType.DriveClient.ToInt32())
            {
                // For DriveClient encryption, sending needs at least one seal in the document, and
                // a count of 0 stops here.
                int signcount = AxHWPostil1.GetCurrentSignatureCount();//获取文档总印章数
                if (signcount < 1)
                {
                    MessageBoxWin.ShowTip(title + "文件未签章，请签章！", ConfirmButtonType.OKButton, this, "");
                    return;
                }
            }
            #endregion 

            #region 检查是否超过截至时间

            // The deadline is checked only when a reply end time exists, and it uses the server
            // clock rather than the local one. The comparison is strict: with an end time of
            // 10:00:00, a server time of 10:00:00 passes and 10:00:01 is refused. If the server
            // time cannot be fetched, sending stops.
            if (CurrentClarifyVM != null && CurrentClarifyVM.ReplyEndTime != null)
            {
                System.Tuple<bool, DateTime> tupleResult = CommonHelperEx.getServerTime();
                if (!tupleResult.Item1)
                {
                    MessageBoxWin.ShowTip("未获取到服务器时间,请重试！", ConfirmButtonType.OKButton);
                    return;
                }

                dateTime_Send = tupleResult.Item2;
                if (tupleResult.Item2 > CurrentClarifyVM.ReplyEndTime)
                {
                    MessageBoxWin.ShowTip("已超过" + this.title + "截至时间,无法操作。", ConfirmButtonType.OKButton);
                    return;
                }
            }


            #endregion
            string msg = this.inquiryType == 0 ? "确定发送" + this.title + "文件？\n如需添加附件，请先添加附件" : "确定发送" + this.title + "文件？";
            // Either answer sets DialogResult, which closes the form when it is shown modally. The
            // caller tells send from cancel by OK versus Cancel.
            if (MessageBoxWin.ShowQuestion(msg, ConfirmButtonType.ConfirmCancle, false, this.FindForm()))
            {
                base.DialogResult = DialogResult.OK;
                return;
            }
            else
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }

        private void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            // The licence is registered first. The viewer then loses its open, save-as, Word,
            // print preview, multi-function and print buttons, so only the loaded file is handled
            // there.
            this.AxHWPostil1.FX_SignPDF_AddAboutLicense(GlobalInI.DriveLicese);

            this.AxHWPostil1.ShowToolBarButton((short)XSPDFComSDKEpLib.XS_TOOL_BUTTON.XS_TOOL_BUTTON_OpenFile, false);
            this.AxHWPostil1.ShowToolBarButton((short)XSPDFComSDKEpLib.XS_TOOL_BUTTON.XS_TOOL_BUTTON_SaveAsFile, false);
            this.AxHWPostil1.ShowToolBarButton((short)XSPDFComSDKEpLib.XS_TOOL_BUTTON.XS_TOOL_BUTTON_DoWord, false);
            this.AxHWPostil1.ShowToolBarButton((short)XSPDFComSDKEpLib.XS_TOOL_BUTTON.XS_TOOL_BUTTON_PrintPreview, false);
            this.AxHWPostil1.ShowToolBarButton((short)XSPDFComSDKEpLib.XS_TOOL_BUTTON.XS_TOOL_BUTTON_MulFunc, false);
            this.AxHWPostil1.ShowToolBarButton((short)XSPDFComSDKEpLib.XS_TOOL_BUTTON.XS_TOOL_BUTTON_Print, false);
        }
    }
}
