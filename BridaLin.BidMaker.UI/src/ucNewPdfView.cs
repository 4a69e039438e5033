/*
 * Shows the generated bid PDF in an embedded ActiveX viewer, choosing the file from the current
 * bid section held in GlobalVariableEx. For a one-stage section the Load handler opens the
 * generated bid, BidFilesCreate/BasicBid/投标文件.pdf. For a two-stage
 * section (IsSecondBid == 1) Init builds a two-entry clickable list in pnlNode and opens the
 * technical PDF once the control loads, while ucNewPdfView_Load returns early. Every open goes through close-then-open on the
 * viewer, and _picBox and _lab remember the highlighted entry so the next click can reset it.
 */
using AxXSPDFComSDKEpLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    public partial class ucNewPdfView : UserControl
    {
        private string _pdfPath = string.Empty;
        /// <summary>
        /// Icon and label of the currently highlighted entry; Init seeds them with the first entry
        /// and each click resets them to the idle look before taking the new pair.
        /// </summary>
        private PictureBox _picBox = null;
        private Label _lab = null;
        public ucNewPdfView()
        {
            try
            {
                InitializeComponent();
                // Init must follow InitializeComponent because it hides panel1 or fills pnlNode;
                // it reads GlobalVariableEx.CurrentBidsection, so the section must be set before
                // this control is constructed.
                Init();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }


        private void ucNewPdfView_Load(object sender, EventArgs e)
        {
            try
            {
                // Two-stage sections are opened by the Load handler that Init adds, so this handler
                // only handles one-stage sections.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1) return;

                string tempFolder = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);

                string source = string.Empty;

                // The bid is the PDF the generate step (ucNewSignBidFileEx.Create) writes, where
                // ucBindEvalMethod and ucUploadFile read it too.
                string chapter_Folder = Path.Combine(tempFolder, "BidFilesCreate", "BasicBid");

                // Combine with a fixed file name never yields an empty string, so the check below
                // passes whenever this line is reached.
                source = Path.Combine(chapter_Folder, "投标文件.pdf");

                if (!string.IsNullOrEmpty(source))
                {
                    AxHWPostil1.CloseFile();
                    GC.Collect();
                    AxHWPostil1.XSOpenFile(source, "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }

        }

        /// <summary>
        /// 关闭PDF
        /// </summary>
        public void ClosePDF()
        {
            if (AxHWPostil1 == null)
                return;

            try
            {
                // The file is closed before the viewer is disposed; exceptions from either step
                // are logged and not rethrown.
                AxHWPostil1.CloseFile();
                AxHWPostil1.Dispose();
                GC.Collect();

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }


        private void UcNewPdfView_Disposed(object sender, EventArgs e)
        {
            ClosePDF();
        }

        private void Init()
        {
            #region   文件预览
            // One-stage sections hide the whole side panel, so the viewer fills the control and
            // Load opens the single PDF.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                panel1.Visible = false;
                return;
            }
            // rowSpacing is the vertical step between entries: icons sit at y = 20 and 57, and each label
            // sits 20 px right of its icon at the same y.
            int rowSpacing = 37;
            int index = 0;

            DictionaryEntry d1 = new DictionaryEntry() { Key = "技术标投标文件", Value = "tehBid" };
            DictionaryEntry d2 = new DictionaryEntry() { Key = "商务标投标文件", Value = "BusinessBid" };


            // Key is the text shown; Value is the tag ClickAction maps to a section folder and PDF
            // name.
            ArrayList arry = new ArrayList() { d1, d2 };
            foreach (DictionaryEntry item in arry)
            {
                PictureBox picIcon = new PictureBox();
                picIcon.Size = new Size(16, 17);
                picIcon.Image = BridaLin.BidMaker.UI.Properties.Resources.NotStart;
                pnlNode.Controls.Add(picIcon);
                picIcon.Location = new Point(35, 20 + index * rowSpacing);
                picIcon.Tag = item.Value;
                Label lab = new Label();
                lab.AutoSize = true;
                lab.Text = item.Key.ToString();
                lab.Tag = item.Value;
                lab.ForeColor = Color.Black;
                lab.Font = new Font("微软雅黑", 13f, GraphicsUnit.Pixel);
                pnlNode.Controls.Add(lab);
                lab.Location = new Point(picIcon.Location.X + 20, picIcon.Location.Y);
                // Acts only while the label is enabled: resets the previous pair, highlights this
                // icon and label with the processing image and orange text, then opens its PDF
                // through ClickAction with the label's Tag. Clicking the selected entry again
                // reloads the same file.
                lab.Click += new EventHandler((sender, e) =>
                {
                    if (lab.Enabled)
                    {
                        lab.Enabled = false;
                        if (_picBox != null)
                            _picBox.Image = BridaLin.BidMaker.UI.Properties.Resources.NotStart;
                        if (_lab != null)
                            _lab.ForeColor = Color.Black;
                        _lab = lab;
                        _picBox = picIcon;
                        picIcon.Image = BridaLin.BidMaker.UI.Properties.Resources.processing;
                        lab.ForeColor = Color.FromArgb(255, 108, 38);
                        lab.Enabled = true;
                        try
                        {
                            ClickAction(null, (sender as Label).Tag);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteException(ex);
                        }
                    }
                });
                lab.Cursor = Cursors.Hand;

                // A 1 px grey connector is added only between entries, so with two entries one
                // line runs from y = 35 to 53, just above the second icon at y = 57.
                if (index < arry.Count - 1)
                {
                    Panel pan = new Panel();
                    pan.Size = new Size(1, 18);
                    pan.BackColor = Color.FromArgb(199, 203, 212);
                    pnlNode.Controls.Add(pan);
                    pan.Location = new Point(42, 35 + index * rowSpacing);
                }

                // The first entry starts highlighted to match the technical PDF opened after the
                // loop.
                if (index == 0)
                {
                    picIcon.Image = BridaLin.BidMaker.UI.Properties.Resources.processing;
                    lab.ForeColor = Color.FromArgb(255, 108, 38);
                    _picBox = picIcon;
                    _lab = lab;
                }

                index += 1;
            }

            this.Load += (s, e) =>
            {
                try
                {
                    ClickAction(null, d1.Value);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };
            #endregion
        }

        /// <summary>
        /// Loads the chosen section's chapter list XML and opens the fixed-name PDF in the first
        /// chapter's directory. Unknown tags do nothing; the XML load and First are outside any try
        /// here, so a missing or empty list throws to the caller.
        /// </summary>
        private void ClickAction(object s, object e)
        {
            string tempFolder = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);

            if (e.ToString() == "tehBid")
            {
                string bidFilesFolder = Path.Combine(tempFolder, "BidFiles", "TechnologySection");
                string XmlfileChapter = Path.Combine(bidFilesFolder, GlobalVariableEx.XmlFileChapter);
                List<FileChapterVM> fList = XMLHelp.LoadFromXml<List<FileChapterVM>>(XmlfileChapter);
                string source = string.Empty;
                string chapter_Folder = Path.GetDirectoryName(fList.First().FilePath);
                source = Path.Combine(chapter_Folder, "投标文件（技术标）.pdf");
                OpenPDFfile(source);
            }
            else if (e.ToString() == "BusinessBid")
            {
                string bidFilesFolder = Path.Combine(tempFolder, "BidFiles", "BusinessSection");
                string XmlfileChapter = Path.Combine(bidFilesFolder, GlobalVariableEx.XmlFileChapter);
                List<FileChapterVM> fList = XMLHelp.LoadFromXml<List<FileChapterVM>>(XmlfileChapter);
                string source = string.Empty;
                string chapter_Folder = Path.GetDirectoryName(fList.First().FilePath);
                source = Path.Combine(chapter_Folder, "投标文件（商务标）.pdf");
                OpenPDFfile(source);
            }
        }

        private void OpenPDFfile(string pdfPath)
        {
            try
            {
                // Empty paths are skipped; a failed open is logged, and the earlier file stays
                // closed since CloseFile already ran.
                if (!string.IsNullOrEmpty(pdfPath))
                {
                    AxHWPostil1.CloseFile();
                    GC.Collect();
                    AxHWPostil1.XSOpenFile(pdfPath, "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void PrintFile()
        {
            // Prints only when the viewer reports an open file path, so calling this before any
            // PDF loads does nothing.
            if (!string.IsNullOrEmpty(AxHWPostil1.GetFilePath()))
            {
                AxHWPostil1.PrintWithDialog();
            }
        }

        /// <summary>
        /// Runs when the viewer raises AfterControlReady and hides toolbar button 34 through the
        /// viewer's own API.
        /// </summary>
        private void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            AxHWPostil1.ShowToolBarButton(34, false);
        }
    }
}
