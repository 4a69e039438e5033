/*
 * Shows the logged-in company's own row of tender-file decryption status in a grid and lets that
 * bidder decrypt its file key. On load, decryptState picks the file title and labels, then
 * GetBidder fetches the list on a background worker and binds it only if the current company's row
 * is present. Clicking the grid link runs btnDecrypt_Click, which checks sync, phase, deadline and
 * FindBidder's conditions, builds a BidderAttachmentRelationVM with GetFileKeysVM, and hands it to
 * either the CA path or the account-login path. Both paths record success or failure through
 * BidderDecrypt, and the grid is then reloaded. The next button finishes a system node and raises
 * GotoNext. lstBidder, the hovered-cell fields and the certificate fields are shared between the
 * handlers.
 */
using AxCMSCOMLib;
using AxOCXTOCHENLib;
using CertificateLib;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using AttachmentDto = BridaLin.QueryDTO.AttachmentDto;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// A user control that hosts the decryption grid. Its two constructors wire the same grid
    /// handlers, and the Load handler must run before a decryption so that fileTitle matches the
    /// flow phase.
    /// </summary>
    public class ucNewDecrypt : UserControl
    {

        /// <summary>
        /// Raised by btnGoNext_Click with the next FlowState value, as an int, once the bidder's
        /// row shows as decrypted.
        /// </summary>
        public event Action<int> GotoNext;
        /// <summary>
        /// Sent as FileTitle in both list queries and reset in ucDecrypt_Load per phase. When it
        /// equals the business-part title, the decryption-time-over check in btnDecrypt_Click is
        /// skipped.
        /// </summary>
        private string fileTitle = "投标文件";
        /// <summary>
        /// Chooses the titles, the system node shown in ucDecrypt_Load and the next state in
        /// btnGoNext_Click. It defaults to FlowState.Decrypt when the parameterless constructor is
        /// used.
        /// </summary>
        public int decryptState = (int)FlowState.Decrypt;
        /// <summary>
        /// Written by bw_DoWork on the worker thread and read by the grid handlers and
        /// btnGoNext_Click. After a successful load it holds only the current company's rows, so
        /// FirstOrDefault is that bidder's row.
        /// </summary>
        List<BidFileKeysDto> lstBidder = null;
        /// <summary>
        /// Editor given only to the hovered decrypt cell while the file is undecrypted. Its click
        /// also starts btnDecrypt_Click.
        /// </summary>
        private RepositoryItemMyHyperLinkEdit hoverLinkEdit = null;
        /// <summary>
        /// Read-only editor with no click handler, used once the row is decrypted so the link
        /// cannot start a second decryption.
        /// </summary>
        private RepositoryItemMyHyperLinkEdit DecryptCompleteLinkEdit = null;
        /// <summary>
        /// The last cell under the mouse, recorded by gridView6_MouseMove. A row handle of -1 with
        /// a null column means no cell has been hovered yet.
        /// </summary>
        private GridColumn currColumn = null;
        private int currRowHandle = -1;
        /// <summary>
        /// Filled either by the password dialog or by GetCertificateX, which also assigns it
        /// directly. UseCADecryptFile then uses it for content matching and private-key decryption.
        /// </summary>
        private CertificateLib.CertificateX certificateX = null;

        /// <summary>
        /// Calls InitializeComponent first, because the link editors and handlers refer to
        /// gridView6 and the designer columns that it creates.
        /// </summary>
        public ucNewDecrypt()
        {
            this.InitializeComponent();
            this.InitHoverHyperLinkEdit();
            this.InitDecryptHyperLinkEdit();
            this.gridView6.MouseMove += new MouseEventHandler(this.gridView6_MouseMove);
            this.gridView6.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridView6_CustomRowCellEdit);
            this.gridView6.RowCellStyle += new RowCellStyleEventHandler(this.gridView6_RowCellStyle);
            this.gridView6.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView6_CustomDrawCell);

            this.Dock = DockStyle.Fill;
            this.AutoSize = true;
            // For a pre-qualification section (IsPrePart "1") the title switches to the
            // pre-qualification text. ucDecrypt_Load overwrites lblTitle only for the technical
            // and business phases, so this title survives in the plain Decrypt phase.
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                lblTitle.Text = "资格预审文件解密情况";
            }
        }
        /// <summary>
        /// Decides the operation column's text from the first row of lstBidder. It also swaps the
        /// column's ColumnEdit, so every row shows the decrypted editor once that row has
        /// IsBidderDecrypt 1.
        /// </summary>
        private void GridView6_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.Caption == "操作")
            {
                var info = lstBidder.FirstOrDefault();
                if (info.IsBidderDecrypt == 1)
                {
                    e.DisplayText = "已解密";
                    e.Column.ColumnEdit = DecryptCompleteLinkEdit;
                }
                else
                {
                    e.DisplayText = "去解密";
                    e.Column.ColumnEdit = hoverLinkEdit;
                }
            }
        }

        /// <summary>
        /// Colours the decrypt cell of the focused row with the same blue as btnDecrypt's link
        /// colour.
        /// </summary>
        private void gridView6_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.RowHandle == view.FocusedRowHandle && e.Column == this.gcDecrypt)
            {
                e.Appearance.Options.UseForeColor = true;
                e.Appearance.ForeColor = Color.FromArgb(46, 131, 255);
            }
        }
        /// <summary>
        /// Same wiring as the parameterless constructor, except that it stores the flow phase given
        /// by the caller before the editors are built.
        /// </summary>
        public ucNewDecrypt(int decryptState)
        {
            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.AutoSize = true;
            this.decryptState = decryptState;
            this.InitHoverHyperLinkEdit();
            this.InitDecryptHyperLinkEdit();
            this.gridView6.MouseMove += new MouseEventHandler(this.gridView6_MouseMove);
            this.gridView6.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridView6_CustomRowCellEdit);
            this.gridView6.RowCellStyle += new RowCellStyleEventHandler(this.gridView6_RowCellStyle);
            this.gridView6.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView6_CustomDrawCell);
            
            this.Dock = DockStyle.Fill;
            this.AutoSize = true;
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                lblTitle.Text = "资格预审文件解密情况";
            }
        }

        /// <summary>
        /// Starts an asynchronous reload and returns at once, so lstBidder and the grid are updated
        /// later in bw_RunWorkerCompleted. The DataSource is cleared first, so a failed or empty
        /// load leaves the grid empty. It does nothing when no section is selected.
        /// </summary>
        public void GetBidder()
        {
            try
            {
                if (GlobalVariableEx.CurrentBidsection != null)
                {
                    this.gridControl1.DataSource = null;

                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += bw_DoWork;
                    bw.RunWorkerCompleted += bw_RunWorkerCompleted;
                    bw.RunWorkerAsync();
                    bw.Dispose();
                    // For pre-qualification the captions switch to applicant wording. This happens
                    // right after the worker starts, not after it completes.
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        this.gridColumn2.Caption = "申请人";
                        this.gridColumn5.Caption = "资格预审文件解密时间";
                        this.gridColumn3.Caption = "资格预审文件解密情况";
                    }
                    
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }

        }

        /// <summary>
        /// Runs after bw_DoWork finishes. Rows are bound only when one of them belongs to the
        /// current company; otherwise the grid stays empty from the earlier clear. Rows are
        /// renumbered from 1 here, so with a single own row the sequence column shows 1.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.gridControl1.Visible = true;
            if(lstBidder!=null&&lstBidder.Count>0)
            {
                var dto = lstBidder.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid).FirstOrDefault();
                if(dto!=null)
                {
                    this.gridControl1.Visible = true;
                    this.label2.Visible = false;
                    int i = 1;
                    lstBidder.ForEach(a => a.SortNumber = i++);
                    gridControl1.DataSource = lstBidder;
                }
            }
        }

        /// <summary>
        /// Queries the decrypt file list on a worker thread. FileType is the pre-bid file for
        /// pre-qualification and the bid file otherwise, and a second-bid section overrides both
        /// with BizTenderFile. AuditType is 1 for pre-qualification and 2 otherwise. If the service
        /// call throws, the exception is only logged and lstBidder keeps its previous value.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                AttachmentDto searchDto = new AttachmentDto();
                searchDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                searchDto.FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.BidSection.ToInt32().ToString() ? AttFileType.PreBidFile.ToInt32() : AttFileType.BidFile.ToInt32();
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    searchDto.FileType = AttFileType.BizTenderFile.ToInt32();
                }
                searchDto.FileTitle = this.fileTitle;
                searchDto.AuditType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? 1 : 2;
                lstBidder = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Remote).GetDecryptBidFileList(searchDto);
                // Sorts by the server's SortNumber before filtering to the current company and
                // renumbering. For example, rows numbered 3, 1 and 2 with only number 2 belonging
                // to the company end up as a single row numbered 1.
                lstBidder = lstBidder.OrderBy(a => a.SortNumber).ToList();
                lstBidder = lstBidder.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid).ToList();
                
                int i = 1;
                lstBidder.ForEach(a => a.SortNumber = i++);
                // Maps IsBidderDecrypt to the status text: 2 is failed, 1 is succeeded, and 0 or
                // null is not decrypted. Any other value leaves DecryptState as the server sent
                // it.
                lstBidder.ForEach(a =>
                {
                    if (a.IsBidderDecrypt == 2)
                    {
                        a.DecryptState = "解密失败";
                    }
                    else if (a.IsBidderDecrypt == 1)
                    {
                        a.DecryptState = "解密成功";
                    }
                    else if (a.IsBidderDecrypt == 0 || !a.IsBidderDecrypt.HasValue)
                    {
                        a.DecryptState = "未解密";
                    }

                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Runs the checks in this order: the section exists on the server, the second-bid business
        /// gate, the decryption time window, then FindBidder. Only after all of them pass does it
        /// build the view model, test the upload time and choose the decryption path. Every
        /// exception ends here and is only logged, and the grid reload at the end runs only when
        /// the method gets that far.
        /// </summary>
        private void btnDecrypt_Click(object sender, EventArgs e)
        {
            try
            {

                IBidFileKeysBLL RemoteBidBLL = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Remote);

                BidSectionVM section = RemoteBidBLL.GetBidSectionBySourceId(new BidFileKeysDto() { SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID, BidderID = GlobalVariableEx.CurrentUser.Companyid });
                // A null section means the server has no record of this section for this company,
                // so nothing can be decrypted.
                if (section == null)
                {
                    MessageBoxWin.ShowTip("该项目尚未同步，请及时与本项目招标公告中的代理机构项目负责人联系！", ConfirmButtonType.OK, this.FindForm());
                    return;
                }


                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    // Only the business phase of a two-stage bid is gated here. Business
                    // decryption must be opened (IsOpenBusinessBid not 0), and the bidder must
                    // have passed stage one unless all bidders are published. For example, IsPass
                    // null with IsPublishAllBidderList 0 is refused, while IsPass null with
                    // IsPublishAllBidderList 1 continues.
                    if (decryptState == (int)FlowState.DecryptBizt)
                    {
                        BidSectionVM searchDto = RemoteBidBLL.GetBidSectionBySourceId(new BidFileKeysDto() { SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID, BidderID = GlobalVariableEx.CurrentUser.Companyid });

                        if (searchDto.IsOpenBusinessBid == 0)
                        {
                            MessageBoxWin.ShowTip("商务标解密尚未开启，请等待项目负责人通知！", this.FindForm());
                            return;
                        }
                        if ((!searchDto.IsPass.HasValue || searchDto.IsPass.Value == 0) && searchDto.IsPublishAllBidderList != 1)
                        {
                            MessageBoxWin.ShowTip("一阶段评审未通过，不能进入二阶段解密，具体请联系该项目负责人！", this.FindForm());
                            return;
                        }
                    }

                }


                if (GlobalVariableEx.IsOverDecripTime&&fileTitle!="投标文件（商务标）")
                {
                    MessageBoxWin.ShowTip("解密时间已过！", this.FindForm());
                    return;
                }

                // FindBidder assigns this through ref. It is used only after FindBidder returns
                // true.
                BidFileKeysDto bidKey = null;

                if (!FindBidder(ref bidKey))
                    return;

                var fileVM = GetFileKeysVM(bidKey);
                DateTime date;
                // The upload time is compared with the bid deadline string. If the string does not
                // parse, date stays DateTime.MinValue, and any later upload time counts as late.
                DateTime.TryParse(GlobalVariableEx.CurrentBidsection.bidDocReferEndTime, out date);
                if (fileVM != null&&fileVM.UploadTime > date) 
                {
                    string semg = "投标文件递交失败, 投标截止时间前未完成投标文件传输，视为撤回投标文件！";
                    MessageBoxWin.ShowTip(semg, this.FindForm());
                    return;
                }

                // The section's EncryptType selects the path. CA-encrypted sections need the
                // certificate, and all other sections use the account-login path.
                var useCA = GlobalVariableEx.CurrentBidsection.EncryptType == EncryptType.CA.ToInt32();
                if (useCA)
                {
                    UseCADecryptFile(fileVM, bidKey);
                }
                else
                {
                    NoUseCADecryptFileByEnterpriseId(fileVM, bidKey);
                }


                // Reloads the grid whether the chosen path succeeded or not, so the new status and
                // time are shown.
                GetBidder();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }

        }
        

        /// <summary>
        /// Gets the plain file key from BidderEncrypKey with a CA certificate, then reports the
        /// outcome. It opens the password dialog, which may supply a certificate; otherwise
        /// GetCertificateX loads one with key-usage filter 16. It returns true only when the
        /// server's BidderDecrypt accepts the key. Cancelling the dialog, or any message-box exit,
        /// returns false without reporting anything.
        /// </summary>
        public bool UseCADecryptFile(BidderAttachmentRelationVM relationVM, BidFileKeysDto bidKey)
        {
            bool bSuccess = false;
            bool decryptResult = false;
            string BidderDecryptKey = string.Empty;
            int msg = 0;
            frmPassWord keyinput = new frmPassWord();

            if (keyinput.ShowDialog(this) != DialogResult.OK)
                return false;

            certificateX = keyinput.certificateX;
            certificate = keyinput.certificate;

            // msg codes come from GetCertificateX: 0 means found, 1 none loaded, 2 none chosen, 3
            // an exception, 4 no server time, 5 expired. With code 0 an empty Issuer is still
            // refused.
            if (certificateX == null)
            {
                certificateX = GetCertificateX(out msg, 16);
                if (msg == 0) {
                    if (string.IsNullOrEmpty(certificateX.Issuer)) {
                        MessageBoxWin.ShowTip("未获取到有效的证书!", this.FindForm());
                        return false;
                    }
                } else if (msg == 1) {
                    MessageBoxWin.ShowTip("未获取到证书信息!", this.FindForm());
                    return false;
                } else if (msg == 2) {
                    MessageBoxWin.ShowTip("发现多个证书，请手动选择需要的证书!", this.FindForm());
                    return false;
                } else if (msg == 3) {
                    MessageBoxWin.ShowTip("请检测是否正确安装优质采数字证书助手!", this.FindForm());
                    return false;
                } else if (msg == 4) {
                    MessageBoxWin.ShowTip("未获取到服务器当前时间!", this.FindForm());
                    return false;
                } else if (msg == 5) {
                    MessageBoxWin.ShowTip("加密证书已到期，请联系CA机构进行续费!", this.FindForm());
                    return false;
                } else {
                    MessageBoxWin.ShowTip("未知错误,请联系客服人员！", this.FindForm());
                    return false;
                }
            }

            // For sections with IsHFSZProject "1", the certificate is matched against the stored
            // SignCert instead of decrypting with the private key. The key itself is then
            // decrypted by FileHelp.Decrypt.
            if (GlobalVariableEx.CurrentBidsection.IsHFSZProject == "1")
            {
                string devContent = certificateX.Content;
                if (String.IsNullOrEmpty(devContent))
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("未获取到证书，请插入CA锁并检查锁否正确！", this.FindForm());
                    });
                    return false;
                }
                // Both sides are upper-cased and stripped of spaces, tabs and line breaks before
                // the substring test. For example, "ab cd\r\n" becomes "ABCD", so line-wrapped and
                // flat forms of the same certificate still match.
                string keyBidDoc = bidKey.SignCert.ToUpper().Trim().Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                devContent = devContent.ToUpper().Trim().Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                // When the first certificate is not found in SignCert, the method tries once more
                // with a certificate loaded under key-usage filter 32. It gives up only if that
                // one also fails to match.
                if (!keyBidDoc.ToUpper().Contains(devContent.ToUpper().Trim()))
                {
                    certificateX = this.GetCertificateX(out msg, 32);
                    devContent = certificateX == null ? null : certificateX.Content;
                    if (String.IsNullOrEmpty(devContent))
                    {
                        this.SafeInvoke(() =>
                        {
                            MessageBoxWin.ShowTip("未获取到证书，请插入CA锁并检查锁否正确！", this.FindForm());
                        });
                        return false;
                    }
                    else
                    {
                        devContent = devContent.ToUpper().Trim().Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                        if (!keyBidDoc.ToUpper().Contains(devContent.ToUpper().Trim()))
                        {
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip("当前CA锁与上传文件时CA锁证书不一致！", this.FindForm());
                            });
                            return false;
                        }
                    }
                    
                }
                BidderDecryptKey = FileHelp.Decrypt(bidKey.BidderEncrypKey);
                decryptResult = !String.IsNullOrEmpty(BidderDecryptKey);
            }
            else
            {
                decryptResult = false;
                try
                {
                    // First tries the certificate's own private-key decryption. An empty result
                    // falls through to the CMS ActiveX control, except for LastError 19, whose
                    // error string is shown and which stops the method.
                    BidderDecryptKey = certificateX.PrivateDecrypt(bidKey.BidderEncrypKey);

                    if (String.IsNullOrEmpty(BidderDecryptKey))
                    {
                        if (certificateX.LastError == 19)
                        {
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip(certificateX.ErrorString, this.FindForm());
                            });
                            return false;
                        }
                        //获取CMS控件
                        AxCMSCOM axCMSCOM = InitCMSOCX();
                        if (axCMSCOM != null)
                        {

                            // The CMS decryption runs inside a waiting dialog. decryptResult is
                            // read only after ShowDialog returns. The password typed in the dialog
                            // is passed to SetPasswd before Decrypt.
                            frmWaiting decrypt = new frmWaiting(true, 30000);
                            decrypt.DoAction += new Action<BackgroundWorker>((BackgroundWorker bw) =>
                            {
                                bw.ReportProgress(1, "正在解密，请稍后...");
                                axCMSCOM.SetPasswd("P11", keyinput.PassWord, 1);
                                decryptResult = axCMSCOM.Decrypt(bidKey.BidderEncrypKey);
                            });
                            decrypt.ShowDialog(this);
                            if (decryptResult)
                            {
                                // The CMS control's DecryptedData is used as it is. Only the
                                // PrivateDecrypt result below is Base64-decoded to UTF-8.
                                BidderDecryptKey = axCMSCOM.DecryptedData;
                            }
                            if (!decryptResult)
                            {
                                this.SafeInvoke(() =>
                                {
                                    MessageBoxWin.ShowTip("使用安徽CA驱动解密失败", this.FindForm());
                                });
                                return false;
                            }
                        }
                        else
                        {
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip("请下载并安装CA最新驱动并更新到最新版本！", this.FindForm());
                            });
                            return false;
                        }
                    }
                    else
                    {
                        BidderDecryptKey = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(BidderDecryptKey));
                        decryptResult = true;
                    }

                    // Both routes can still produce an empty key. That case is refused before
                    // anything is reported to the server.
                    if (String.IsNullOrEmpty(BidderDecryptKey))
                    {
                        this.SafeInvoke(() =>
                        {
                            MessageBoxWin.ShowTip("解密失败，检测CA锁以及密码是否正确！", this.FindForm());
                        });
                        return false;
                    }

                }
                catch (Exception)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("解密失败,请安装安徽驱动或优质采数字证书！", this.FindForm());
                    });

                }
            }
            // Reporting step shared by both certificate routes. It attaches machine details to
            // relationVM and then saves either Failed or Success with the key through
            // BidderDecrypt. bSuccess is set inside the action and read after ShowDialog returns.
            frmWaiting decryptFrm = new frmWaiting(true, 30000);
            decryptFrm.ShowInTaskbar = false;
            decryptFrm.Owner = this.FindForm();
            decryptFrm.DoAction += new Action<BackgroundWorker>((BackgroundWorker bkg) =>
            {
                try
                {
                    bkg.ReportProgress(0, "正在解密数据...");
                    string ErrMsg = String.Empty;
                    // Errors while collecting machine details are swallowed, so a failure to read
                    // the IP, MAC or disk ID never blocks saving the decryption result.
                    try
                    {
                        BidInfo bidInfo = new BidInfo();
                        // CreateTime is set only when the server time is available; otherwise it
                        // keeps BidInfo's default.
                        var resultCurr = CommonHelperEx.getServerTime();
                        if (resultCurr.Item1 == true)
                        {
                            var tsNowPlat = resultCurr.Item2;
                            bidInfo.CreateTime = tsNowPlat.ToString("yyyy-MM-dd HH:mm:ss");
                        }

                        ICommonBLL commBLL = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.Remote);
                        var ip = commBLL.GetIpAddr();
                        bidInfo.IP = ip;

                        var mac = BridaLin.Common.Utility.GetSystemInfo.GetNetCardMAC();
                        var num = BridaLin.Common.Utility.GetSystemInfo.GetHardDiskID();
                        bidInfo.MAC = mac;
                        bidInfo.HDNumber = num;

                        bidInfo.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                        if (GlobalVariableEx.CurrentBidsection != null && !String.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.bidSectionID))
                        {
                            bidInfo.BidSectionid = GlobalVariableEx.CurrentBidsection.bidSectionID;
                        }
                        bidInfo.BidderID = GlobalVariableEx.CurrentUser.Companyid;

                        // The machine details travel as a JSON string on the relation record,
                        // together with the remote-decrypt flag 1.
                        relationVM.BidderRemoteMachineInfo = JsonConvert.SerializeObject(bidInfo);
                        relationVM.IsBidderRemoteDecrypt = 1;
                        
                    }
                    catch (Exception)
                    {
                    }
                    // Both outcome branches run through SafeInvoke, because they show message
                    // boxes from inside the waiting dialog's action.
                    this.SafeInvoke(() =>
                    {
                        if (decryptResult == false)
                        {
                            relationVM.IsBidderDecrypt = (int)DecryptStatus.Failed;
                            relationVM.BidderDecryptTime = CommonHelperEx.GetCurrentTime();
                            bkg.ReportProgress(0, "处理解密数据异常...");
                            ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Remote).BidderDecrypt(relationVM);
                            CommonHelperEx.SendMessage("投标人" + GlobalVariableEx.CurrentUser.UserCompany + "解密失败", "投标人解密失败");
                            MessageBoxWin.ShowTip("解密失败！" + ErrMsg, this.FindForm());
                            bSuccess = false;
                        }
                        else
                        {
                            relationVM.IsBidderDecrypt = (int)DecryptStatus.Success;
                            relationVM.BidderDecryptKey = BidderDecryptKey;
                            relationVM.BidderDecryptTime = CommonHelperEx.GetCurrentTime();
                            bkg.ReportProgress(0, "正在处理解密数据,请稍等...");
                            // decryptResult is overwritten with the server's reply. A local
                            // decryption that the server then rejects is shown as a failure and
                            // leaves bSuccess false.
                            decryptResult = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Remote).BidderDecrypt(relationVM);
                            if (decryptResult == true)
                            {
                                MessageBoxWin.Show("解密成功！");
                                CommonHelperEx.SendMessage("投标人" + GlobalVariableEx.CurrentUser.UserCompany + "已解密文件", "投标人解密成功");
                                bSuccess = true;
                            }
                            else
                            {
                                MessageBoxWin.ShowTip("解密失败！", this.FindForm());
                                CommonHelperEx.SendMessage("投标人" + GlobalVariableEx.CurrentUser.UserCompany + "解密文件失败", "投标人解密失败");
                                bSuccess = false;
                            }
                        }
                    });

                }
                catch (Exception ex)
                {
                    bSuccess = false;
                    LogHelper.WriteException(ex);
                }

            });
            decryptFrm.ShowDialog(this);
            return bSuccess;
        }

        /// <summary>
        /// Path for sections that are not CA-encrypted. After the login dialog returns OK, the
        /// stored BidderEncrypKey is decrypted with FileHelp.Decrypt and the result is reported
        /// through BidderDecrypt. A blank or whitespace key is recorded as Failed. It returns true
        /// only when the server accepts the key.
        /// </summary>
        public bool NoUseCADecryptFileByEnterpriseId(BidderAttachmentRelationVM relationVM, BidFileKeysDto bidKey)
        {
            bool bSuccess = false;
            frmUserLogin keyinput = new frmUserLogin();
            if (keyinput.ShowDialog(this) != DialogResult.OK)
                return false;

            frmWaiting decryptFrm = new frmWaiting(true, 30000);
            decryptFrm.ShowInTaskbar = false;
            decryptFrm.Owner = this.FindForm();
            decryptFrm.DoAction += new Action<BackgroundWorker>((BackgroundWorker bkg) =>
            {
                try
                {
                    bkg.ReportProgress(0, "正在解密数据...");
                    string ErrMsg = String.Empty;
                    string BidderDecryptKey = FileHelp.Decrypt(bidKey.BidderEncrypKey);
                    bool decryptResult = true;
                    if (string.IsNullOrWhiteSpace(BidderDecryptKey))
                    {
                        decryptResult = false;
                    }
                    if (decryptResult == false)
                    {
                        relationVM.IsBidderDecrypt = (int)DecryptStatus.Failed;
                        relationVM.BidderDecryptTime = CommonHelperEx.GetCurrentTime();
                        bkg.ReportProgress(0, "处理解密数据异常...");
                        ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Remote).BidderDecrypt(relationVM);
                        MessageBoxWin.ShowTip("解密失败！" + ErrMsg, this.FindForm());
                        bSuccess = false;
                    }
                    else
                    {
                        relationVM.IsBidderDecrypt = (int)DecryptStatus.Success;
                        relationVM.BidderDecryptKey = BidderDecryptKey;
                        relationVM.BidderDecryptTime = CommonHelperEx.GetCurrentTime();
                        bkg.ReportProgress(0, "正在处理解密数据,请稍等...");
                        decryptResult = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Remote).BidderDecrypt(relationVM);
                        if (decryptResult == true)
                        {
                            MessageBoxWin.Show("解密成功！");
                            CommonHelperEx.SendMessage("投标人" + GlobalVariableEx.CurrentUser.UserCompany + "已解密文件", "投标人解密成功");
                            bSuccess = true;
                            // Returning here skips the bSuccess = false line below, which every
                            // other outcome reaches.
                            return;
                        }
                        else
                        {
                            MessageBoxWin.ShowTip("解密失败！", this.FindForm());
                        }
                    }
                    bSuccess = false;
                }
                catch (Exception ex)
                {
                    bSuccess = false;
                    LogHelper.WriteException(ex);
                }
            });

            decryptFrm.ShowDialog(this);

            return bSuccess;
        }

        /// <summary>
        /// Returns the CMS ActiveX control hosted in panel1. It creates a hidden one from the
        /// stored OcxState on first use, and later calls reuse that same instance. Any exception
        /// while creating it returns null, and the caller then asks the user to install the driver.
        /// </summary>
        private AxCMSCOM InitCMSOCX()
        {
            AxCMSCOM axCMSCOM1 = null;
            try
            {
                foreach (var control in this.panel1.Controls)
                {
                    if (control is AxCMSCOM)
                    {
                        axCMSCOM1 = control as AxCMSCOM;
                        break;
                    }
                }
                if (axCMSCOM1 == null)
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucNewDecrypt));
                    axCMSCOM1 = new AxCMSCOMLib.AxCMSCOM();
                    ((System.ComponentModel.ISupportInitialize)(axCMSCOM1)).BeginInit();
                    this.panel1.Controls.Add(axCMSCOM1);
                    axCMSCOM1.Enabled = true;
                    // The control is added to panel1 but kept hidden with a fixed small size. It
                    // is needed only for its decryption methods.
                    axCMSCOM1.Location = new System.Drawing.Point(14, 443);
                    axCMSCOM1.Name = "axCMSCOM1";
                    axCMSCOM1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCMSCOM1.OcxState")));
                    axCMSCOM1.Size = new System.Drawing.Size(100, 50);
                    axCMSCOM1.Visible = false;
                    ((System.ComponentModel.ISupportInitialize)(axCMSCOM1)).EndInit();
                }
            }
            catch (Exception)
            {
                // A control created here is removed from panel1 and disposed, so the next call
                // does not find it half built.
                if (axCMSCOM1 != null)
                {
                    this.panel1.Controls.Remove(axCMSCOM1);
                    axCMSCOM1.Dispose();
                }
                return null;
            }
            return axCMSCOM1;
        }


        /// <summary>
        /// Checks, in this order: logged in, a section selected, the bidder published for the
        /// section, the file submitted, the time inside the opening window, and signed in. It then
        /// loads the bidder's key record into bidKey. Returns false, after showing a message, at
        /// the first check that fails, and also when the record is already decrypted.
        /// </summary>
        private bool FindBidder(ref BidFileKeysDto bidKey)
        {
            Form ParantForm = this.FindForm();
            if (GlobalVariableEx.CurrentUser == null)
            {
                MessageBoxWin.ShowTip("请进行登录后再解密！", ParantForm);
                return false;
            }
            if (GlobalVariableEx.CurrentBidsection == null)
            {
                MessageBoxWin.ShowTip("请选择项目后后再解密！", ParantForm);
                return false;
            }

            IBidFileKeysBLL proxy = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Remote);
            AttachDto searchDto = new AttachDto();
            searchDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            searchDto.AttFileType = (int)AttFileType.BidFile;
            if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                searchDto.AttFileType = (int)AttFileType.PreBidFile;
                searchDto.AuditType = (int)AuditType.BidSection;
            }
            else {
                searchDto.AuditType = (int)AuditType.BidFile;
            }
            var publishBidders = proxy.PublishBidderListBySectinID(searchDto);

            // An empty list and a list without this company both get the same not-yet-synced
            // message.
            if (publishBidders == null || publishBidders.Count == 0)
            {
                MessageBoxWin.ShowTip("开评标工具尚未同步此项目！", ParantForm);
                return false;
            }

            var pubBidder = publishBidders.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid).FirstOrDefault();

            if (pubBidder == null)
            {
                MessageBoxWin.ShowTip("开评标工具尚未同步此项目！", ParantForm);
                return false;
            }

            if (pubBidder.IsSubmitFile == 0)
            {
                MessageBoxWin.Show("未递交投标文件！");
                return false;
            }

            DateTime serverTime = CommonHelperEx.GetCurrentTime();
            // Decryption is allowed only after bidOpenDate, using server time. Except for
            // second-bid sections, it must also happen by bidOpenDate plus OpenDecipheringTime
            // minutes. For example, an opening at 09:00 with 30 minutes allows any time after
            // 09:00 up to 09:30 inclusive.
            if (serverTime <= GlobalVariableEx.bidOpenDate)
            {
                MessageBoxWin.ShowTip("此项目尚未开标！", ParantForm);
                return false;
            }

            if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1 && serverTime > GlobalVariableEx.bidOpenDate.AddMinutes(GlobalVariableEx.CurrentBidsection.OpenDecipheringTime))
            {
                MessageBoxWin.ShowTip("此项目开标已结束！", null);
                return false;
            }

            if (pubBidder.IsSign != 1) 
            {
                MessageBoxWin.ShowTip("您尚未签到，请签到后再解密", ParantForm);
                return false;
            }

            // Builds the same FileTitle and FileType filter as bw_DoWork, so the record found here
            // is the one the grid lists.
            AttachmentDto Searchdto = new AttachmentDto();
            Searchdto.FileTitle = this.fileTitle;
            Searchdto.BidderID = GlobalVariableEx.CurrentUser.Companyid;
            Searchdto.FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.BidSection.ToInt32().ToString() ? AttFileType.PreBidFile.ToInt32() : AttFileType.BidFile.ToInt32();
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                Searchdto.FileType = AttFileType.BizTenderFile.ToInt32();
            }
            Searchdto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;

            bidKey = ContractMrg.CreateProxy<IBidFileKeysBLL>().GetDecryptBidFileByBidder(Searchdto);
            if (bidKey.IsBidderDecrypt == 1)
            {
                MessageBoxWin.ShowTip("您已解密，不能重复解密！", ParantForm);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the key record into the relation view model that BidderDecrypt expects. With
        /// IsBidderDecrypt true, the bidder decryption time is set to now and the IP is taken from
        /// this machine, keeping the manager fields from the record. With false, the manager time
        /// is set instead. Exceptions are logged and the partly filled model is still returned.
        /// </summary>
        private BidderAttachmentRelationVM GetFileKeysVM(BidFileKeysDto dto, bool IsBidderDecrypt = true)
        {
            BidderAttachmentRelationVM model = new BidderAttachmentRelationVM();
            try {
                model.BidFileMemo = dto.Memo;
                model.SectionSourceID = dto.SectionSourceID;
                model.TenderDecryptKey = dto.TenderDecryptKey;
                model.TenderEncrypKey = dto.TenderEncrypKey;
                model.ID = dto.RelationID;
                model.AttID = dto.AttachID;
                model.BidFileID = dto.ID;
                model.BidderID = dto.BidderID;
                model.BidFileMemo = dto.Memo;
                model.IsBidderDecrypt = dto.IsBidderDecrypt;
                model.IsManagerDecrypt = dto.IsManagerDecrypt;
                model.Memo = dto.Memo;
                model.UploadTime = dto.UploadTime;
                model.IsRevert = dto.IsRevert;
                model.RevertTime = dto.RevertTime;
                model.IsImportSuccess = dto.IsImportSuccess;
                model.BidderEncrypKey = dto.BidderEncrypKey;
                model.BidderDecryptKey = dto.BidderDecryptKey;
                if (IsBidderDecrypt)
                {
                    model.BidderDecryptTime = CommonHelperEx.GetCurrentTime();
                    model.ManagerDecryptTime = dto.ManagerDecryptTime;
                    model.DecrypIP = BridaLin.Common.Utility.GetSystemInfo.Get_UserIP();
                }
                else
                {
                    model.BidderDecryptTime = dto.BidderDecryptTime;
                    model.ManagerDecryptTime = CommonHelperEx.GetCurrentTime();
                    model.DecrypIP = dto.DecrypIP;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return model;
        }
        
        /// <summary>
        /// Sets fileTitle and the labels and buttons for the phase before GetBidder starts. Both
        /// the list query and the later decryption depend on that title. It then shows the matching
        /// opening system node's state.
        /// </summary>
        private void ucDecrypt_Load(object sender, EventArgs e)
        {
            fileTitle = "投标文件";
            this.btnGoNext.Visible = true;
            if (this.decryptState == (int)FlowState.DecryptTech)
            {
                this.lblTitle.Text = "技术标文件解密情况";
                this.fileTitle = "投标文件（技术标）";
                this.submitButton1.Text = "去查看技术标结果";
                this.btnGoNext.Visible = false;
                this.submitButton1.Visible = true;
            }
            else if (this.decryptState == (int)FlowState.DecryptBizt)
            {
                this.lblTitle.Text = "商务标文件解密情况";
                this.fileTitle = "投标文件（商务标）";
                this.submitButton1.Text = "去查看商务标结果";
                this.btnGoNext.Visible = false;
                this.submitButton1.Visible = true;
            }else
            {
                this.btnGoNext.Visible = false;
                this.submitButton1.Visible = false;
            }

            this.flowLayoutPanel1.PerformLayout();


            GetBidder();
            //查询开标节点
            BidSectionVM vm = new BidSectionVM()
            {
                SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                AuditType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? (int)AuditType.BidSection : (int)AuditType.BidFile,
            };
            ISystemNodeBLL proxy = ContractMrg.CreateProxy<ISystemNodeBLL>();
            var sysNodes = proxy.GetSystemNodeList(vm);
            string openTitle = "开标";
            SystemNodeVM currSysNode = null;
            // Each phase reads its own node: level 1 Open for Decrypt, and level 2 OpenTech1 or
            // OpenTech2 for the technical and business phases. If no node matches, lblOpenResult
            // stays hidden.
            if (this.decryptState == (int)FlowState.Decrypt)
            {
                currSysNode = sysNodes.Where(s => s.Level == 1 && s.NodeType == (int)EvalNodeType.Open).FirstOrDefault();
            }
            else if (this.decryptState == (int)FlowState.DecryptTech)
            {
                openTitle = "一阶段开标";
                currSysNode = sysNodes.Where(s => s.Level == 2 && s.NodeType == (int)EvalNodeType.OpenTech1).FirstOrDefault();
            }
            else if (this.decryptState == (int)FlowState.DecryptBizt)
            {
                openTitle = "二阶段开标";
                currSysNode = sysNodes.Where(s => s.Level == 2 && s.NodeType == (int)EvalNodeType.OpenTech2).FirstOrDefault();
            }
            if (currSysNode != null)
            {
                this.lblOpenResult.Visible = true;
                if (currSysNode.SysNodeState == (int)BidFlowNodeState.NotStart)
                {
                    this.lblOpenResult.Text = openTitle + "未开始";
                }
                else if (currSysNode.SysNodeState == (int)BidFlowNodeState.InProcess)
                {
                    this.lblOpenResult.Text = openTitle + "进行中";
                }
                else if (currSysNode.SysNodeState == (int)BidFlowNodeState.Complete || currSysNode.SysNodeState == (int)BidFlowNodeState.SysBreak)
                {
                    this.lblOpenResult.Text = openTitle + "已结束";
                }
            }

        }

        /// <summary>
        /// Moves the flow on only when the bidder's first row has IsBidderDecrypt 1. It finishes
        /// the next system node from GlobalVariableEx.lstSystemNode, then raises GotoNext with the
        /// next state. Nothing happens when no handler is attached.
        /// </summary>
        private void btnGoNext_Click(object sender, EventArgs e)
        {
            if (lstBidder == null || (lstBidder != null && lstBidder.Count == 0)
                 || (lstBidder != null && lstBidder.Count > 0 && lstBidder.FirstOrDefault().IsBidderDecrypt != 1))
            {
                MessageBoxWin.ShowTip("请先解密文件！", this.FindForm());
                return;
            }
            if (GotoNext != null)
            {
                int nextState = 0;
                SystemNodeVM nextSysNode = null;
                // Decrypt leads to OpenTech, DecryptTech to OpenBiz and DecryptBizt to CheckOpen.
                // Any other state passes 0 and a null node.
                if (this.decryptState == (int)FlowState.Decrypt)
                {
                    nextState = (int)FlowState.OpenTech;
                    nextSysNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Decrypt && a.Level == 2).FirstOrDefault();
                }
                else if (this.decryptState == (int)FlowState.DecryptTech)
                {
                    nextState = (int)FlowState.OpenBiz;
                    nextSysNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.Decrypt && a.Level == 2).FirstOrDefault();
                }
                else if (this.decryptState == (int)FlowState.DecryptBizt)
                {
                    nextState = (int)FlowState.CheckOpen;
                    nextSysNode = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == (int)EvalNodeType.DecryptBusinessbid && a.Level == 2).FirstOrDefault();
                }
                
                CommonHelperEx.FinishSysNode(nextSysNode);
                GotoNext(nextState);
            }
        }
        
        /// <summary>
        /// Builds the orange hover link. Its click is wired to btnDecrypt_Click, so clicking a
        /// hovered cell starts decryption just like the designer editor btnDecrypt.
        /// </summary>
        private void InitHoverHyperLinkEdit()
        {
            hoverLinkEdit = new RepositoryItemMyHyperLinkEdit();
            hoverLinkEdit.Appearance.Options.UseTextOptions = true;
            hoverLinkEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            hoverLinkEdit.AutoHeight = false;
            hoverLinkEdit.Caption = "去解密";
            hoverLinkEdit.NullText = "去解密";
            hoverLinkEdit.LinkColor = Color.FromArgb(255, 104, 3);
            hoverLinkEdit.Click += new EventHandler(btnDecrypt_Click);
        }

        private void InitDecryptHyperLinkEdit()
        {
            DecryptCompleteLinkEdit = new RepositoryItemMyHyperLinkEdit();
            DecryptCompleteLinkEdit.Appearance.Options.UseTextOptions = true;
            DecryptCompleteLinkEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            DecryptCompleteLinkEdit.AutoHeight = false;
            DecryptCompleteLinkEdit.Caption = "已解密";
            DecryptCompleteLinkEdit.NullText = "已解密";
            DecryptCompleteLinkEdit.LinkColor = Color.Black;
            DecryptCompleteLinkEdit.ReadOnly = true;
        }

        /// <summary>
        /// Chooses the decrypt cell's editor. Until the mouse has hovered a cell, the column keeps
        /// its ColumnEdit. After that, a decrypted row gets the read-only editor, the hovered cell
        /// gets the orange link, and the other cells get the blue btnDecrypt.
        /// </summary>
        private void gridView6_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column == gcDecrypt)
            {
                if (currColumn == null || currRowHandle == -1) return;
                var info = lstBidder.FirstOrDefault();
                if (info.IsBidderDecrypt == 1)
                {
                    e.RepositoryItem = DecryptCompleteLinkEdit;
                }
                else
                {
                    if (e.Column == currColumn && e.RowHandle == currRowHandle)
                        e.RepositoryItem = hoverLinkEdit;
                    else
                        e.RepositoryItem = btnDecrypt;
                }
            }
        }

        /// <summary>
        /// Only cells in data rows count. Both the newly hovered cell and the previously hovered
        /// one are repainted, so the old cell drops the hover editor before currRowHandle and
        /// currColumn move on.
        /// </summary>
        private void gridView6_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = gridView6.CalcHitInfo(e.Location);
            if (hitInfo.HitTest == GridHitTest.RowCell)
            {
                gridView6.RefreshRowCell(hitInfo.RowHandle, hitInfo.Column);
                gridView6.RefreshRowCell(currRowHandle, currColumn);
                currRowHandle = hitInfo.RowHandle;
                currColumn = hitInfo.Column;
            }
        }

        /// <summary>
        /// Attached to gridView6 by the designer. It applies the same focused-cell colour as
        /// gridView6_RowCellStyle.
        /// </summary>
        private void gridView2_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Column == gcDecrypt && e.RowHandle == view.FocusedRowHandle)
            {
                e.Appearance.Options.UseForeColor = true;
                e.Appearance.ForeColor = Color.FromArgb(46, 131, 255);
            }
        }


        /// <summary>
        /// Loads certificates through the collection with CryptoInterface 3 and the given provider
        /// module, filtering by KeyUsage only when it is not 0. One certificate is taken directly,
        /// and more than one opens a selection dialog. A chosen certificate is refused when server
        /// time is past its NotAfter. Codes go to msg as listed in UseCADecryptFile, and the fields
        /// certificate and certificateX are overwritten as a side effect.
        /// </summary>
        private CertificateLib.CertificateX GetCertificateX(out int msg, int KeyUsage = 0)
        {
            msg = 0;
            try
            {
                certificate = new CertificateCollectionXClass();
                certificate.CryptoInterface = 3;
                if (KeyUsage != 0)
                {
                    certificate.CF_KeyUsage = KeyUsage;
                }
                certificate.ProviderModuleName = "SKF_USBKey_XS.dll";

                int rowCount = certificate.Load();
                if (rowCount == 0)
                {
                    msg = 1;
                    return null;
                }
                else if (rowCount == 1)
                {
                    certificateX = certificate.GetAt(0);
                }
                else
                {
                    certificateX = certificate.SelectCertificateDialog();                    
                }
                // A cancelled selection dialog leaves certificateX null. The method sets code 2
                // and still reaches the final return, which then returns null.
                if (certificateX == null)
                {
                    msg = 2;
                }
                else
                {

                    string Notafter = certificateX.NotAfterSystemTime;
                    // A NotAfter value that cannot be parsed throws here and ends in the catch
                    // with code 3.
                    DateTime notAfter = System.DateTime.Parse(Notafter);
                    var resultCurr = CommonHelperEx.getServerTime();
                    if (resultCurr.Item1 == false)
                    {
                        msg = 4;
                        MessageBoxWin.ShowTip("获取服务器时间失败!", this.FindForm());
                        return null;
                    }
                    var tsNowPlat = resultCurr.Item2;
                    if (tsNowPlat > notAfter)
                    {
                        msg = 5;
                        MessageBoxWin.ShowTip("加密证书已过期,请续费CA证书！", this.FindForm());
                        return null;
                    }

                }

                return certificateX;
            }
            catch (Exception)
            {
                msg = 3;
                return null;
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose rather than
        /// from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panel2 holds panel1 and the two hidden overlay labels; panel1 holds the
        /// header panel3 above the grid. The decrypt column's default editor btnDecrypt calls
        /// btnDecrypt_Click, and both header buttons call btnGoNext_Click. The
        /// gridView2_RowCellStyle handler is attached to gridView6.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDecrypt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDecrypt = new RepositoryItemMyHyperLinkEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblOpenResult = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.submitButton1 = new BridaLin.Base.Utility.SubmitButton();
            this.btnGoNext = new BridaLin.Base.Utility.SubmitButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDecrypt)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            this.gridView4.Name = "gridView4";
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(846, 526);
            this.panel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridControl1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(846, 526);
            this.panel1.TabIndex = 53;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 44);
            this.gridControl1.MainView = this.gridView6;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnDecrypt});
            this.gridControl1.Size = new System.Drawing.Size(846, 482);
            this.gridControl1.TabIndex = 53;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView6});
            // 
            // gridView6
            // 
            this.gridView6.ActiveFilterEnabled = false;
            this.gridView6.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.gridView6.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.gridView6.Appearance.FocusedRow.BorderColor = System.Drawing.Color.White;
            this.gridView6.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView6.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridView6.Appearance.GroupPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.gridView6.Appearance.GroupPanel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.gridView6.Appearance.GroupPanel.Options.UseFont = true;
            this.gridView6.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView6.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView6.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView6.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView6.Appearance.Row.Options.UseFont = true;
            this.gridView6.ColumnPanelRowHeight = 33;
            this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gcDecrypt});
            this.gridView6.GridControl = this.gridControl1;
            this.gridView6.GroupPanelText = "文件解密情况表";
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsCustomization.AllowFilter = false;
            this.gridView6.OptionsFilter.AllowFilterEditor = false;
            this.gridView6.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            this.gridView6.OptionsView.ShowIndicator = false;
            this.gridView6.RowHeight = 30;
            this.gridView6.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView2_RowCellStyle);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "序号";
            this.gridColumn1.FieldName = "SortNumber";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 85;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "投标人";
            this.gridColumn2.FieldName = "BidderName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 214;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "投标文件解密情况";
            this.gridColumn3.FieldName = "DecryptState";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 180;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "标书状况";
            this.gridColumn4.FieldName = "DecryptDescription";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Width = 185;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "文件解密时间";
            this.gridColumn5.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "BidderDecryptTime";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 267;
            // 
            // gcDecrypt
            // 
            this.gcDecrypt.AppearanceCell.Options.UseTextOptions = true;
            this.gcDecrypt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcDecrypt.AppearanceHeader.Options.UseTextOptions = true;
            this.gcDecrypt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcDecrypt.Caption = "操作";
            this.gcDecrypt.ColumnEdit = this.btnDecrypt;
            this.gcDecrypt.Name = "gcDecrypt";
            this.gcDecrypt.OptionsColumn.FixedWidth = true;
            this.gcDecrypt.Visible = true;
            this.gcDecrypt.VisibleIndex = 4;
            this.gcDecrypt.Width = 97;
            // 
            // btnDecrypt
            // 
            this.btnDecrypt.AutoHeight = false;
            this.btnDecrypt.Caption = "去解密";
            this.btnDecrypt.LinkColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnDecrypt.Name = "btnDecrypt";
            this.btnDecrypt.NullText = "去解密";
            this.btnDecrypt.Click += new System.EventHandler(this.btnDecrypt_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblOpenResult);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(846, 44);
            this.panel3.TabIndex = 52;
            // 
            // lblOpenResult
            // 
            this.lblOpenResult.AutoSize = true;
            this.lblOpenResult.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblOpenResult.ForeColor = System.Drawing.Color.Red;
            this.lblOpenResult.Location = new System.Drawing.Point(152, 15);
            this.lblOpenResult.Name = "lblOpenResult";
            this.lblOpenResult.Size = new System.Drawing.Size(69, 20);
            this.lblOpenResult.TabIndex = 3;
            this.lblOpenResult.Text = "开标情况";
            this.lblOpenResult.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.flowLayoutPanel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(444, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(402, 44);
            this.panel4.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.submitButton1);
            this.flowLayoutPanel1.Controls.Add(this.btnGoNext);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(160, 11);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(234, 27);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // submitButton1
            // 
            this.submitButton1.BaseColor = System.Drawing.Color.Transparent;
            this.submitButton1.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.submitButton1.Location = new System.Drawing.Point(107, 3);
            this.submitButton1.Name = "submitButton1";
            this.submitButton1.Size = new System.Drawing.Size(124, 23);
            this.submitButton1.TabIndex = 5;
            this.submitButton1.Text = "去查看技术标结果";
            this.submitButton1.UseVisualStyleBackColor = true;
            this.submitButton1.Click += new System.EventHandler(this.btnGoNext_Click);
            // 
            // btnGoNext
            // 
            this.btnGoNext.BaseColor = System.Drawing.Color.Transparent;
            this.btnGoNext.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnGoNext.Location = new System.Drawing.Point(5, 3);
            this.btnGoNext.Name = "btnGoNext";
            this.btnGoNext.Size = new System.Drawing.Size(96, 23);
            this.btnGoNext.TabIndex = 4;
            this.btnGoNext.Text = "去查看结果";
            this.btnGoNext.UseVisualStyleBackColor = true;
            this.btnGoNext.Visible = false;
            this.btnGoNext.Click += new System.EventHandler(this.btnGoNext_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(3, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(129, 20);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "投标文件解密情况";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BridaLin.BidMaker.UI.Properties.Resources.blueLine;
            this.pictureBox1.Location = new System.Drawing.Point(0, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(2, 17);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(846, 526);
            this.label2.TabIndex = 50;
            this.label2.Text = "解密后才能查看解密数据";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(846, 526);
            this.label1.TabIndex = 49;
            this.label1.Text = "签到后才能查看开标数据";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // gridView5
            // 
            this.gridView5.Name = "gridView5";
            // 
            // ucNewDecrypt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "ucNewDecrypt";
            this.Size = new System.Drawing.Size(846, 526);
            this.Load += new System.EventHandler(this.ucDecrypt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDecrypt)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owned by this control and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AxOCXTOCHENLib.AxOcxToFennerel axOcxToFennerel1;
        /// <summary>
        /// The certificate collection, set either by the password dialog or by GetCertificateX.
        /// </summary>
        private CertificateLib.CertificateCollectionX certificate;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gcDecrypt;
        /// <summary>
        /// Default editor of the decrypt column, set by the designer. gridView6_CustomRowCellEdit
        /// also gives it to the cells that are not hovered.
        /// </summary>
        private RepositoryItemMyHyperLinkEdit btnDecrypt;
        private System.Windows.Forms.Panel panel4;
        private BridaLin.Base.Utility.SubmitButton btnGoNext;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BridaLin.Base.Utility.SubmitButton submitButton1;
        private System.Windows.Forms.Label lblOpenResult;
    }
}
