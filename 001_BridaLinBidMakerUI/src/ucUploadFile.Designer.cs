using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Pdf;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.Properties;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        #region EvenHandler Section

        private void btnReceipt_Click(object sender, EventArgs e)
        {
            if (GlobalVariableEx.CurrentUser == null || GlobalVariableEx.CurrentProject == null)
            {
                return;
            }

            var proxy = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Http);
            //获取文件
            var template = proxy.GetBidderFileList(new AttachmentDto()
            {
                FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PrePart.ToNumericString() ? 4 : 3,
                SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim(),
            });
            BidderAttachmentRelationVM currmodel = null;
            if (template == null || template.ToList().Count < 0)
            {
                return;
            }
            var form = this.FindForm();
            var model = template.Where(item => item.IsRevert == 0);
            if (model.Count() <= 0)
            {
                MessageBoxWin.ShowTip("文件已撤销，请重新上传，获取回执单", ConfirmButtonType.OK, form);
            }
            else
            {
                currmodel = model.OrderByDescending(item => item.RevertTime).First();
                var info = new UserControls.ucReceipt.ReceiptInfo
                {
                    ReceiptNum = currmodel.AttID,
                    ProjectName = GlobalVariableEx.CurrentProject.BidSectionName,
                    ProjectNum = GlobalVariableEx.CurrentProject.BidSectionNum,
                    CreateTime = (currmodel.UploadTime ?? DateTime.MinValue).ToString("yyyy-MM-dd HH:mm:ss"),
                    BidderName = GlobalVariableEx.CurrentUser.UserCompany
                };
                if (GlobalVariableEx.CurrentProject.TendProjectNo != GlobalVariableEx.CurrentProject.BidSectionNum)
                {
                    info.ProjectName = GlobalVariableEx.CurrentProject.TendProjectName + "-" + GlobalVariableEx.CurrentProject.BidSectionName;
                    info.ProjectNum = GlobalVariableEx.CurrentProject.TendProjectNo + "/" + GlobalVariableEx.CurrentProject.BidSectionNum;
                }

                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    info.FileType = "资格预审申请文件";
                }
                else
                {
                    info.FileType = "投标文件";
                }
                var frm = new UserControls.ucReceipt(info);
                frm.ShowDialog(this);
            }
        }

        private void btnGotoOpenBid_Click(object sender, EventArgs e)
        {
            var bidderFileList =
                ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Http).GetBidderFileList(new AttachmentDto()
                {
                    FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PrePart.ToNumericString() ? 4 : 3,
                    SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                    BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim(),
                }).ToList();

            if ((bidderFileList == null || bidderFileList.Count <= 0) ||
                (bidderFileList.Where(a => a.IsRevert == 0 || a.IsRevert == null) == null
                 || bidderFileList.Where(a => a.IsRevert == 0 || a.IsRevert == null).Count() <= 0))
            {
                string tip = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审申请文件" : "投标文件";
                MessageBoxWin.ShowTip("请先上传" + tip, ConfirmButtonType.OK, FindForm());
            }
            else
            {
                if (gotoOpenBidEvent != null)
                {
                    gotoOpenBidEvent(sender, e);
                }
            }

        }

        private void InitHoverHyperLinkEdit()
        {

            hoverLinkEdit = new RepositoryItemMyHyperLinkEdit();
            hoverLinkEdit.Appearance.Options.UseTextOptions = true;
            hoverLinkEdit.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            hoverLinkEdit.AutoHeight = false;
            hoverLinkEdit.Caption = "撤回";
            hoverLinkEdit.NullText = "撤回";
            hoverLinkEdit.LinkColor = System.Drawing.Color.FromArgb(255, 104, 3);
            hoverLinkEdit.Click += btnRevert_Click;
        }

        void gridView2_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
           
            if (e.Column != gcRollback)
               return;
            if (currColumn == null || currRowHandle == -1)
                return;
            GridView view = sender as GridView;
            if (e.Column == currColumn && e.RowHandle == currRowHandle)
                e.RepositoryItem = hoverLinkEdit;
            else
                e.RepositoryItem = btnRevert;
        }

        void gridView1_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = bandedGridView1.CalcHitInfo(e.Location);
            if (hitInfo.HitTest == GridHitTest.Row)
            {
                //刷新当前所在单元格
                bandedGridView1.RefreshRowCell(hitInfo.RowHandle, hitInfo.Column);
                //刷新之前所在单元格
                bandedGridView1.RefreshRowCell(currRowHandle, currColumn);
                //保存当前行及列
                currRowHandle = hitInfo.RowHandle;
                currColumn = hitInfo.Column;
            }
        }

        private void UpdateGridSize()
        {
            try
            {
                if (!gridControl2.Visible || gridControl2.DataSource == null)
                {
                    return;
                }

                var vi = bandedGridView2.GetViewInfo() as GridViewInfo;
                // Get the scrollInfo type member
                var fieldInfo = typeof(GridView).GetField("scrollInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                var info = (DevExpress.XtraGrid.Scrolling.ScrollInfo)fieldInfo.GetValue(bandedGridView2);

                int width = vi.ViewRects.IndicatorWidth;
                if (info.VScrollVisible) width += info.VScrollSize;
                int height = vi.CalcRealViewHeight(new System.Drawing.Rectangle(0, 0, plFileHistry.Width, plFileHistry.Height));
                if (info.HScrollVisible) height += info.HScrollSize;
                width = Math.Max(10, width);
                width = Math.Min(this.ClientSize.Width - gridControl2.Location.X, width);
                height = Math.Max(10, height);
                height = Math.Min(plFileHistry.Height - gridControl2.Location.Y, height);

                gridControl2.Size = new System.Drawing.Size(width, height);
                gridControl2.Height = height;
                bandedGridView2.LayoutChanged();
            }
            catch (Exception)
            {
            }
        }

        private void btnSaveDoc_Click(object sender, EventArgs e)
        {
            string defaultName = CommonHelperEx.GetDefaultFileName();
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "word 文档(*.doc)|*.doc|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = defaultName.Replace(".pdf", ".zip");
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string filePath = saveFileDialog.FileName;
            //解压后路径
            string BidFilesPath = Path.Combine(GlobalVariableEx.DocumentTemp,
                    GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");

            System.Collections.ArrayList lstPath = new System.Collections.ArrayList();
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                string outPath = System.IO.Path.Combine(BidFilesPath, "BasicBid", "投标文件.doc");

                string fileChapterPathObj = System.IO.Path.Combine(BidFilesPath, "BasicBid", GlobalVariableEx.XmlFileChapter);
                List<FileChapterVM> listChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(fileChapterPathObj);
                listChapterVM = listChapterVM.Where(item => item.FileChapterType == 0).OrderBy(l => l.SortNum).ToList();

                frmWaiting dlg = new frmWaiting(true, 30000);
                dlg.DoAction += (bkw) =>
                    {
                        bkw.ReportProgress(0, "正在合并文档,请稍等...");
                        PdfHelper.MergeWordFile(listChapterVM, outPath);
                        bkw.ReportProgress(0, "正在进行文档压缩,请稍等...");
                        //压缩
                        if (File.Exists(outPath))
                        {
                            List<string> filePaths = new List<string>() { outPath };
                            bool result = FileHelp.CreateZipFile(filePath, "", filePaths.ToArray());
                        }
                    };
                dlg.ShowDialog();
            }
            else if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                List<string> lstTemp = new List<string>();
                //第二阶段商务文件
                string outBusPath = System.IO.Path.Combine(BidFilesPath, "BusBid", "投标文件（商务标）.doc");

                //技术合并后本地路径
                string outTechPath = Path.Combine(BidFilesPath, "TechBid", "投标文件（技术标）.doc");

                frmWaiting dlg = new frmWaiting(true, 30000);
                dlg.DoAction += (bkw) =>
                    {
                        bkw.ReportProgress(0, "正在合并文档,请稍等...");
                        string fileChapterPathObjTech = Path.Combine(BidFilesPath, "TechBid", GlobalVariableEx.XmlFileChapter);
                        List<FileChapterVM> listChapterVMTech = XMLHelp.LoadFromXml<List<FileChapterVM>>(fileChapterPathObjTech);
                        listChapterVMTech = listChapterVMTech.Where(item => item.FileChapterType == 0).OrderBy(l => l.SortNum).ToList();

                        PdfHelper.MergeWordFile(listChapterVMTech, outTechPath);

                        string fileChapterPathObjBus = Path.Combine(BidFilesPath, "BusBid", GlobalVariableEx.XmlFileChapter);
                        List<FileChapterVM> listChapterVMBus = XMLHelp.LoadFromXml<List<FileChapterVM>>(fileChapterPathObjBus);
                        listChapterVMBus = listChapterVMBus.Where(item => item.FileChapterType == 0).OrderBy(l => l.SortNum).ToList();

                        PdfHelper.MergeWordFile(listChapterVMBus, outBusPath);

                        bkw.ReportProgress(0, "正在进行文档压缩,请稍等...");
                        //压缩
                        if (File.Exists(outTechPath) && File.Exists(outBusPath))
                        {
                            List<string> filePaths = new List<string>() { outBusPath, outTechPath };

                            bool result = FileHelp.CreateZipFile(filePath, "投标文件", filePaths.ToArray());
                        }
                    };
                dlg.ShowDialog();
            }

        }

        private void btnPrintFile_Click(object sender, EventArgs e)
        {
            List<string> lstPath = new List<string>();
            string BidFilesPath = Path.Combine(GlobalVariableEx.DocumentTemp,
                GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            string fileOneStageName = "一阶段投标文件.pdf";
            string fileTwoStageName = "二阶段投标文件.pdf";
            string techBidPdfPath = string.Empty;
            string busBidPdfPath = string.Empty;

            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                techBidPdfPath = System.IO.Path.Combine(BidFilesPath, "TechBid", "投标文件（技术标）.pdf");

                busBidPdfPath = System.IO.Path.Combine(BidFilesPath, "BusBid", "投标文件（商务标）.pdf");

                lstPath.Add(techBidPdfPath);
                lstPath.Add(busBidPdfPath);

                string openListFilePath = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp,
                    GlobalVariableEx.CurrentBidsection.bidSectionID, "OpenList.xml");

                if (File.Exists(openListFilePath))
                {
                    var openList = BridaLin.Common.Utility.XMLHelp.LoadFromXml<BridaLin.Model.Word.OpeningList>(openListFilePath);
                    if (openList.IsTwoStage == 1)
                    {
                        if (!string.IsNullOrEmpty(openList.OneStageMarkable))
                        {
                            fileOneStageName = openList.OneStageMarkable + ".pdf";
                        }
                        if (!string.IsNullOrEmpty(openList.TwoStageMarkable))
                        {
                            fileTwoStageName = openList.TwoStageMarkable + ".pdf";
                        }
                    }
                }
            }
            else
            {
                string busBidPath = System.IO.Path.Combine(BidFilesPath, "BasicBid", "投标文件.pdf");

                lstPath.Add(busBidPath);
                lstPath.Add(System.IO.Path.Combine(BidFilesPath, "PriceSection", "投标文件（报价）.pdf"));

                if (GlobalVariableEx.CurrentBidsection.IsHaveItemizedQuote) //有分项报价，需检查是否已上传分项报价
                {
                    string itemQuoteExtension = System.IO.Path.GetExtension(GlobalVariableEx.CurrentBidsection.PriceAttFileName);
                    lstPath.Add(System.IO.Path.Combine(BidFilesPath, "ItemizedQuoteSection", "投标文件（分项报价）" + itemQuoteExtension));
                }
            }

            //将生成的PDF是否存在做检验
            bool isSuccess = true;
            lstPath.ForEach(l =>
                {
                    if (!File.Exists(l))
                    {
                        MessageBoxWin.ShowTip(string.Format("文件不存在:{0}", Path.GetFileName(l)), ConfirmButtonType.OK);
                        isSuccess = false;
                    }
                });
            if (!isSuccess)
                return;
            
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                string documentTempNew = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
                string outTechPath = Path.Combine(documentTempNew, fileOneStageName);
                string outBusPath = Path.Combine(documentTempNew, fileTwoStageName);

                File.Copy(techBidPdfPath, outTechPath, true);
                File.Copy(busBidPdfPath, outBusPath, true);

                lstPath.Clear();
                lstPath.Add(outTechPath);
                lstPath.Add(outBusPath);
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = string.Format("投标文件|*{0}", ".zip");
            dialog.FileName = "投标文件";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            frmWaiting waitingForm = new frmWaiting(true, 30000);
            try
            {
            waitingForm.DoAction += bkg =>
                {
                    bkg.ReportProgress(0, "正在压缩文件...");
                    bool result = FileHelp.CreateZipFile(dialog.FileName, "投标文件", lstPath.ToArray());
                    this.SafeInvoke(() =>
                        {
                            if (result)
                            {
                                MessageBoxWin.Show("保存成功！");
                            }
                            else
                            {
                                MessageBoxWin.ShowTip("保存失败", ConfirmButtonType.OK, this.FindForm());
                            }
                        });
                };
                waitingForm.ShowDialog();

            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                foreach (var s in lstPath)
                {
                    File.Delete(s);
                }
            }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                waitingForm.Dispose();
                waitingForm.Close();
            }
        }

        /// <summary>
        /// 增加文件水印和打印时间
        /// </summary>
        /// <param name="lstFilePath"></param>
        private void AddWaterMarkAndTimeStampInBidFile(List<string> lstFilePath)
        {
            Document pdfDocument = null;
            try
            {        
            DateTime? lastModify;
            IBidFileKeysBLL proxy = ContractMrg.CreateProxy<IBidFileKeysBLL>();
            var bidderArrachModels = proxy.GetBidderFileList(new AttachmentDto()
            {
                FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.PrePart.ToNumericString() ? 4 : 3,
                SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim(),
            });
            if (bidderArrachModels != null && bidderArrachModels.Count() > 0)
            {
                var usefulModels = bidderArrachModels.Where(vm => vm.IsRevert == 0).ToList();
                if (usefulModels != null && usefulModels.Count>0)
                {
                    lastModify = usefulModels.FirstOrDefault().UploadTime;
                }
                else
                {
                    lastModify = DateTime.Now;
                }
            }
            else
            {
                lastModify = DateTime.Now;
            }
            //添加文件打印时间
            string content = lastModify.Value.ToString("yyyy/MM/dd HH:mm:ss");
            Aspose.Pdf.Facades.FormattedText fText = new Aspose.Pdf.Facades.FormattedText(content, System.Drawing.Color.Red, "Arial", Aspose.Pdf.Facades.EncodingType.Winansi, true, 8f);
            TextStamp textStamp = new TextStamp(fText);
            textStamp.Opacity = 0.3;
            textStamp.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Bottom;
            textStamp.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Right;
            textStamp.BottomMargin = 50;
            textStamp.RightMargin = 10;


            //加载图片水印
            var resourceImage = Resources.waterMark;
            MemoryStream memoryStream = new MemoryStream();//图片必须先放在内存里才能进行操作
            resourceImage.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
            ImageStamp imgStamp = new ImageStamp(memoryStream); //使用(System.IO.Stream)构造函数,可以避免文件锁定
            imgStamp.Background = false;
            imgStamp.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
            imgStamp.VerticalAlignment = Aspose.Pdf.VerticalAlignment.Center;
            imgStamp.RotateAngle = 45;
            imgStamp.Opacity = 0.2;
            imgStamp.Width = 300;
            imgStamp.Height = 300;

            //加载 pdf 文件
            List<string> lstFileNew = new List<string>();
            foreach (string filePath in lstFilePath)
            {
                pdfDocument = new Document(filePath);

                foreach (Page item in pdfDocument.Pages)
                {
                    item.AddStamp(textStamp);
                    item.AddStamp(imgStamp);
                }
                string path = AppDomain.CurrentDomain.BaseDirectory;
                string exts = Path.GetExtension(filePath);
                string newFileName = Path.GetFileNameWithoutExtension(filePath) + "(水印版)" + exts;
                string newFilePath = Path.Combine(path, newFileName);
                pdfDocument.Save(newFilePath);
                lstFileNew.Add(newFilePath);
                pdfDocument.Dispose();
            }

            lstFilePath.Clear();
            lstFilePath.AddRange(lstFileNew);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                if (pdfDocument != null)
                {
                    pdfDocument.Dispose();
                }
            }
            finally
            {
                if (pdfDocument != null) pdfDocument.Dispose();
            }

        }

        private void btt_ViewBidFile_Click(object sender, EventArgs e)
        {
            string BidFilesPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                string filePath = System.IO.Path.Combine(BidFilesPath, "BasicBid", "投标文件.pdf");
                string title = "投标文件预览";
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    title = "资格预审申请文件预览";
                }
                if (!File.Exists(filePath))
                {
                    MessageBoxWin.ShowTip("请至上传投标文件的电脑上查阅投标文件！", ConfirmButtonType.OK);
                    return;
                }
                FrmPdfView frm = new FrmPdfView(filePath, title);
                frm.ShowInTaskbar = false;
                frm.MaximizeBox = true;
                frm.ShowDialog(this);
            }
            else
            {
                string filePath = System.IO.Path.Combine(BidFilesPath, "TechBid", "投标文件（技术标）.pdf");
                string title = "投标文件预览";
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    title = "资格预审申请文件预览";
                }
                if (!File.Exists(filePath))
                {
                    MessageBoxWin.ShowTip("请至上传投标文件的电脑上查阅投标文件！", ConfirmButtonType.OK);
                    return;
                }

                FrmPdfView frm = new FrmPdfView(filePath, title, true);
                frm.ShowInTaskbar = false;
                frm.MaximizeBox = true;
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region helpMethod section

        private void ucUploadFile_Load(object sender, EventArgs e)
        {
            this.gdcNoticeList.Visible = false;

            this.toolTip1.SetToolTip(this.btnSaveToLocal, "保存未加密的.bzc投标文件");
            this.plNotice.Visible = false;
        }

        #endregion
    }
}
