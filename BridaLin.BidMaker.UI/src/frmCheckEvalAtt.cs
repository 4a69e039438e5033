/*
 * Shows a clarification attachment in an embedded PDF ActiveX viewer. Load picks one of three
 * sources: a PDF path opened in place, any other path converted to a PDF beside the original, or
 * in-memory FileContent written to a new PDF in the application directory. pdfReportPath records
 * only these generated files, so that FormClosing can close the viewer and delete them while
 * leaving an original PDF untouched. Errors during load and close are swallowed, leaving the
 * viewer empty. When the control reports it is ready, the license is applied and several toolbar
 * buttons are hidden.
 */
using System;
using System.Windows.Forms;
using BridaLin.ViewModel;
using BridaLin.Base.Utility;
using System.IO;

namespace BridaLin.BidMaker.UI
{
    public partial class frmCheckEvalAtt : frmOut
    {
        private ClarifyAttachVM clarifyAttachVM = null;
        /// <summary>
        /// Stays empty when an existing PDF is opened directly, so closing never deletes the
        /// attachment's own file.
        /// </summary>
        string pdfReportPath = string.Empty;

        public frmCheckEvalAtt(ClarifyAttachVM clarifyAttach)
        {
            InitializeComponent();
            SetTitle("询标附件");
            clarifyAttachVM = clarifyAttach;
        }

        private void frmCheckEvalAtt_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The viewer is closed first so that it releases the file before the delete.
                AxHWPostil1.CloseFile();
                if (!string.IsNullOrEmpty(pdfReportPath))
                {
                    if (File.Exists(pdfReportPath))
                    {
                        File.Delete(pdfReportPath);
                    }
                }
            }
            catch { }
            System.GC.Collect();
        }

        private void frmCheckEvalAtt_Load(object sender, EventArgs e)
        {
            try
            {

                // The path branch runs only when there is no file content and the path is
                // non-empty; otherwise the bytes are used.
                if (clarifyAttachVM.FileContent == null && clarifyAttachVM.filepath != null && !string.IsNullOrEmpty(clarifyAttachVM.filepath))
                {
                    if (AxHWPostil1 != null)
                    {
                        if (Path.GetExtension(clarifyAttachVM.filepath).ToLower() == ".pdf")
                        {
                            if (File.Exists(clarifyAttachVM.filepath))
                            {
                                AxHWPostil1.CloseFile();
                                AxHWPostil1.XSOpenFile(clarifyAttachVM.filepath, "");
                            }
                            // Returns even if the file is missing, so a missing PDF shows nothing
                            // instead of falling through to the byte path.
                            return;
                        }
                        else 
                        {
                            // For C:\a\reply.docx the PDF is written to C:\a\reply_<guid>.pdf; every
                            // extension other than .pdf goes through the Word converter.
                            pdfReportPath = System.IO.Path.Combine(Path.GetDirectoryName(clarifyAttachVM.filepath), Path.GetFileNameWithoutExtension(clarifyAttachVM.filepath) + "_" + Guid.NewGuid().ToString() + ".pdf");
                            CommonHelperEx.ConvertWordToPdf(clarifyAttachVM.filepath, pdfReportPath);
                            if (AxHWPostil1 != null)
                            {
                                if (File.Exists(pdfReportPath))
                                {
                                    AxHWPostil1.CloseFile();
                                    AxHWPostil1.XSOpenFile(pdfReportPath, "");
                                }
                            }
                            return;
                        }

                    }
                }


                // Reached when FileContent is set; if it is null and no path was given, the
                // MemoryStream constructor throws and the empty catch leaves the form blank.
                Stream FileStream = new MemoryStream(clarifyAttachVM.FileContent);

                // A fresh GUID name keeps several open attachment forms from writing to the same
                // temporary file.
                string pdfName = Guid.NewGuid().ToString() + ".pdf";
                pdfReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pdfName);

                byte[] bytePdf = new byte[FileStream.Length];
                FileStream.Read(bytePdf, 0, bytePdf.Length);
                //设置当前流的位置为流的开始 
                FileStream.Seek(0, System.IO.SeekOrigin.Begin);

                System.IO.FileStream fs = new System.IO.FileStream(pdfReportPath, System.IO.FileMode.OpenOrCreate);
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
                bw.Write(bytePdf);
                bw.Close();
                fs.Close();

                if (AxHWPostil1 != null)
                {
                    if (File.Exists(pdfReportPath))
                    {
                        AxHWPostil1.CloseFile();
                        AxHWPostil1.XSOpenFile(pdfReportPath, "");
                    }
                }
            }
            catch 
            {
            }
        }

        private void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            // The license is applied when the control reports it is ready, before any toolbar
            // changes.
            AxHWPostil1.FX_SignPDF_AddAboutLicense(BridaLin.Common.Utility.GlobalInI.DriveLicese);
            AxHWPostil1.ShowToolBarButton(0, false);
            AxHWPostil1.ShowToolBarButton(1, false);
            AxHWPostil1.ShowToolBarButton(42, false);
            AxHWPostil1.ShowToolBarButton(36, false);
            AxHWPostil1.ShowToolBarButton(33, false);
            AxHWPostil1.ShowToolBarButton(34, false);
        }
    }
}
