/*
 * Shows a bid PDF in the XSPDF ActiveX control and prints it. The constructor stores the path and
 * shows the two stage buttons only for a second-stage bid. Load opens the stored path through
 * LoadPDF, and the stage buttons reopen the viewer on the technical or business PDF built under
 * the current bid section's temp folder. LoadPDF runs the close and open work inside a modal
 * waiting dialog's background action.
 */
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using AxXSPDFComSDKEpLib;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    public partial class FrmPdfView : BaseUIForm
    {
        private string strPath = string.Empty;
        public FrmPdfView(string pdfPath,string title,bool IsSecondBid=false)
        {
            InitializeComponent();
            // Turns off the cross-thread check for the whole process.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            base.Title = title;
            if (IsSecondBid)
            {
                this.imageButton1.Visible = true;
                this.imageButton2.Visible = true;
            }
            else
            {
                this.imageButton1.Visible = false;
                this.imageButton2.Visible = false;
            }
            this.strPath = pdfPath;
        }

        private void LoadPDF(string pdfPath)
        {
            frmWaiting waiting = new frmWaiting(true, 30000);
            try
            {
                waiting.DoAction += (BackgroundWorker bgw) =>
                {
                    bgw.ReportProgress(0, "正在读取文件,请稍等...");
                    this.Invoke((MethodInvoker)(() =>
                    {
                    if (File.Exists(pdfPath))
                    {
                        // The current document is always closed first; when the new path doesn't
                        // exist, the viewer is left with no file open.
                        this.AxHWPostil1.CloseFile();
                        GC.Collect();
                        this.AxHWPostil1.XSOpenFile(pdfPath, "");
                    }
                    else
                    {
                        this.AxHWPostil1.CloseFile();
                        GC.Collect();
                    }
                    }));
                    // The action closes the waiting dialog itself, which ends the ShowDialog call
                    // below.
                    waiting.SafeInvoke(() =>
                    {
                        waiting.Close();
                        waiting.Dispose();
                    });
                };
                waiting.ShowDialog(this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                waiting.Close();
                waiting.Dispose();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // An empty file path from the control means no document is open, so printing is
            // skipped.
            if (!string.IsNullOrEmpty(this.AxHWPostil1.FX_SignPDF_GetFilePath()))
            {
                this.AxHWPostil1.PrintWithDialog();
            }
        }


        private void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            AxHWPostil1.FX_SignPDF_AddAboutLicense(GlobalInI.DriveLicese);
            // Three toolbar buttons are hidden by index, each index written as a number minus 17.
            this.AxHWPostil1.ShowToolBarButton((Int16)(59 - 17), false);          
            this.AxHWPostil1.ShowToolBarButton((Int16)(53 - 17), false);
            this.AxHWPostil1.ShowToolBarButton((Int16)(51 - 17), false);   
        }

        private void FrmPdfView_Load(object sender, EventArgs e)
        {
            LoadPDF(this.strPath);
        }

        private void imageButton1_Click(object sender, EventArgs e)
        {
            // With a bid section ID of "S1", the path is
            // DocumentTemp\S1\BidFilesCreate\TechBid\投标文件（技术标）.pdf.
            // GlobalVariableEx.CurrentBidsection must already be set.
            string path = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, @"BidFilesCreate");
            string pdfpath = Path.Combine(path, @"TechBid", "投标文件（技术标）.pdf");
            LoadPDF(pdfpath);
        }

        private void imageButton2_Click(object sender, EventArgs e)
        {
            // Same as the first-stage button, except it uses the BusBid folder and the business
            // bid file name.
            string path = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, @"BidFilesCreate");
            string pdfpath = Path.Combine(path, @"BusBid", "投标文件（商务标）.pdf");
            LoadPDF(pdfpath);
        }
    }
}
