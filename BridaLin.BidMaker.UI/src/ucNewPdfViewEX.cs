/*
 * Shows one bid PDF in an embedded viewer whose toolbar is stripped once the viewer reports ready.
 * The constructor runs Init first. For a normal bid, Init hides the left list panel and Load then
 * opens the single bid PDF. For a second-round bid, Init builds a two-item list and opens the
 * technical PDF once the control loads, while ucNewPdfViewEX_Load returns without opening anything. Each list click restyles the
 * selection, tracked in _picBox and _lab, and passes the item's tag to ClickAction, which reads
 * that section's chapter config and hands the PDF path to OpenPDFfile.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;
using System.IO;
using BridaLin.Base.Utility;
using DevExpress.XtraEditors.Mask;
using BridaLin.QueryDTO;
using DevExpress.XtraEditors;

namespace BridaLin.BidMaker.UI
{
    public partial class ucNewPdfViewEX : UserControl
    {
        string _pdfPath = string.Empty;
        /// <summary>
        /// Icon and label of the highlighted list item, set for the first item in Init and swapped
        /// on every click so only one item shows the processing icon and orange text.
        /// </summary>
        PictureBox _picBox = null;
        Label _lab = null;

        public ucNewPdfViewEX()
        {
            // Any exception from building the list is caught here and logged, so construction
            // still completes.
            try
            {
                InitializeComponent();

                //获取标书节点
                Init();

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        private void ucNewPdfViewEX_Load(object sender, EventArgs e)
        {
            try
            {
                //IsSecondBid 等于1是二次投标不打开文件
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    // The Load handler that Init adds opens the technical PDF for a second-round
                    // bid, so nothing is opened here.
                    return;
                }
                // The config sits at
                // DocumentTemp\bidSectionID\BidFiles\OneStageSection\XmlFileChapter, and the PDF
                // is taken from the folder of the first chapter's file; a first FilePath of D:\x\a
                // yields D:\x\投标文件.pdf.
                string docTempSectionPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
                string OneStageSectionPath = Path.Combine(docTempSectionPath, "BidFiles", "OneStageSection");
                string pathChapterConfig = Path.Combine(OneStageSectionPath, GlobalVariableEx.XmlFileChapter);
                List<FileChapterVM> fileChapterList = XMLHelp.LoadFromXml<List<FileChapterVM>>(pathChapterConfig);

                string _pdfPath = string.Empty;
                // An empty chapter list makes First throw; the catch below logs it and nothing is
                // opened.
                string filedir = Path.GetDirectoryName(fileChapterList.First().FilePath);
                _pdfPath = Path.Combine(filedir, "投标文件.pdf");
                if (!string.IsNullOrEmpty(_pdfPath))
                {
                    // The current document is closed and a collection forced before the new file
                    // is opened; OpenPDFfile repeats these same three steps.
                    AxHWPostil1.Ep_CloseFile();
                    GC.Collect();
                    AxHWPostil1.Ep_OpenFile(_pdfPath, "", "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        private void UcNewPdfViewEX_Disposed(object sender, EventArgs e)
        {

        }
        void Init()
        {
            // Any value other than 1 counts as a normal bid: with panel1 hidden, the fill-docked
            // viewer takes the whole width, and Load opens the file.
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                panel1.Visible = false;
                return;
            }
            // Rows are hGap pixels apart: item 0 sits at y 20 and item 1 at y 57, each label 20
            // pixels right of its icon at x 35.
            int hGap = 37;
            int count = 0;

            // Key becomes the label text and Value the tag that ClickAction switches on, so each
            // Value must match a case there.
            DictionaryEntry de1 = new DictionaryEntry { Key = "技术标投标文件", Value = "tehBid" };
            DictionaryEntry de2 = new DictionaryEntry { Key = "商务标投标文件", Value = "BusinessBid" };


            ArrayList dicEntries = new ArrayList { de1, de2 };


            foreach (DictionaryEntry item in dicEntries)
            {
                PictureBox picIcon = new PictureBox();
                picIcon.Size = new Size(16, 17);
                picIcon.Image = BridaLin.BidMaker.UI.Properties.Resources.NotStart;
                pnlNode.Controls.Add(picIcon);
                picIcon.Location = new Point(35, 20 + count * hGap);
                picIcon.Tag = item.Value;

                System.Windows.Forms.Label lab = new System.Windows.Forms.Label();
                lab.AutoSize = true;
                lab.Text = item.Key.ToString();
                lab.Tag = item.Value;
                lab.ForeColor = Color.Black;
                lab.Font = new System.Drawing.Font("微软雅黑", 13, System.Drawing.GraphicsUnit.Pixel);
                pnlNode.Controls.Add(lab);
                lab.Location = new Point(picIcon.Location.X + 20, picIcon.Location.Y);
                // The lambda captures this iteration's lab and picIcon, so each label restyles its
                // own icon; the previous selection is reset to the idle icon and black text before
                // this one is highlighted.
                lab.Click += (s, e) =>
                {
                    {
                        if (lab.Enabled == true)
                        {
                            lab.Enabled = false;
                            if (_picBox != null) _picBox.Image = BridaLin.BidMaker.UI.Properties.Resources.NotStart;
                            if (_lab != null) _lab.ForeColor = Color.Black;
                            _lab = lab;
                            _picBox = picIcon;
                            picIcon.Image = BridaLin.BidMaker.UI.Properties.Resources.processing;
                            lab.ForeColor = Color.FromArgb(255, 108, 38);
                            lab.Enabled = true;
                            // The tag string, not the sender, picks the PDF; s here is the clicked
                            // label itself.
                            try
                            {
                                ClickAction(null, (s as Label).Tag);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteException(ex);
                            }


                        }
                    }
                };
                lab.Cursor = Cursors.Hand;

                // A 1x18 divider goes under every item but the last; for item 0 it starts at (42,
                // 35) and reaches y 53, bridging icon 0 (y 20 to 37) and icon 1 at y 57.
                if (count < dicEntries.Count - 1)
                {
                    var panel = new Panel();
                    panel.Size = new Size(1, 18);
                    panel.BackColor = Color.FromArgb(199, 203, 212);
                    pnlNode.Controls.Add(panel);
                    panel.Location = new Point(42, 35 + count * hGap);
                }
                // The first item starts highlighted to match the technical PDF opened once the
                // control loads.
                if (count == 0)
                {
                    picIcon.Image = BridaLin.BidMaker.UI.Properties.Resources.processing;
                    lab.ForeColor = Color.FromArgb(255, 108, 38);
                    _picBox = picIcon;
                    _lab = lab;
                }
                count++;
            }
            // Opens the technical PDF once the control loads, without any click.
            this.Load += (s, e) =>
            {
                try
                {
                    ClickAction(null, de1.Value.ToString());
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };
        }
        /// <summary>
        /// s is unused and e carries the tag; each case reads its section's chapter config under
        /// DocumentTemp\bidSectionID\BidFiles and opens the fixed-name PDF in the first chapter
        /// file's folder; an unknown tag opens nothing.
        /// </summary>
        void ClickAction(object s, object e)
        {

            string docTempSectionPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);

            switch (e.ToString())
            {
                case "tehBid":
                    //1.读取技术标节点的配置文件目录
                    string TechnologySectionPath = Path.Combine(docTempSectionPath, "BidFiles", "TechnologySection");
                    //读取配置文件路径数据
                    string pathChapterConfig = Path.Combine(TechnologySectionPath, GlobalVariableEx.XmlFileChapter);
                    //加载这个文档
                    List<FileChapterVM> fileChapterList = XMLHelp.LoadFromXml<List<FileChapterVM>>(pathChapterConfig);

                    string _pdfPath = string.Empty;
                    // With no try here, an empty chapter list makes First throw out to the caller:
                    // the Load handler's catch for the first call, the click handler afterwards.
                    string filedir = Path.GetDirectoryName(fileChapterList.First().FilePath);
                    _pdfPath = Path.Combine(filedir, "投标文件（技术标）.pdf");

                    OpenPDFfile(_pdfPath);
                    break;
                // Same steps as the technical case, with the BusinessSection folder and the
                // commercial file name.
                case "BusinessBid":
                    //1.读取商务标节点的配置文件目录
                    string BusinessSectionPath = Path.Combine(docTempSectionPath, "BidFiles", "BusinessSection");
                    //读取配置文件路径数据
                    string pathChapterConfig1 = Path.Combine(BusinessSectionPath, GlobalVariableEx.XmlFileChapter);
                    //加载这个文档
                    List<FileChapterVM> fileChapterList1 = XMLHelp.LoadFromXml<List<FileChapterVM>>(pathChapterConfig1);

                    string _pdfPath1 = string.Empty;
                    string filedir1 = Path.GetDirectoryName(fileChapterList1.First().FilePath);
                    _pdfPath1 = Path.Combine(filedir1, "投标文件（商务标）.pdf");

                    OpenPDFfile(_pdfPath1);

                    break;
                default:
                    break;
            }


        }
        /// <summary>
        /// Null or empty paths are ignored, and errors from closing or opening are logged rather
        /// than thrown.
        /// </summary>
        void OpenPDFfile(string pdfPath)
        {
            try
            {
                if (!string.IsNullOrEmpty(pdfPath))
                {
                    AxHWPostil1.Ep_CloseFile();
                    GC.Collect();
                    AxHWPostil1.Ep_OpenFile(pdfPath, "", "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Runs when the viewer signals it is ready: the license is applied first, then auto-hide
        /// is set and single buttons hidden before the whole toolbar is hidden.
        /// </summary>
        private void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            AxHWPostil1.FX_SignPDF_AddAboutLicense(GlobalInI.DriveLicese);
            AxHWPostil1.XSSetAutoHideToolBar(0);
            //关闭控件工具栏
            AxHWPostil1.ShowToolBarButton(0, false);
            //关闭控件工具栏
            AxHWPostil1.ShowToolBarButton(1, false);
            //关闭控件工具栏
            AxHWPostil1.ShowToolBarButton(2, false);
            //打印按钮
            AxHWPostil1.ShowToolBarButton(42, false);
            //收藏夹
            AxHWPostil1.ShowToolBarButton(36, false);
            //PDF盖章
            AxHWPostil1.ShowToolBarButton(34, false);
            AxHWPostil1.ShowToolBar(false);
        }
    }
}
