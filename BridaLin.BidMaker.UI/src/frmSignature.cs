using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 开标记录签章：把导出的 Word 开标记录转成 PDF 显示，投标人签章后作为签章记录上传
    /// </summary>
    public partial class frmSignature : frmOut
    {
        /// <summary>
        /// 导出的开标记录（Word）
        /// </summary>
        private string docPath;
        /// <summary>
        /// 上传类型（UploadFileType）
        /// </summary>
        private int uploadFileType;
        /// <summary>
        /// 显示和签章的 PDF
        /// </summary>
        private string pdfPath;

        public frmSignature(string docPath, int uploadFileType)
        {
            InitializeComponent();
            this.docPath = docPath;
            this.uploadFileType = uploadFileType;
            SetTitle("开标记录签章");
        }

        private void frmSignature_Load(object sender, EventArgs e)
        {
            bool isLoadSuccess = false;
            frmWaiting waiting = new frmWaiting(true);
            waiting.DoAction += delegate (BackgroundWorker bw)
            {
                try
                {
                    bw.ReportProgress(1, "正在生成开标记录...");
                    pdfPath = Path.Combine(Path.GetDirectoryName(docPath), Path.GetFileNameWithoutExtension(docPath) + ".pdf");
                    if (Path.GetExtension(docPath).ToLower() == ".pdf")
                    {
                        pdfPath = docPath;
                    }
                    else
                    {
                        CommonHelperEx.ConvertWordToPdf(docPath, pdfPath);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };
            waiting.ShowDialog(this);
            if (File.Exists(pdfPath))
            {
                AxHWPostil1.CloseFile();
                AxHWPostil1.XSOpenFile(pdfPath, "");
                isLoadSuccess = AxHWPostil1.GetPageCounts() > 0;
            }
            if (!isLoadSuccess)
            {
                MessageBoxWin.ShowTip("开标记录加载失败，请重试！", ConfirmButtonType.OK, this);
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(pdfPath) || !File.Exists(pdfPath))
            {
                MessageBoxWin.ShowTip("开标记录未生成！", ConfirmButtonType.OK, this);
                return;
            }
            if (AxHWPostil1.GetCurrentSignatureCount() < 1)
            {
                MessageBoxWin.ShowTip("开标记录未签章，请签章！", ConfirmButtonType.OK, this);
                return;
            }
            if (!MessageBoxWin.ShowQuestion("确定上传已签章的开标记录？", ConfirmButtonType.ConfirmCancle, false, this))
            {
                return;
            }
            AxHWPostil1.Save();
            bool isSuccess = false;
            frmWaiting waiting = new frmWaiting(true);
            waiting.DoAction += delegate (BackgroundWorker bw)
            {
                try
                {
                    bw.ReportProgress(1, "正在上传开标记录...");
                    SignatureRecordVM record = new SignatureRecordVM()
                    {
                        ID = Guid.NewGuid().ToString(),
                        BidsectionID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                        FileName = Path.GetFileName(pdfPath),
                        FileContent = File.ReadAllBytes(pdfPath),
                        UploadFileID = Guid.NewGuid().ToString(),
                        CurrentSignaturer = GlobalVariableEx.CurrentUser.UserName,
                        CheckOutTime = CommonHelperEx.GetCurrentTime(),
                        SignatureResult = uploadFileType.ToString(),
                        Creater = GlobalVariableEx.CurrentUser.UserId,
                        CreateTime = CommonHelperEx.GetCurrentTime()
                    };
                    isSuccess = ContractMrg.CreateProxy<ISignatureRecordBLL>().Insert(record);
                    if (isSuccess)
                    {
                        // 记下本投标人已确认开标结果（开标步骤据此恢复进度）
                        BidderSigninOpenDataVM openData = new BidderSigninOpenDataVM()
                        {
                            ID = Guid.NewGuid().ToString(),
                            BidderID = GlobalVariableEx.CurrentUser.Companyid,
                            SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                            FileNme = record.FileName,
                            OpenBidType = GetOpenBidType(),
                            FileContent = record.FileContent,
                            AuditType = GlobalVariableEx.CurrentBidsection.IsPrePart == null ? 0 : Convert.ToInt32(GlobalVariableEx.CurrentBidsection.IsPrePart),
                            AttRelaID = record.UploadFileID,
                            Creator = GlobalVariableEx.CurrentUser.UserId,
                            CreateTime = record.CreateTime
                        };
                        isSuccess = ContractMrg.CreateProxy<IBidderSigninOpenDataBLL>().Insert(openData);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };
            waiting.ShowDialog(this);
            if (isSuccess)
            {
                CommonHelperEx.SendMessage("投标人" + GlobalVariableEx.CurrentUser.UserCompany + "已确认开标结果", "确认开标结果");
                MessageBoxWin.Show("上传成功");
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBoxWin.ShowTip("上传失败，请重试！", ConfirmButtonType.OK, this);
            }
        }

        /// <summary>
        /// 开标结果确认记录的类型：一阶段、技术标或商务标
        /// </summary>
        private int GetOpenBidType()
        {
            if (uploadFileType == (int)UploadFileType.SignedTechBidOpeningLists)
            {
                return (int)OpenBidFileType.TechPoint;
            }
            if (uploadFileType == (int)UploadFileType.SignedCommercialBidOpeningSheets)
            {
                return (int)OpenBidFileType.BusinessPoint;
            }
            return (int)OpenBidFileType.OwnerPoint;
        }

        private void frmSignature_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                AxHWPostil1.CloseFile();
            }
            catch
            {
            }
        }

        private void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            AxHWPostil1.FX_SignPDF_AddAboutLicense(GlobalInI.DriveLicese);
            AxHWPostil1.ShowToolBarButton((short)XSPDFComSDKEpLib.XS_TOOL_BUTTON.XS_TOOL_BUTTON_OpenFile, false);
            AxHWPostil1.ShowToolBarButton((short)XSPDFComSDKEpLib.XS_TOOL_BUTTON.XS_TOOL_BUTTON_SaveAsFile, false);
        }
    }
}
