/*
 * Hosts a PDF viewer control beside a chapter menu built from chapter XML lists, and keeps the
 * chapter being worked on in the shared fields _file, pdfTempPath and wordTempPath. A menu click
 * reaches DoAction. DoAction closes the current document, converts the chapter's Word file to a
 * sibling .pdf if none exists, and opens that PDF. ImportFile, ExportFile, EditFile and the
 * closing handler all work from pdfTempPath, so a chapter must be opened through DoAction first.
 * The Word editing paths start or find a Word process and wait on file locks, then rebuild the PDF
 * and reopen it. CheckOpenListResult validates the opening-list answers saved as XML, and
 * SaveToLocaMachine packages the bid through CommonHelperEx.
 */
using AxXSPDFComSDKEpLib;
using CSharp.Common;
using CSharp.SkinForm;
using CSharp.SkinMessage;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.PdfMerge;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using BridaLin.ServiceLib.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    public partial class ucNewPdfEditEx : UserControl
    {
        /// <summary>
        /// Word automation application that WordOnOpen uses to open wordTempPath and bring its
        /// window to the front.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application m_word;

        /// <summary>
        /// PDF viewer control created in InitializeComponent and docked in pnlMain. Every open and
        /// close of the current chapter PDF goes through it, and ClosePDF disposes it.
        /// </summary>
        public AxActiveX AxHWPostil1 = null;

        #region dll引用
        
        /// <summary>
        /// 获取新的 Office 实例
        /// </summary>
        /// <param name="previousOfficeInstances"></param>
        /// <returns></returns>
        List<IntPtr> GetNewOfficeInstances(List<IntPtr> previousOfficeInstances)
        {
            // Collects the main-window handles of processes whose window class name is exactly
            // "OpusApp". Handles already listed in previousOfficeInstances are skipped, and
            // passing null returns every match.
            List<IntPtr> officeInstances = new List<IntPtr>();

            foreach (Process proc in Process.GetProcesses())
            {
                // The test compares window handles, so a window present in the earlier snapshot is
                // excluded even if its process is still running.
                if ((null == previousOfficeInstances || !previousOfficeInstances.Contains(proc.MainWindowHandle)) &&
                    CheckClassName(proc.MainWindowHandle, "OpusApp"))
                {
                    officeInstances.Add(proc.MainWindowHandle);
                }
            }

            return officeInstances;
        }

        /// <summary>
        /// 置顶显示
        /// </summary>
        /// <param name="previousOfficeInstances"></param>
        void BringToFront(List<IntPtr> previousOfficeInstances)
        {
            // Only the first new handle is raised. Its order follows Process.GetProcesses, so when
            // several new windows exist, which one is raised is not controlled here.
            List<IntPtr> officeInstances = GetNewOfficeInstances(previousOfficeInstances);
            if (officeInstances.Count > 0)
            {
                SetForegroundWindow(officeInstances[0]);
            }
        }

        /// <summary>
        /// 使指定的窗口变为活动窗口
        /// </summary>
        /// <param name="wndHandle"></param>
        [DllImport("USER32.DLL",EntryPoint="SetForegroundWindow")]  
        private static extern bool SetForegroundWindow(IntPtr wndHandle);

        /// <summary>
        /// 获取指定窗口类名
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="lpClassName"></param>
        /// <param name="nMaxCount"></param>
        /// <returns></returns>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int GetClassName(IntPtr hWnd,
           StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// 检查窗口的类名
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="className"></param>
        /// <returns></returns>
        static bool CheckClassName(IntPtr hWnd, string className)
        {
            int nRet = 0;
            // The buffer holds 100 characters. A longer class name is truncated by GetClassName
            // and can then never equal className.
            StringBuilder strClassName = new StringBuilder(100);
            // GetClassName returns the number of characters copied, and 0 when the handle is
            // invalid or zero. A process with no main window therefore never matches.
            nRet = GetClassName(hWnd, strClassName, strClassName.Capacity);

            if (0 != nRet)
            {
                // The comparison is case-sensitive because ignoreCase is false: "opusapp" would
                // not match "OpusApp".
                return 0 == string.Compare(strClassName.ToString(), className, false);
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// word引用
        /// </summary>
        private void WordOnOpen()
        {
            // Missing.Value fills every optional COM parameter of Documents.Open, so only the file
            // name is passed and Word's defaults apply to the rest.
            object Nothing = Missing.Value;
            object oFile = wordTempPath;

            #region 监测当前是否存在运行的WORD进程
            Process[] process = null;
            bool isExist = false;
            // A process counts as already showing the document when its main window title contains
            // the file name without extension. For example "ch1.doc" matches any title containing
            // "ch1", including one for "ch10".
            process = Process.GetProcessesByName("WINWORD");
            for (int i = 0; i < process.Length; i++)
            {
                if (process[i].MainWindowTitle.Contains(Path.GetFileNameWithoutExtension(wordTempPath)))
                {
                    isExist =true;
                    // wordProcess remembers the process that holds the document, and frm_FormClosing refuses
                    // to close while wordProcess has not exited.
                    wordProcess = process[i];
                    MessageBox.Show("请勿重复打开该文档");

                    //置顶显示
                    if (null != m_word)
                    {
                        // The snapshot includes every current OpusApp window, so BringToFront
                        // raises only a window that appears after this point. A window that
                        // already exists is brought forward by the Activate calls alone.
                        List<IntPtr> processOfficeInstances = GetNewOfficeInstances(null);

                        m_word.Visible = true;
                        m_word.ActiveDocument.Activate();
                        m_word.Application.Activate();
                        // Pending UI messages are processed so the activation can take effect
                        // before BringToFront enumerates windows again.
                        Application.DoEvents();
                        BringToFront(processOfficeInstances);
                    }

                    // The early return skips Documents.Open, so this method never opens the same
                    // document a second time.
                    return;
                }
               
            }
            // The second lookup uses another process name and runs only when no WINWORD window
            // matched. It applies the same title test and the same early return.
            if (!isExist)
            {
                process = Process.GetProcessesByName("wps.exe");
                for (int j = 0; j < process.Length; j++)
                {
                    if (process[j].MainWindowTitle.Contains(Path.GetFileNameWithoutExtension(wordTempPath)))
                    {
                        wordProcess = process[j];
                        MessageBox.Show("请勿重复打开该文档");

                        //置顶显示
                        if (null != m_word)
                        {
                            List<IntPtr> processOfficeInstances = GetNewOfficeInstances(null);

                            m_word.Visible = true;
                            m_word.ActiveDocument.Activate();
                            m_word.Application.Activate();
                            Application.DoEvents();
                            BringToFront(processOfficeInstances);
                        }

                        return;
                    }
                }
            }
            #endregion

            #region 直接打开word
            try
            {
                // The fifteen Missing.Value arguments after the file name leave all other open
                // options at their defaults.
                m_word.Documents.Open(ref oFile, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                    ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing,
                                    ref Nothing, ref Nothing, ref Nothing, ref Nothing);

                if (null != m_word)
                {
                    List<IntPtr> processOfficeInstances = GetNewOfficeInstances(null);

                    m_word.Visible = true;
                    m_word.ActiveDocument.Activate();
                    m_word.Application.Activate();
                    Application.DoEvents();
                    BringToFront(processOfficeInstances);
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show("打开Word文档出错");
            }
            #endregion
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Handles the closing of the tips form, which is cast from sender to frmTips. The
            // close is cancelled while the editor process wordProcess is still running. After wordProcess exits, or
            // when wordProcess was never set, the edited Word file is parsed and the chapter PDF is rebuilt
            // from it.
            Form frmp = this.FindForm();

            try
            {
                #region 窗体关闭前的操作
                if (wordProcess != null)
                {
                    if (!wordProcess.HasExited)
                    {
                        // Returning after cancelling keeps the parsing, process killing and PDF
                        // rebuild below from running while the user is still editing.
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
                else
                {
                    e.Cancel = false;
                }
                #endregion

                #region 关闭相关进程
                (sender as frmTips).Hide();

                //如果是开标一览表界面，将自定义填写的内容存储到xml文件
                if (null != _file && _file.FileChapterType == FileChapterType.OpeningList.ToInt32())
                {
                    //解析开标一览表录入值
                    string errorMsg = string.Empty;
                    // Both XML files live in the directory of the current chapter file. A false
                    // result from AnalysisOpenListResult only shows errorMsg; the PDF rebuild
                    // still goes ahead.
                    string openListXmlPath = System.IO.Path.Combine(Path.GetDirectoryName(_file.FilePath), "OpenList.xml");
                    string openListResultXmlPath = System.IO.Path.Combine(Path.GetDirectoryName(_file.FilePath), "OpenListResult.xml");
                    if (!CommonHelper.AnalysisOpenListResult(wordTempPath, openListXmlPath, openListResultXmlPath, ref  errorMsg))
                    {
                        MessageBoxWin.ShowTip(errorMsg, ConfirmButtonType.OK, frmp, "");
                    }
                }

                #region 关闭进程
                // Only processes whose main window title contains this chapter's file name are
                // killed.
                Process[] proWord1 = Process.GetProcessesByName("WINWORD");
                for (int i = 0; i < proWord1.Length; i++)
                {
                    if (proWord1[i].MainWindowTitle.Contains(Path.GetFileNameWithoutExtension(wordTempPath)))
                        proWord1[i].Kill();
                }

                Process[] proWords1 = Process.GetProcessesByName("wps.exe");
                for (int j = 0; j < proWords1.Length; j++)
                {
                    if (proWords1[j].MainWindowTitle.Contains(Path.GetFileNameWithoutExtension(wordTempPath)))
                        proWords1[j].Kill();
                }
                #endregion

                // The viewer releases the PDF before it is deleted, because the deleted file is
                // the one it is displaying.
                if (File.Exists(pdfTempPath))
                {
                    AxHWPostil1.CloseFile();
                    File.Delete(pdfTempPath);
                }
                #region 另存为pdf格式
                // The action converts wordTempPath back to PDF with SavePdf and runs ReopenPdf
                // through the viewer's SafeInvoke. It then closes and disposes the waiting form
                // itself, which ends the ShowDialog call below.
                frmWaiting _waiting = new frmWaiting(true, 30000);
                _waiting.DoAction += bgw =>
                    {
                        bgw.ReportProgress(0, "正在保存数据,请稍等...");
                        OfficeWordHelper.SavePdf(wordTempPath);
                        AxHWPostil1.SafeInvoke(() =>
                        {
                            ReopenPdf();
                        });
                        _waiting.SafeInvoke(() =>
                        {
                            _waiting.Close();
                            _waiting.Dispose();
                        });
                    };
                _waiting.ShowDialog(this);
                #endregion
                #endregion
            }
            catch (Exception exp)
            {
                // Any exception during the closing work lets the form close rather than leaving it
                // stuck open.
                e.Cancel = false;
                LogHelper.WriteException(exp);
            }
        }
        /// <summary>
        /// 导入
        /// </summary>
        public void ImportFile()
        {
            try
            {
                // The pattern "*.doc*" matches .doc and .docx and any other extension that starts
                // with .doc.
                OpenFileDialog oFile = new OpenFileDialog() { Filter = "word文件|*.doc*" };
                if (oFile.ShowDialog(this) == DialogResult.OK)
                {
                    frmWaiting _waiting = new frmWaiting(false, 30000);
                    _waiting.DoAction += bkw =>
                        {
                            bkw.ReportProgress(0, "正在导入文件，请稍等...");
                            // A locked source file stops the import before anything is changed, so
                            // the current PDF stays open.
                            if (CommonHelper.IsFileInUse(oFile.FileName))
                            {
                                //文件被占用
                                _waiting.SafeInvoke(() =>
                                {
                                    MessageBoxWin.ShowTip("文件被进程占用，请稍候...", ConfirmButtonType.OK, frm, "");
                                });
                                return;
                            }

                            // The document is loaded before the viewer closes, so a file
                            // Aspose.Words cannot read throws before the displayed PDF is touched.
                            Aspose.Words.Document document = new Aspose.Words.Document(oFile.FileName);

                            AxHWPostil1.SafeInvoke(() =>
                            {
                                AxHWPostil1.CloseFile();
                            });
                            // A collection is forced after the viewer closes, then the chapter PDF
                            // is checked for locks before it is overwritten.
                            System.GC.Collect();
                            if (CommonHelper.IsFileInUse(pdfTempPath))
                            {
                                _waiting.SafeInvoke(() =>
                                {
                                    MessageBoxWin.ShowTip("文件被进程占用，请稍候...", ConfirmButtonType.OK, null, "");
                                });
                                return;
                            }
                            // The chapter PDF is overwritten with the Aspose.Words rendering of
                            // the imported document.
                            document.Save(pdfTempPath, Aspose.Words.SaveFormat.Pdf);

                            // The Word copy takes the PDF path with ".pdf" replaced by the source
                            // extension. For example "C:\b\ch1.pdf" plus "new.docx" gives
                            // "C:\b\ch1.docx". Replace acts on every ".pdf" in the path, not only
                            // on the extension.
                            wordTempPath = pdfTempPath.Replace(".pdf", Path.GetExtension(oFile.FileName));
                            File.Copy(oFile.FileName, wordTempPath, true);
                            string ext = Path.GetExtension(wordTempPath);
                            // A .docx copy is converted to .doc next to it and the .docx is
                            // deleted. This leaves ch1.doc, which ExportFile and EditFile look
                            // for first.
                            if (ext.Contains(".docx"))//docx转doc----重要
                            {
                                string newWordPath = wordTempPath.Replace(ext, ".doc");
                                if (File.Exists(newWordPath))
                                    File.Delete(newWordPath);
                                OfficeWordHelper.SaveDocByStream(wordTempPath, newWordPath);
                                File.Delete(wordTempPath);
                            }

                            AxHWPostil1.SafeInvoke(() =>
                            {
                                AxHWPostil1.XSOpenFile(pdfTempPath, "");
                            });
                        };
                    _waiting.ShowDialog(this);
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteException(exp);
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        public void ExportFile()
        {
            try
            {
                SaveFileDialog oFile = new SaveFileDialog();
                oFile.Filter = "Word文件|*.doc*";
                // Looks for the Word copy next to the PDF, preferring .doc over .docx: "ch1.pdf"
                // tries "ch1.doc" and then "ch1.docx".
                wordTempPath = pdfTempPath.Replace(".pdf", ".doc");
                if (!File.Exists(wordTempPath))
                    wordTempPath = pdfTempPath.Replace(".pdf", ".docx");
                // The suggested name is the PDF file name with the chosen Word extension, for
                // example "ch1.pdf" becomes "ch1.doc".
                oFile.FileName = Path.GetFileName(pdfTempPath).Replace(".pdf", Path.GetExtension(wordTempPath));

                if (oFile.ShowDialog(this) == DialogResult.OK)
                {
                    IOHelper.CopyFileTo(wordTempPath, oFile.FileName);
                    MessageBoxWin.Show("导出成功！");
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteException(exp);
            }
        }

        /// <summary>
        /// Packages the bid into a .bzcTemp file the user picks. CreateBidInfo runs before the
        /// dialog, so it happens even when the user cancels.
        /// </summary>
        public void SaveToLocaMachine()
        {
            CommonHelperEx.CreateBidInfo();

            string defaultFileName = CommonHelperEx.GetDefaultFileName();
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = string.Format("投标文件|*{0}", ".bzcTemp");
            // The default name comes from GetDefaultFileName with ".pdf" replaced by ".bzcTemp".
            dialog.FileName = defaultFileName.Replace(".pdf", ".bzcTemp");
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string errMsg = string.Empty;
            frmWaiting _Waiting = new frmWaiting(true, 30000);
            try
            {

                _Waiting.DoAction += bkg =>
                    {
                        bkg.ReportProgress(0, "正在压缩文件...");
                        // errMsg is captured by the lambda and filled through the ref argument, so
                        // the failure branch shows the message CompressFileDirToLocal produced.
                        if (CommonHelperEx.CompressFileDirToLocal("", "", dialog.FileName, ref errMsg, false))
                        {
                            //压缩文件到本地成功
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.Show("保存成功！");
                            });
                            // The edited flag is cleared only after a successful save, so a failed
                            // save still leaves the bid marked as edited.
                            Program.IsEdit = false;
                        }
                        else
                        {
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.OK, this.FindForm(), "");
                            });
                        }
                    };
                _Waiting.ShowDialog();
            }
            catch (Exception ex)
            {
                // Exceptions raised while the waiting form is set up or shown are logged, and the
                // form is disposed.
                LogHelper.WriteException(ex);
                _Waiting.Dispose();
                _Waiting.Close();
            }
        }

        /// <summary>
        /// Opens the first entry of lstFile as if it had been clicked in the menu; a null or empty
        /// list does nothing. lstFile holds only the first menu's chapters.
        /// </summary>
        public void OpenFirstChapterFile()
        {
            if (lstFile != null && lstFile.Count > 0)
            {
                DoAction(OperationMenuType.FillFile, lstFile.First());
            }
        }

        /// <summary>
        /// Raised for every FillFile click before any other branch, including clicks on the
        /// opening-list result chapter.
        /// </summary>
        public event Action<FileChapterVM> ChapterChanged;

        /// <summary>
        /// Raised with true when the opening-list result panel replaces the viewer, and with false
        /// after a normal chapter PDF has been opened.
        /// </summary>
        public event Action<bool> OpenListEvt;

        #region 操作菜单事件触发
        /// <summary>
        /// 操作菜单点击事件
        /// </summary>
        /// <param name="key"></param>
        public void DoAction(Model.OperationMenuType menuType, object key)
        {
            // Handles clicks from both menus. The open PDF is closed for any menu type, but only
            // FillFile loads something new.
            try
            {
                //关闭当前打开文档
                AxHWPostil1.CloseFile();
                GC.Collect();
                if (menuType == OperationMenuType.FillFile)
                {
                    FileChapterVM fileVM = key as FileChapterVM;

#region 处理开标一览表
                    if (null != ChapterChanged)
                        ChapterChanged(fileVM);
                    // An OpenListResult chapter has no PDF. A ucOpenListResult from getInstance is
                    // docked to fill pnlMain and initialised with the chapter directory, while
                    // _file and pdfTempPath keep their previous values.
                    if (fileVM.FileChapterType == FileChapterType.OpenListResult.ToInt32())
                    {
                        ucOpenListResult _ucOpenListResult = CommonHelperEx.getInstance<ucOpenListResult, Panel>(pnlMain, DockStyle.Fill, true);
                        _ucOpenListResult.Init(fileVM.FileDir);
                        if (null != OpenListEvt)
                            OpenListEvt(true);
                        return;
                    }
#endregion

#region  加载非开标一览表内容
                    // _file becomes the current chapter that EditFile and the closing handler
                    // read.
                    _file = fileVM;
                    if (_file == null) return;

                    if (!File.Exists(_file.FilePath))
                    {
                        MessageBoxWin.ShowTip("文件未找到，请重新选择项目进行编制！", ConfirmButtonType.OK, this.FindForm(),"");
                        return;
                    }

                    // The PDF path is the chapter path with its extension replaced, for example
                    // "D:\b\ch2.doc" becomes "D:\b\ch2.pdf". Replace acts on every occurrence of
                    // that extension text in the path.
                    pdfTempPath = _file.FilePath.Replace(Path.GetExtension(_file.FilePath), ".pdf");
                    // Conversion runs only when no PDF exists yet, so an existing PDF is shown as
                    // it is, even if the Word file is newer.
                    if (!File.Exists(pdfTempPath))
                    {
                        if (File.Exists(_file.FilePath))
                        {

                            frmWaiting _waiting = new frmWaiting(true, 30000);
                            _waiting.DoAction += bkw =>
                                {
                                    bkw.ReportProgress(0, "正在转换文档,请稍等...");
                                    PdfHelper.Word2PDF(_file.FilePath, pdfTempPath);
                                };
                            // ShowDialog blocks until the conversion finishes, so XSOpenFile below
                            // always sees the finished file.
                            _waiting.ShowDialog();
                        }
                    }

                    AxHWPostil1.XSOpenFile(pdfTempPath, "");
                    
                    AxHWPostil1.BringToFront();
                    panel1.Focus();
#endregion

                    if (null != OpenListEvt)
                        OpenListEvt(false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        #endregion

        private void ucNewPdfEditEx_Load(object sender, EventArgs e)
        {
        }

        private void UcNewPdfEditEx_Disposed(object sender, EventArgs e)
        {
            ClosePDF();
        }

        /// <summary>
        /// Word process started or found for the current document. The closing handler cancels
        /// closing while it is alive.
        /// </summary>
        System.Diagnostics.Process wordProcess;

        /// <summary>
        /// Chapters of the first menu, filled by GetLeftMenu in the constructor.
        /// </summary>
        List<FileChapterVM> lstFile = new List<FileChapterVM>();
        FileChapterVM _file;
        /// <summary>
        /// Used as the owner for several tips. CloseTipsForm hides it, closes it and sets it back
        /// to null.
        /// </summary>
        frmTips frm;
        /// <summary>
        /// GetLeftMenu runs during construction, so GlobalVariableEx.CurrentBidsection must be set
        /// before this control is created. Exceptions thrown here are swallowed.
        /// </summary>
        public ucNewPdfEditEx()
        {
            try
            {
                InitializeComponent();
                // This static setting turns off cross-thread checks for every control in the
                // process, not only this one.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                GetLeftMenu();

                // Each wheel event adds 1 to the scroll value while it is below 100, on top of the
                // panel's own scrolling: from 99 it reaches 100 and then stops adding.
                panel1.MouseWheel += delegate(object sender, MouseEventArgs e)
                {
                    if (panel1.VerticalScroll.Value < 100)
                    {
                        panel1.VerticalScroll.Value += 1;
                    }
                };

            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// 关闭PDF
        /// </summary>
        public void ClosePDF()
        {
            // Disposes the viewer after closing its file, so this control cannot show another PDF
            // afterwards.
            try
            {
                AxHWPostil1.CloseFile();
                AxHWPostil1.Dispose();
                GC.Collect();
            }
            catch (Exception exp)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(exp);
            }
        }

        #region 审查开标结果表内容是否全部完成
        /// <summary>
        /// 审查开标结果表内容是否全部完成
        /// </summary>
        /// <returns></returns>
        public bool CheckOpenListResult()
        {
            // Checks every bid item in OpenList.xml against OpenListResult.xml. Both files are
            // read from DocumentTemp\bidSectionID\BidFiles\BusinessSection when IsSecondBid is 1,
            // and from OneStageSection otherwise. The first failure shows a tip and returns false.
            string filesPath = string.Empty;
            var basePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");

            if (GlobalVariableEx.CurrentBidsection.IsSecondBid ==1)
            {
                filesPath = System.IO.Path.Combine(basePath, "BusinessSection");
            }
            else
            {
                filesPath = System.IO.Path.Combine(basePath, "OneStageSection");
            }
            string openListResultXmlPath = System.IO.Path.Combine(filesPath, "OpenListResult.xml");
            if (!File.Exists(openListResultXmlPath))
            {
                MessageBoxWin.ShowTip("请填写开标项!", ConfirmButtonType.OK, this.FindForm(), "");
                return false;
            }
            else
            {
                string openListXmlPath = System.IO.Path.Combine(filesPath, "OpenList.xml");
                if (!File.Exists(openListXmlPath))
                {
                    MessageBoxWin.ShowTip("请填写开标项!", ConfirmButtonType.OK, this.FindForm(), "");
                    return false;
                }
                OpeningList model = BridaLin.Common.Utility.XMLHelp.LoadFromXml<OpeningList>(openListXmlPath);
                List<OpenListResultVM> modelResultVMs = BridaLin.Common.Utility.XMLHelp.LoadFromXml<List<OpenListResultVM>>(openListResultXmlPath);
                foreach (var itemField in model.BidItems)
                {
                    // Results are matched by RealFieldID against FieldID. When several share an
                    // ID, only the first is checked.
                    OpenListResultVM vm = modelResultVMs.Where(item => item.RealFieldID == itemField.FieldID).FirstOrDefault();
                    if (vm == null)
                    {
                        MessageBoxWin.ShowTip(string.Format("开标项[{0}],未填写!", itemField.FieldName), ConfirmButtonType.OK, this.FindForm(), "");
                        return false;
                    }
                    string openResultValue = vm.Value;         
                    // A value of only whitespace counts as not filled in.
                    if(string.IsNullOrEmpty(openResultValue.Trim()))
                    {
                        MessageBoxWin.ShowTip(string.Format("开标项[{0}],未填写!", itemField.FieldName), ConfirmButtonType.OK, this.FindForm(), "");
                        return false;
                    }

                    // Price, down-percent and rate items must also parse as decimal using the
                    // current culture. For example "12,000.50" passes under a culture that uses a
                    // comma for thousands, while "12 yuan" fails. Other field types need only a
                    // non-blank value.
                    if (itemField.FieldType ==FieldType.Price)
                    {
                        decimal x = 0;
                        if (!decimal.TryParse(vm.Value, out x))
                        {
                            MessageBoxWin.ShowTip(string.Format("报价开标项[{0}]必须为数字!", itemField.FieldName), ConfirmButtonType.OK, this.FindForm(), "");
                            return false;
                        }
                    }
                    else if (itemField.FieldType == FieldType.DownPercent)
                    {
                        decimal x = 0;
                        if (!decimal.TryParse(vm.Value, out x))
                        {
                            MessageBoxWin.ShowTip(string.Format("下浮率开标项[{0}]必须为数字!", itemField.FieldName), ConfirmButtonType.OK, this.FindForm(), "");
                            return false;
                        }
                    }
                    else if (itemField.FieldType == FieldType.Rate)
                    {
                        decimal x = 0;
                        if (!decimal.TryParse(vm.Value, out x))
                        {
                            MessageBoxWin.ShowTip(string.Format("费率开标项[{0}]必须为数字!", itemField.FieldName), ConfirmButtonType.OK, this.FindForm(), "");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        #region 查看招标文件
        /// <summary>
        /// 查看本地招标文件
        /// </summary>
        public void CheckTendFile()
        {
            try
            {
                // A project with a non-empty TendProjectName must be selected first.
                if (GlobalVariableEx.CurrentProject == null
                    || string.IsNullOrEmpty(GlobalVariableEx.CurrentProject.TendProjectName))
                {
                    MessageBoxWin.ShowTip("请先选择项目！", ConfirmButtonType.OK, frm, "");
                    return;
                }

                frmTendFileView view = new frmTendFileView();
                // frmTendFileView decides IsShowForm itself. When it is false, a message says
                // there is no local tender file.
                if (view.IsShowForm)
                {
                    view.Activate();
                    view.Owner = this.FindForm();
                    view.ShowInTaskbar = false;
                    view.StartPosition = FormStartPosition.CenterScreen;
                    view.ShowDialog(this);
                }
                else
                {
                    MessageBoxWin.ShowTip("本地暂无招标文件！", ConfirmButtonType.OK, frm, "");
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteException(exp);
            }
        }
        #endregion

        private void PdfNotes()
        {
        }
        /// <summary>
        /// 编辑word
        /// </summary>
        public void EditFile()
        {
            // Opens the chapter's Word copy through the shell and blocks the calling thread until
            // editing ends. Some chapter types are then parsed, and afterwards the PDF is rebuilt
            // and reopened. Opening-list chapters are never edited here.
            if (_file != null)
            {
                if (_file.FileChapterType == FileChapterType.OpeningList.ToInt32())
                    return;
                wordTempPath = pdfTempPath.Replace(".pdf", ".doc");
                if (!File.Exists(wordTempPath))
                    wordTempPath = pdfTempPath.Replace(".pdf", ".docx");

                // Process.Start with a document path uses the shell file association. It can
                // return null when the file is handed to a process that is already running.
                wordProcess = Process.Start(wordTempPath);//开启进程
                // The first loop spins until the editor locks the file. The second spins until the
                // lock is released. Neither loop sleeps.
                while (!CommonHelper.IsFileInUse(wordTempPath))
                {
                }
                while (CommonHelper.IsFileInUse(wordTempPath))
                {
                }

                #region 审查技术标存储投标工具中的数据

                //经评审的最低投标价法评标办法
                if (_file.FileChapterType == FileChapterType.EvalMethod.ToInt32())
                {
                    // Parses the chapter's .doc with Aspose.Words into EvalMethod.xml under
                    // DocumentTemp. The returned model and errorMsg are not used afterwards.
                    EvalMethodVM evalMethodVM = null;
                    string errorMsg = string.Empty;
                    string evalMethodXml = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, "EvalMethod.xml");
                    OfficeWordHelper.AsposeAnalysisEvalMethod(_file.FilePath.Replace(".pdf", ".doc"), evalMethodXml, ref evalMethodVM, ref errorMsg);
                }
                //人材机汇总表信息
                else if(_file.FileChapterType == FileChapterType.MaterialList.ToInt32())
                {
                    // Rows without a MaterialCode are dropped. The rest are stamped with the
                    // current user and bid section, then sent through the IMaterialListBLL web
                    // service proxy, and the returned isOk is not checked.
                    string errorMsg = string.Empty;
                    List<MaterialListVM> materialListModels = new List<MaterialListVM>();
                    OfficeWordHelper.AsposeAnalysisMaterialListResult(_file.FilePath.Replace(".pdf", ".doc"), ref materialListModels, ref errorMsg);
                    materialListModels = materialListModels.Where(item => !string.IsNullOrEmpty(item.MaterialCode)).ToList();
                    materialListModels.ForEach(m =>
                        {
                            m.BidderID = GlobalVariable.User.UserId;
                            m.BidderName = GlobalVariable.User.UserName;
                            m.BidsectionID = GlobalVariableEx.CurrentProject.BidSectionID;
                        });

                    //保存到服务器
                    bool isOk = ContractMrg.CreateProxy<IMaterialListBLL>(EnumConnectMode.WebService).InsertMaterialList(materialListModels);
                }
                #endregion

                // The viewer is closed and the Word file must be unlocked again before SavePdf
                // converts it and the chapter PDF is reopened.
                AxHWPostil1.CloseFile();
                GC.Collect();
                while (CommonHelper.IsFileInUse(wordTempPath))
                {
                }
                OfficeWordHelper.SavePdf(wordTempPath);
                AxHWPostil1.XSOpenFile(pdfTempPath, "");
            }
        }


        /// <summary>
        /// 获取左侧叶子菜单
        /// </summary>
        private void GetLeftMenu()
        {
            // Builds the chapter menu from the chapter XML list. In the first stage it uses the
            // BasicBid folder; in the second stage it uses the tech folder, and a second menu is
            // added below the first.
            List<FileChapterVM> lstmenu = new List<FileChapterVM>();
            var projPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            string menuName = "投标文件格式";



            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                menuName = "资格申请文件格式";
            }
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                string oneStage = Path.Combine(projPath, "BidFiles", "BasicBid");
                var xmlPath = Path.Combine(oneStage, GlobalVariableEx.XmlFileChapter);
                lstmenu = XMLHelp.LoadFromXml<List<FileChapterVM>>(xmlPath);
                lstmenu.ForEach(item =>
                {
                    // Only the file name of each FilePath is kept, joined to the current folder:
                    // "E:\old\ch1.doc" becomes "<projPath>\BidFiles\BasicBid\ch1.doc". The XML is
                    // then saved with the new paths, so a project folder that has moved still
                    // resolves.
                    item.FilePath = Path.Combine(oneStage, Path.GetFileName(item.FilePath));
                });
                XMLHelp.SaveToXML(xmlPath, lstmenu);
            }
            else
            {
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)//显示技术标
                {
                    var techSection = Path.Combine(projPath, "BidFiles", "TechBid");

                    if (Directory.Exists(techSection))
                    {
                        var xmlPath = Path.Combine(techSection, GlobalVariableEx.XmlFileChapter);

                        lstmenu = XMLHelp.LoadFromXml<List<FileChapterVM>>(xmlPath);

                        lstmenu.ForEach(item =>
                        {
                            item.FilePath = Path.Combine(techSection, Path.GetFileName(item.FilePath));
                        });

                        XMLHelp.SaveToXML(xmlPath, lstmenu);

                        menuName = "技术标投标文件格式";
                    }
                }
            }
            // lstFile holds only this first list, so OpenFirstChapterFile never opens a chapter
            // from the second menu.
            lstFile = lstmenu;


            ArrayList arr = new ArrayList();
            foreach (var item in lstmenu)
            {
                DictionaryEntry de = new DictionaryEntry();
                // A name containing the phrase after its first character is shortened to the bare
                // phrase: "第一章投标文件格式" has index 3 and becomes "投标文件格式". Names that start with the
                // phrase (index 0) or lack it (-1) are kept. The change happens after the XML is
                // saved, so it is not written back.
                item.ChapterName = item.ChapterName.IndexOf("投标文件格式") > 0 ? "投标文件格式" : item.ChapterName;
                de.Key = item.ChapterName;
                de.Value = item;
                arr.Add(de);
            }
            // Removing the handler before adding it keeps a single subscription when GetLeftMenu
            // runs more than once.
            myucLeft1.ClickAction -= DoAction;
            myucLeft1.ClickAction += DoAction;
            myucLeft1.Location = new Point(0, 0);
            myucLeft1.Init(Model.OperationMenuType.FillFile, arr, true);
            myucLeft1.HeadText(menuName);

            //增加第二个层级目录----仅用于第二阶段招标文件编制集
            #region 增加第二个层级目录
            if (null != GlobalVariableEx.CurrentBidsection && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                var busSection = Path.Combine(projPath, "BidFiles", "BusinessSection");

                if (Directory.Exists(busSection))
                {
                    var xmlPath = Path.Combine(busSection, GlobalVariableEx.XmlFileChapter);

                    List<FileChapterVM> lst = XMLHelp.LoadFromXml<List<FileChapterVM>>(xmlPath);

                    lst.ForEach(item =>
                    {
                        item.FilePath = Path.Combine(busSection, Path.GetFileName(item.FilePath));
                    });

                    XMLHelp.SaveToXML(xmlPath, lst);

                    ArrayList arr2 = new ArrayList();
                    foreach (var item in lst)
                    {
                        DictionaryEntry de = new DictionaryEntry();
                        item.ChapterName = item.ChapterName.IndexOf("投标文件格式") > 0 ? "投标文件格式" : item.ChapterName;
                        de.Key = item.ChapterName;
                        de.Value = item;
                        arr2.Add(de);
                    }


                    // The second menu is created at runtime and placed directly below the first
                    // using myucLeft1.Height. panel1's AutoScroll lets both menus scroll together.
                    myucLeft myucLeft2 = new myucLeft();
                    myucLeft2.MinimumSize = new Size(200, 30);
                    this.panel1.Controls.Add(myucLeft2);

                    myucLeft2.ClickAction -= DoAction;
                    myucLeft2.ClickAction += DoAction;

                    myucLeft2.Location = new Point(0, myucLeft1.Height);
                    myucLeft2.Init(Model.OperationMenuType.FillFile, arr2, true);
                    myucLeft2.HeadText("商务标投标文件格式");

                    // The first menu is widened to the second menu's width so the two line up.
                    if (myucLeft2.Width > myucLeft1.Width)
                    {
                        myucLeft1.Width = myucLeft2.Width;
                    }

                }
            }
            #endregion
        }

        /// <summary>
        /// PDF shown for the current chapter, set by DoAction. wordTempPath is derived from it by
        /// replacing ".pdf" in ImportFile, ExportFile and EditFile.
        /// </summary>
        string pdfTempPath = "";
        string wordTempPath = "";
        /// <summary>
        /// Registers the license string from GlobalInI with the viewer once the control is ready,
        /// then hides six toolbar buttons by their index.
        /// </summary>
        private void AxHWPostil1_AfterControlReady(object sender, EventArgs e)
        {
            AxHWPostil1.FX_SignPDF_AddAboutLicense(GlobalInI.DriveLicese);//加密连接
            AxHWPostil1.ShowToolBarButton(0, false);
            AxHWPostil1.ShowToolBarButton(1, false);
            AxHWPostil1.ShowToolBarButton(2, false);
            AxHWPostil1.ShowToolBarButton(42, false);
            AxHWPostil1.ShowToolBarButton(36, false);
            AxHWPostil1.ShowToolBarButton(34, false);
        }

        /// <summary>
        /// 关闭提示窗体
        /// </summary>
        private void CloseTipsForm(object sender, EventArgs e)
        {
            // Hides, closes and clears frm so that later null checks treat the tips form as gone.
            if (frm != null)
            {
                frm.Hide();
                frm.Close();
                frm = null;
            }
        }

        /// <summary>
        /// 重新打开pdf
        /// </summary>
        private void ReopenPdf()
        {
            // Closes the viewer, collects, and waits 100 ms before reopening pdfTempPath. The
            // closing handler calls it after SavePdf has rewritten the PDF.
            AxHWPostil1.CloseFile();
            GC.Collect();
            Thread.Sleep(100);
            AxHWPostil1.XSOpenFile(pdfTempPath, "");
        }
    }
}
