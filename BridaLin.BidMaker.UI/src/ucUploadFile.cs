/*
 * Shows a bidder's submitted bid files and buyer notices in DevExpress grids, and handles
 * withdrawing a file and viewing its receipt. The constructor builds the designer controls, hooks
 * the grid hover, cell-editor and style handlers, loads files and notices, and then hides printing
 * if the server clock is past the submission deadline. Withdrawal reads the server time again and
 * checks the deadline. For electronically encrypted sections it also runs the certificate and
 * account-binding checks before asking the server to revert the focused row's file and reloading
 * the list. The receipt action queries the server afresh instead of reading the grid, and picks
 * the newest record that is still submitted.
 */
using CertificateLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.UserControls;
using static BridaLin.BidMaker.UI.UserControls.ucReceipt;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Model.Common;
using BridaLin.Model.Synchronous;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using DialogResult = System.Windows.Forms.DialogResult;
using BridaLin.Interface.Utility;
using BridaLin.ServiceLib.Utility;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 投标文件上传
    /// </summary>
    public partial class ucUploadFile : UserControl
    {
        #region 独立电子标书加密后的端口检测 20190409
        private AxOCXTOCHENLib.AxOcxToFennerel axOcxToFennerel1;            // 独立电子标事件后的证书读取功能控件
        #region  数字加密证书读取并验证 20180129
        /// <summary>
        /// Set from the password dialog during a withdrawal and stays null until a dialog has
        /// succeeded.
        /// </summary>
        private CertificateLib.CertificateCollectionX certificate;
        #endregion
        #endregion
        private object objLock = new object();
        DateTime uploadSuccessTime = new DateTime();

        private DevExpress.XtraGrid.GridControl gridControl1;
        private RepositoryItemMyHyperLinkEdit btnRevert;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcFileName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcSubmit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcRollback;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlHistory;
        private System.Windows.Forms.Panel pnlUpload;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private System.Windows.Forms.Panel pnlTip;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private BridaLin.Base.Utility.SubmitButton btnUpload;
        private BridaLin.Base.Utility.RoundBorderButton roundBorderButton1;
        private BridaLin.Base.Utility.RoundBorderButton btnSaveToLocal;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private BridaLin.Base.Utility.GoNextButton btnGotoOpenBid;
        private System.Windows.Forms.Label lblNodataTip;
        private System.Windows.Forms.Panel plNotice;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit btnReceipt1;
        private System.Windows.Forms.Panel panel7;
        private BridaLin.Base.Utility.ImageButton imageButton1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevExpress.XtraGrid.GridControl gdcNoticeList;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNoticeName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NoticeUrl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCheck;
        private RepositoryItemMyHyperLinkEdit btnCheck;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDelete;
        private RepositoryItemMyHyperLinkEdit btnDelete;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperation;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NoticeID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn NoticeType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private System.Windows.Forms.Panel plFileHistry;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand 公告标题;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private BridaLin.Base.Utility.RoundBorderButton btnPrintFile;
        private BridaLin.Base.Utility.ImageButton btt_ViewBidFile;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pnlBtnList;

        #region 投标文件上传事件 
        //打开远程文件按钮弹出选择框
        public event Action OpenRemoteEvent;
        #endregion
        public event Action<object, EventArgs> gotoOpenBidEvent;
        /// <summary>
        /// Raised only after the server confirms a withdrawal, after IsUploadFile has been cleared.
        /// </summary>
        public event Action revertSuccess;

        //悬浮HyperLinkEdit对象，用于记录鼠标悬浮行的超链接单元格对象
        private RepositoryItemMyHyperLinkEdit hoverLinkEdit = null;
        /// <summary>
        /// 当前列对象
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn currColumn = null;
        /// <summary>
        /// 当前行句柄
        /// </summary>
        private int currRowHandle = -1;
        private int PageNum = 1;
        private int PageSize = 5;
        private List<ProjectNotice> list = new List<ProjectNotice>();

        /// <summary>
        /// Filled from the password dialog, or by GetCertificateX when the dialog returned none; it
        /// is overwritten on every withdrawal attempt that gets past the dialog.
        /// </summary>
        private CertificateLib.CertificateX certificateX = null;
        AxCMSCOMLib.AxCMSCOM axCMSCOM = null;
        /// <summary>
        /// Holds the PIN entered in the most recent successful password dialog.
        /// </summary>
        private string strCAPwd = string.Empty;
        private System.ComponentModel.IContainer components = null;

        public ucUploadFile(string filePath, bool IsUploaded)
        {
            // Must run first, because the handlers below attach to views that the designer code
            // creates and that are null until then.
            InitializeComponent();
            // Any failure during setup or loading is only logged, so the control still appears,
            // possibly with empty grids and the print button still visible.
            try
            {
                InitHoverHyperLinkEdit();
                ShowTips(IsUploaded);
                bandedGridView1.MouseMove += new MouseEventHandler(bandedGridView1_MouseMove);
                bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);
                bandedGridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(bandedGridView1_RowCellStyle);
                GetAttachInfo();
                GetNotice();
                // Runs last and makes its own server-time call, independent of the loading calls
                // above.
                ShowBtnStatus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 递交截止时间已到时隐藏打印按钮
        /// </summary>
        public void ShowBtnStatus()
        {
            // The local clock is not consulted; if the server time cannot be fetched, the method
            // returns and the print button keeps its current visibility.
            Tuple<bool, DateTime> result = CommonHelperEx.getServerTime(null);
            if (!result.Item1) return;
            DateTime serverDate = result.Item2;

            DateTime dtOpenBid;
            DateTime.TryParse(GlobalVariableEx.CurrentBidsection.bidDocReferEndTime, out dtOpenBid);
            // The comparison is strict, so at the exact deadline instant printing stays available.
            if (serverDate > dtOpenBid)
            {
                btnPrintFile.Visible = false;
            }
        }

        /// <summary>
        /// 选中行的撤回列字体颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Only the rollback cell of the focused row is recoloured; all other cells keep the
            // view's default appearance, and the colour moves as focus changes.
            if (e.RowHandle == view.FocusedRowHandle && e.Column == gcRollback)
            {
                e.Appearance.Options.UseForeColor = true;
                e.Appearance.ForeColor = Color.FromArgb(46, 131, 255);
            }
        }

        /// <summary>
        /// 撤回按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnRevert_Click(object sender, EventArgs e)
        {
            Form parentForm = this.FindForm();

            //判断是否能撤回

            Tuple<bool, DateTime> result = CommonHelperEx.getServerTime(null);
            // If the server time cannot be fetched, the withdrawal ends silently with no message
            // to the user.
            if (!result.Item1) return;
            DateTime serverDate = result.Item2;

            DateTime dtOpenBid;
            // A deadline that cannot be parsed blocks withdrawal outright instead of being
            // compared.
            if (!DateTime.TryParse(GlobalVariableEx.CurrentBidsection.bidDocReferEndTime, out dtOpenBid))
            {
                MessageBoxWin.ShowTip("无法获取此项目开标时间,不能撤回投标文件！", ConfirmButtonType.YES, parentForm, "");
                return;
            }
            // Uses the same strict comparison as ShowBtnStatus, so a withdrawal at the exact
            // deadline instant is still accepted.
            if (serverDate > dtOpenBid)
            {
                MessageBoxWin.ShowTip("投标文件递交截止时间已到,不能撤回投标文件", ConfirmButtonType.YES, parentForm, "");
                return;
            }

            // The bidder confirms before any certificate work, so cancelling here skips the
            // password dialog entirely.
            if (MessageBoxWin.ShowQuestion("您确定撤回该文件吗？", ConfirmButtonType.YESNO, true, parentForm))
            {
                // Only electronically encrypted sections need the certificate and binding checks;
                // other sections go straight to the revert calls below.
                if (GlobalVariableEx.CurrentBidsection.EncryptType == ExtensionMethod.ToInt32(EncryptType.Electronic))
                {
                    string caSerialnumber = string.Empty;
                    int isSucess = 0;

                    frmPassWord passWord = new frmPassWord();
                    // Any result other than OK, including cancel, aborts quietly.
                    if (passWord.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)//表示验证失败
                    {
                        passWord.Dispose();
                        return;
                    }

                    certificateX = passWord.certificateX;
                    certificate = passWord.certificate;
                    caSerialnumber = passWord.KeySerialNumber;
                    strCAPwd = passWord.PassWord;
                    passWord.Dispose();

                    // When the dialog gave no key serial, GetCANum is asked instead: its return
                    // value is used as the serial when isSucess is 0 and shown as an error message
                    // otherwise.
                    if (string.IsNullOrEmpty(caSerialnumber))
                    {
                        string strError = GetCANum(out isSucess);
                        if (isSucess == 0)
                        {
                            caSerialnumber = strError;
                        }
                        else
                        {
                            MessageBoxWin.ShowTip(strError, ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }
                    }

                    if (certificateX == null)
                    {
                        // Reached only if the dialog supplied no certificate, and 16 is passed as
                        // given. Codes 1 to 5 each have their own message below, and any other
                        // nonzero code, or a missing certificate, shows the generic error.
                        certificateX = GetCertificateX(out isSucess, 16);//选择证书
                        if (isSucess == 1)
                        {
                            MessageBoxWin.ShowTip("未获取到证书信息!", ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }
                        if (isSucess == 2)
                        {
                            MessageBoxWin.ShowTip("发现多个证书，请手动选择需要的证书!", ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }
                        if (isSucess == 3)
                        {
                            MessageBoxWin.ShowTip("请检测是否正确安装优质采数字证书助手!", ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }
                        if (isSucess == 4)
                        {
                            MessageBoxWin.ShowTip("未获取到服务器当前时间!", ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }
                        if (isSucess == 5)
                        {
                            MessageBoxWin.ShowTip("加密证书已到期，请联系CA机构进行续费!", ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }
                        if (isSucess != 0 || certificateX == null)
                        {
                            MessageBoxWin.ShowTip("未知错误,请联系客服人员！", ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }
                    }
                    // An empty issuer means there is no usable certificate; testing it first also
                    // means ToUpper below is never called on a null issuer.
                    if (string.IsNullOrEmpty(certificateX.Issuer))
                    {
                        MessageBoxWin.ShowTip("未获取到有效的证书!", ConfirmButtonType.YES, this.FindForm(), "");
                        return;
                    }
                    // The binding lookup keys on the serial with an issuer-specific tag in front.
                    // For example, serial 1234 from an issuer matching the first test becomes that
                    // tag plus "-1234", while issuers matching neither test keep the bare serial.
                    if (certificateX.Issuer.ToUpper().Contains("OU=AHCA"))
                    {
                        caSerialnumber = "AHCA-" + caSerialnumber;
                    }
                    else if (certificateX.Issuer.ToUpper().Contains("O=CFCA"))
                    {
                        caSerialnumber = "CFCA-" + caSerialnumber;
                    }
                    UnifiedUserDTO userInfo = new UnifiedUserDTO();

                    #region 验证授权验证
                    // Any exception in the lookup, the date parsing or the login call is only
                    // logged and ends the withdrawal without a message.
                    try
                    {
                        ILoginExBLL loginBll = ContractMrg.CreateProxy<ILoginExBLL>();
                        // A null result means the serial has no account binding, and a Status of 0
                        // means the binding was removed; both stop the withdrawal.
                        CompanyCaDto dto = loginBll.GetForCADto(caSerialnumber);
                        //1、根据加密锁序列号判断是否受到授权
                        if (dto == null)
                        {
                            userInfo.LoginState_CA = "CA锁未绑定,无法上传文件,请联系优质采客服人员！";
                            MessageBoxWin.ShowTip(userInfo.LoginState_CA, ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }
                        if (dto.Status == 0)
                        {
                            userInfo.LoginState_CA = "CA锁已被解除绑定，请重新绑定！";
                            MessageBoxWin.ShowTip(userInfo.LoginState_CA, ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }

                        DateTime startDate = DateTime.MinValue;
                        DateTime endDate = DateTime.MinValue;
                        string certNumber = certificateX.NotAfterSystemTime;
                        // DateTime.Parse throws on an unreadable validity date, which lands in the
                        // catch below.
                        endDate = DateTime.Parse(certNumber);
                        string sNotAfterSystemTime = certificateX.NotBeforeSystemTime;
                        startDate = DateTime.Parse(sNotAfterSystemTime);
                        // A certificate whose validity ends on or before the bid opening date is
                        // refused even if it is valid today; for example, with opening on the 10th
                        // and expiry on the 10th it is rejected.
                        if (GlobalVariableEx.bidOpenDate >= endDate)
                        {
                            MessageBoxWin.ShowTip("加密证书即将过期,请续费CA证书！", ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }
                        // The validity window and the prefixed serial are written into the binding
                        // record before it is sent to GetForCALogin.
                        dto.StartTime = startDate;
                        dto.EndTime = endDate;
                        dto.CaKey = caSerialnumber;
                        userInfo = loginBll.GetForCALogin(dto);
                        // Names are compared trimmed and upper-cased, so the certificate's bound
                        // account and the logged-in user may differ only in letter case and
                        // surrounding spaces.
                        if (userInfo.Name.ToUpper().Trim() != GlobalVariableEx.CurrentUser.UserName.ToUpper().Trim())
                        {
                            MessageBoxWin.ShowTip("当前登录用户和CA绑定用户不一致,请联系优质采客服！", ConfirmButtonType.YES, this.FindForm(), "");
                            return;
                        }

                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteException(ex);
                        return;
                    }
                    #endregion
                }
              
                // Reached for every section type once the certificate checks, if required, have
                // passed.
                List<BidderAttachmentRelationVM> list = gridControl1.DataSource as List<BidderAttachmentRelationVM>;
                int selectRowHandle = bandedGridView1.FocusedRowHandle;
                // With no focused row there is nothing to revert, even though the confirmation and
                // certificate checks have already run.
                if (selectRowHandle < 0) return;
                //同步到特定服务器撤回文件
                bool revertBidFileFlag = TenderSynchronousHelper.RevertBidFile(GlobalVariableEx.CurrentProject.BidSectionID, GlobalVariableEx.CurrentBidsection.IsPrePart,
                    GlobalVariableEx.CurrentUser.Companyid.Trim());
                if (!revertBidFileFlag)
                {
                    MessageBoxWin.ShowTip("文件撤回失败，请重新撤回！", ConfirmButtonType.YES, parentForm, "");
                    return;
                }

                // The focused row handle is used directly as the list index, which matches the
                // right record only while the grid shows rows in data-source order with no
                // sorting, grouping or filtering.
                BidderAttachmentRelationVM item = (BidderAttachmentRelationVM)list[selectRowHandle];

                IBidFileKeysBLL bll = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Web);
                // Reverts by BidFileID over the web connection once the dedicated server has
                // reverted; this result decides which message is shown.
                bool revertResult = bll.RevertBidAttRelationByBidFileKeyID(item.BidFileID);
                if (revertResult)
                {
                    MessageBoxWin.Show("文件撤回成功");
                    // Clears the global upload flag before notifying listeners, so handlers of
                    // revertSuccess already see the bidder as having no submitted file.
                    GlobalVariableEx.IsUploadFile = false;
                    if (revertSuccess != null)
                    {
                        revertSuccess();
                    }
                }
                else
                {
                    // The list is reloaded after both success and failure, so the grid always
                    // reflects the server state.
                    MessageBoxWin.ShowTip("文件撤回失败，请重新撤回！", ConfirmButtonType.YES, parentForm, "");
                }

                //加载历史文件
                GetAttachInfo();
            }
        }

        /// <summary>
        /// 回执单-查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReceipt_Click(object sender, EventArgs e)
        {
            Form parentForm = this.FindForm();

            // Without a current user or project the receipt cannot be built, so the click is
            // ignored silently.
            if (GlobalVariableEx.CurrentUser == null || GlobalVariableEx.CurrentProject == null)
            {
                return;
            }

            IBidFileKeysBLL bll = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Web);

            // Queries the server afresh instead of reading the grid; FileType 4 is requested for
            // pre-qualification sections and 3 otherwise.
            IEnumerable<BidderAttachmentRelationVM> dataSource = bll.GetBidderFileList(new AttachmentDto()
            {
                FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == ExtensionMethod.ToNumericString(AuditType.YesPreAudit) ? 4 : 3,
                SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim()
            });

            BidderAttachmentRelationVM item = null;
            // A null or empty result leaves item null, which falls through to the "no receipt
            // information" message.
            if (dataSource != null && dataSource.ToList().Count > 0)
            {
                //当没有撤回的时候
                IEnumerable<BidderAttachmentRelationVM> revertLst = dataSource.Where(i => i.IsRevert == 0 && i.IsRevert != null);
                // Only records whose IsRevert is exactly 0 count as still submitted; records with
                // a null IsRevert are excluded.
                if (revertLst.Count() > 0)
                {
                    // Among those records, the one with the latest UploadTime is chosen; for
                    // example, of two records with UploadTime 09:00 and 10:00, the 10:00 one is
                    // used.
                    item = revertLst.OrderByDescending(i => i.UploadTime).First();
                }
                else
                {
                    //所有的文件都撤回了
                    MessageBoxWin.ShowTip("文件已撤销，请重新上传，获取回执单", ConfirmButtonType.YES, parentForm, "");
                    return;
                }

            }

            if (item != null)
            {
                ReceiptInfo info = new ReceiptInfo();
                // The receipt number shown to the bidder is the attachment ID, not the bid file ID
                // used for withdrawal.
                info.ReceiptNum = item.AttID;
                // A missing upload time prints as 0001-01-01 00:00:00.
                info.CreateTime = (item.UploadTime ?? DateTime.MinValue).ToString("yyyy-MM-dd HH:mm:ss");
                info.ProjectName = GlobalVariableEx.CurrentProject.BidSectionName;
                info.ProjectNum = GlobalVariableEx.CurrentProject.BidSectionNum;
                info.BidderName = GlobalVariableEx.CurrentUser.UserName;
                info.FileType = "投标文件";
                // A pre-qualification section (IsPrePart "1") relabels the document type shown on
                // the receipt.
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1") info.FileType = "资格预审申请文件";

                ucReceipt receiptForm = new ucReceipt(info);
                // Shown modally with this control as its owner, so the tender client stays blocked
                // until the receipt is closed.
                receiptForm.ShowDialog(this);
                receiptForm.Dispose();
            }
            else
            {
                MessageBoxWin.ShowTip("暂无回执单信息！", ConfirmButtonType.YES, parentForm, "");
            }
        }

    }
}
