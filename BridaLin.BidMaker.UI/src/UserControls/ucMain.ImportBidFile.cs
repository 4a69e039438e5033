/*
 * Imports a saved bid package into the working folder of the current tender section, and checks
 * that section's chapters before a bid is generated. ImportBidFile runs on the UI thread. It asks
 * for a package and hands AnalysisBidFile to a waiting dialog's background worker. AnalysisBidFile
 * extracts the archive to a shared temp folder, validates the package's project, node and bidder
 * files, and calls MigrationFile to copy the contents under DocumentTemp\bidSectionID.
 * DocumentSplit turns a section folder's main Word document into chapter files plus a chapter
 * list, and Verify reads such lists back to check the opening summary or signatures, with
 * PickupMaterialList uploading the commitment chapter's material list; all of them share the
 * current user and bid section held in GlobalVariableEx.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CSharp.Common;
using CSharp.SkinMessage;
using Microsoft.Office.Interop.Word;
using VELTATEC.Model.Synchronous;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using Directory = System.IO.Directory;
using IOException = System.IO.IOException;

namespace BridaLin.BidMaker.UI.UserControls
{
    public partial class ucMain : UserControl
    {
        #region 导入文件

        /// <summary>
        /// 导入文件
        /// </summary>
        public void ImportBidFile()
        {
            // The waiting form is created before the checks and hosts the background worker that
            // later runs the import.
            frmWaiting _frmWaiting = new frmWaiting(true, 30 * 1000);
            try
            {
                // A signed-in user with a company id is required, because AnalysisBidFile later
                // compares the package's bidder id against that company id.
                if (GlobalVariableEx.CurrentUser == null || string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid))
                {
                    MessageBoxWin.ShowTip("您尚未登录,请登录后再导入文件！", ConfirmButtonType.ShowOne, null);
                    return;
                }
                // A current bid section is required: its id names the destination folder and must
                // match the id in the package's ProjectInfo.xml.
                if (GlobalVariableEx.CurrentBidsection == null)
                {
                    MessageBoxWin.ShowTip("请选择项目,请选择项目后再导入文件！", ConfirmButtonType.ShowOne, null);
                    return;
                }
                // Importing overwrites the files being edited, so the user must confirm first;
                // declining returns before any file is touched.
                if (!MessageBoxWin.ShowQuestion("您正在导入已保存的投标文件,是否覆盖当前正在编辑的文件内容？", Form: this.FindForm()))
                {
                    return;
                }

                #region 选择文件

                OpenFileDialog fbo = new OpenFileDialog();
                // Offers both the .bzcTemp and .bzc package extensions, and only one file can be
                // picked.
                fbo.Filter = string.Format("投标文件|*{0}|投标文件|*{1}", ".bzcTemp",".bzc");
                fbo.Multiselect = false;
                if (fbo.ShowDialog(this) != DialogResult.OK) return;

                string fileSource = fbo.FileName;

                #endregion

                // Stays false unless AnalysisBidFile gets through all its checks. The lambda
                // captures this variable, so the ref argument writes into the same storage that is
                // read after the dialog closes.
                bool result = false;

                // This handler runs on the waiting form's background worker, which is why
                // AnalysisBidFile shows its messages through SafeInvoke rather than directly.
                _frmWaiting.DoAction += bgw =>
                                        {
                                            bgw.ReportProgress(1, "正在导入请稍候...");
                                            AnalysisBidFile(fileSource,bgw,_frmWaiting,ref result);
                                            bgw.ReportProgress(1, "正在解析投标文件...");
                                        };
               _frmWaiting.ShowInTaskbar = false;
               // ShowDialog blocks until the worker finishes, so result is settled by the time it
               // is read below.
               _frmWaiting.ShowDialog(this);

               // Each rejection in AnalysisBidFile returns without setting the flag to true, so
               // after its specific tip the user also sees this generic failure message.
               if (!result)
               {
                   MessageBoxWin.ShowTip("导入失败！", ConfirmButtonType.ShowOne, this.FindForm());
                   return;
               }

                #region 导入文件加载UI

               // The session is marked as an imported file before the import view is built, so
               // code reading FileEditType during loading sees the new mode.
               GlobalVariableEx.FileEditType = FileOperationType.ImportBidFile;
               if (GlobalVariableEx.CurrentBidsection != null &&
                   !string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.tenderProjectName))
               {
                   // Puts the project in the title: a project named X with code Y gives the tool
                   // caption followed by X（Y）.
                   this.Text = "示范电力投标工具   " + GlobalVariableEx.CurrentBidsection.tenderProjectName +
                               "（" + GlobalVariableEx.CurrentBidsection.tenderProjectCode + "）";
               }
                // The content panel is emptied and then filled with a docked ucImportFiles
                // instance showing the imported package.
                panelContent.Controls.Clear();
                ucImportFiles _ucImportFiles = panelContent.getInstance<ucImportFiles, Panel>(DockStyle.Fill,true);
                RarFileReset();

                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are only logged here; the user gets no message from this handler.
                LogHelper.WriteException(ex);
            }
            finally
            {
                _frmWaiting.Dispose();
            }
        }

        /// <summary>
        /// 解析标书文件
        /// </summary>
        /// <param name="fileSource"> </param>
        /// <param name="bgw"></param>
        /// <param name="_frmWaiting"></param>
        /// <param name="IsSuccess"></param>
        private void AnalysisBidFile(string fileSource, BackgroundWorker bgw, frmWaiting _frmWaiting, ref bool IsSuccess)
        {
            try
            {
                bgw.ReportProgress(0, "正在解压文件请稍候...");
                // The shared temp folder is wiped and recreated, so files from an earlier
                // extraction cannot be taken for parts of this package.
                if (Directory.Exists(BridaLin.Word.Utility.GlobalVariable.Temp))
                    IOHelper.DeleteDirectory(BridaLin.Word.Utility.GlobalVariable.Temp);

                Directory.CreateDirectory(BridaLin.Word.Utility.GlobalVariable.Temp);

                #region 目录不存在重新创建

                // Both working roots are created when missing, so the copy step at the end has a
                // place to write.
                if (!Directory.Exists(GlobalVariableEx.Document))
                {
                    Directory.CreateDirectory(GlobalVariableEx.Document);
                }

                if (!Directory.Exists(GlobalVariableEx.DocumentTemp))
                {
                    Directory.CreateDirectory(GlobalVariableEx.DocumentTemp);
                }

                #endregion

                #region 解压

                // Extracts the whole package into the temp folder; the return value reports
                // whether extraction succeeded.
                bool IsResult = FileHelp.ReadZipFile(fileSource, BridaLin.Word.Utility.GlobalVariable.Temp);
                if (!IsResult)
                {
                    this.SafeInvoke(delegate
                        {
                            MessageBoxWin.ShowTip("解压文件异常！", ConfirmButtonType.ShowOne, this.FindForm());
                        });
                    IsSuccess = false;
                    return;
                }

                #endregion

                #region 解析并判断

                bgw.ReportProgress(0, "正在解析文件请稍候...");
                // The package root is the first folder inside the temp folder, or the temp folder
                // itself when the archive holds only files. For example, an archive holding one
                // folder Pkg gives Temp\Pkg. With several folders, the order returned by
                // GetDirectories decides which one is used.
                string[] filesDirs = Directory.GetDirectories(BridaLin.Word.Utility.GlobalVariable.Temp);
                string subDir = BridaLin.Word.Utility.GlobalVariable.Temp;
                if (filesDirs.Length > 0)
                    subDir = filesDirs[0];
                // ProjectInfo.xml must deserialize to section info; a null result rejects the
                // package.
                ToolBidSectionInfoDto projectInfo = XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(Path.Combine(subDir, "ProjectInfo.xml"));
                if (projectInfo == null)
                {
                    this.SafeInvoke(delegate
                        {
                            Form frm = this.FindForm();
                            MessageBoxWin.ShowTip("投标文件不包含该项目信息，不允许导入！", ConfirmButtonType.ShowOne, frm);
                        });
                    return;
                }

                // The package must belong to the section selected in the client, compared as exact
                // string values.
                if (projectInfo.bidSectionID != GlobalVariableEx.CurrentBidsection.bidSectionID)
                {
                    this.SafeInvoke(delegate
                        {
                            Form frm = this.FindForm();
                            MessageBoxWin.ShowTip("投标文件标段信息与该项目的标段不一致，不允许导入！", ConfirmButtonType.ShowOne, frm);
                        });
                    return;
                }

                // SysNodes.xml holds the package's node list; a package without it is refused.
                string sysNodesFile = Path.Combine(subDir, "SysNodes.xml");
                if (!File.Exists(sysNodesFile))
                {
                    this.SafeInvoke(delegate
                        {
                            Form frm = this.FindForm();
                            MessageBoxWin.ShowTip("不存在节点信息，不允许导入！", ConfirmButtonType.ShowOne, frm);
                        });
                    return;
                }

                List<SystemNodeVM> sysNodes = XMLHelp.LoadFromXml<List<SystemNodeVM>>(sysNodesFile);
                // A node list with no node named 开标一览表, the opening summary, is treated as an
                // older package format and refused.
                SystemNodeVM sysNode = sysNodes.Where(n => n.SysNodeName == "开标一览表").FirstOrDefault();
                if (sysNode == null)
                {
                    this.SafeInvoke(delegate
                        {
                            Form frm = this.FindForm();
                            MessageBoxWin.ShowTip("此为老版本信息，不允许导入！", ConfirmButtonType.ShowOne, frm);
                        });
                        return;
                }

                // BidInfo.xml identifies the bidder. It must exist, and its BidderID must equal
                // the logged-in user's company id, so a package cannot be loaded into another
                // bidder's session.
                string bidInfoPath = Path.Combine(subDir, "BidInfo.xml");
                if (!File.Exists(bidInfoPath))
                {
                    this.SafeInvoke(delegate
                        {
                            Form frm = this.FindForm();
                            MessageBoxWin.ShowTip("不存在该用户信息，不允许导入！", ConfirmButtonType.ShowOne, frm);
                        });
                    return;
                }

                BidInfo bidinfo = XMLHelp.LoadFromXml<BidInfo>(bidInfoPath);
                if (bidinfo.BidderID != GlobalVariableEx.CurrentUser.Companyid)
                {
                    this.SafeInvoke(delegate
                        {
                            Form frm = this.FindForm();
                            MessageBoxWin.ShowTip("用户信息不一致，不允许导入！", ConfirmButtonType.ShowOne, frm);
                        });
                    return;
                }

                string[] lstDir = Directory.GetFiles(subDir);
                if (lstDir.Length == 0)
                {
                    this.SafeInvoke(delegate
                        {
                            MessageBoxWin.ShowTip("该投标文件不符合要求！", ConfirmButtonType.ShowOne, this.FindForm());
                        });
                    IsSuccess = false;
                }

                string SourceBidDir = subDir;
                // Copies the validated package into the section's working folder, with chapter
                // splitting turned off for imports.
                MigrationFile(SourceBidDir, bgw, _frmWaiting, false);
                // This is the only point at which the import is reported as successful.
                IsSuccess = true;

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception from extraction, XML loading or copying marks the import as failed
                // and is logged.
                IsSuccess = false;
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Copies a package folder's contents into DocumentTemp\bidSectionID, keeping file names.
        /// Top-level Word, PDF, XML, .18atb, .18zhtb, RAR and ZIP files are each deleted at the
        /// destination first and then copied, so the package version replaces any existing copy.
        /// Subfolders are copied two levels deep, except one named 000000. Always returns true.
        /// </summary>
        public bool MigrationFile(string DocTempDir, BackgroundWorker bgw, frmWaiting _frmWaiting, bool IsSplitChapter = true)
        {

            bgw.ReportProgress(1, "正在加载文件...");

            // Every copy goes to the section's own folder under DocumentTemp; for section id S001
            // that is DocumentTemp\S001.
            string BidFilesDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            // The trailing wildcard picks up both .doc and .docx files.
            string[] files = Directory.GetFiles(DocTempDir, "*.doc*");
            for (int i = 0; i < files.Length; i++)
            {
                IOHelper.DeleteFile(Path.Combine(BidFilesDir, Path.GetFileName(files[i])));
                IOHelper.CopyFileTo(files[i], Path.Combine(BidFilesDir, Path.GetFileName(files[i])));
            }

            // The pattern matches any extension that starts with .pdf; each match replaces the
            // file of the same name at the destination.
            files = Directory.GetFiles(DocTempDir, "*.pdf*");
            for (int i = 0; i < files.Length; i++)
            {
                if (Path.GetFileName(files[i]) == "Temp_000.pdf")
                {
                    IOHelper.DeleteFile(Path.Combine(BidFilesDir, Path.GetFileName(files[i])));
                    IOHelper.CopyFileTo(files[i], Path.Combine(BidFilesDir, Path.GetFileName(files[i])));
                }
                else
                {
                    IOHelper.DeleteFile(Path.Combine(BidFilesDir, Path.GetFileName(files[i])));
                    IOHelper.CopyFileTo(files[i], Path.Combine(BidFilesDir, Path.GetFileName(files[i])));
                }
            }

            // Package metadata such as ProjectInfo.xml, SysNodes.xml and BidInfo.xml is among the
            // XML files copied here, so it travels with the documents.
            string[] vFiles = Directory.GetFiles(DocTempDir, "*.xml");
            foreach (var file in vFiles)
            {
                IOHelper.DeleteFile(Path.Combine(BidFilesDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(BidFilesDir, Path.GetFileName(file)));
            }

            // Files with the package's own .18atb and .18zhtb extensions, and the RAR and ZIP
            // attachments that follow, are copied in the same delete-then-copy way.
            vFiles = Directory.GetFiles(DocTempDir, "*.18atb");
            foreach (var file in vFiles)
            {
                IOHelper.DeleteFile(Path.Combine(BidFilesDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(BidFilesDir, Path.GetFileName(file)));
            }

            vFiles = Directory.GetFiles(DocTempDir, "*.18zhtb");
            foreach (var file in vFiles)
            {
                IOHelper.DeleteFile(Path.Combine(BidFilesDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(BidFilesDir, Path.GetFileName(file)));
            }

            vFiles = Directory.GetFiles(DocTempDir, "*.rar");
            foreach (var file in vFiles)
            {
                IOHelper.DeleteFile(Path.Combine(BidFilesDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(BidFilesDir, Path.GetFileName(file)));
            }

            vFiles = Directory.GetFiles(DocTempDir, "*.zip");
            foreach (var file in vFiles)
            {
                IOHelper.DeleteFile(Path.Combine(BidFilesDir, Path.GetFileName(file)));
                IOHelper.CopyFileTo(file, Path.Combine(BidFilesDir, Path.GetFileName(file)));
            }

            if (Directory.Exists(DocTempDir))
            {
                DirectoryInfo diBase = new DirectoryInfo(DocTempDir);
                foreach (var di in diBase.GetDirectories())
                {
                    string name = Path.GetFileName(di.FullName);
                    // A folder named 000000 is never copied.
                    if (name == "000000") continue;

                    // Each first-level subfolder is recreated under the destination with the same
                    // name before its files are copied into it.
                    string BidFilesSubDir = Path.Combine(BidFilesDir, name);
                    if (!Directory.Exists(BidFilesSubDir))
                    {
                        Directory.CreateDirectory(BidFilesSubDir);
                    }

                    foreach (FileInfo fi in di.GetFiles())
                    {
                        // Files inside subfolders are copied without first deleting the
                        // destination file, unlike the top-level files.
                        IOHelper.CopyFileTo(fi.FullName, Path.Combine(BidFilesSubDir, Path.GetFileName(fi.FullName)));
                    }
                    // Only one more level is copied: files in these second-level folders are
                    // copied, but folders nested below them are not visited.
                    foreach (var subDi in di.GetDirectories())
                    {
                        string name1 = Path.GetFileName(subDi.FullName);
                        string BidFilesChaptersDir = Path.Combine(BidFilesDir, name, name1);
                        if (!Directory.Exists(BidFilesChaptersDir))
                        {
                            Directory.CreateDirectory(BidFilesChaptersDir);
                        }

                        foreach (FileInfo fi in subDi.GetFiles())
                        {
                            IOHelper.CopyFileTo(fi.FullName, Path.Combine(BidFilesChaptersDir, Path.GetFileName(fi.FullName)));
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Splits the main Word document of one section folder into chapter files and copies its
        /// support files. The folder's name picks the target: BasicBid goes to OneStageSection,
        /// TechBid to TechnologySection and BusBid to BusinessSection, each under
        /// DocumentTemp\bidSectionID. A folder with any other name is skipped entirely.
        /// </summary>
        private void DocumentSplit(string bidDir)
        {
            DirectoryInfo diTec = new DirectoryInfo(bidDir);
            foreach (FileInfo fi in diTec.GetFiles())
            {
                string fileName = Path.GetFileNameWithoutExtension(fi.FullName);
                // The folder name is tested for every file, and the target folder is created on
                // the first file of a recognized folder.
                if (diTec.Name == "BasicBid")
                {
                    string OneStageSection = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "OneStageSection");
                    if (!Directory.Exists(OneStageSection))
                    {
                        Directory.CreateDirectory(OneStageSection);
                    }

                    // Only an extension of exactly .doc, matched case-sensitively, is split. A
                    // .docx file matches none of the checks below, so it is neither split nor
                    // copied.
                    if (Path.GetExtension(fi.FullName) == ".doc")
                    {
                        // In the BasicBid folder any document whose name contains 投标文件格式 is split;
                        // the other two folders need an exact file name.
                        if (fileName.Contains("投标文件格式"))
                        {
                            List<FileChapterVM> yuyinList = new List<FileChapterVM>();
                            // When a chapter list exists next to the document, it is loaded and
                            // passed to Split; otherwise Split is called with the document alone.
                            string filesChaptersPath = Path.Combine(Path.GetDirectoryName(fi.FullName), GlobalVariableEx.XmlFileChapter);
                            if (File.Exists(filesChaptersPath))
                            {
                                yuyinList = XMLHelp.LoadFromXml<List<FileChapterVM>>(filesChaptersPath);
                                yuyinList = OfficeWordHelper.Split(fi.FullName, OneStageSection, 2, yuyinList);
                            }
                            else
                            {
                                yuyinList = OfficeWordHelper.Split(fi.FullName, OneStageSection, 2);
                            }
                            // The list Split returns is saved in the target folder under the same
                            // chapter-list file name that Verify later reads.
                            XMLHelp.SaveToXML(OneStageSection + "\\" + GlobalVariableEx.XmlFileChapter, yuyinList);
                        }
                    }

                    // Support files are copied with overwrite, so a repeated split replaces what
                    // an earlier run left in the target folder.
                    if (Path.GetExtension(fi.FullName).ToLower() == ".xml")
                    {
                        string copyFile = Path.Combine(OneStageSection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }

                    if (Path.GetExtension(fi.FullName).ToLower() == ".18atb")
                    {
                        string copyFile = Path.Combine(OneStageSection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }
                    if (Path.GetExtension(fi.FullName).ToLower() == ".18zhtb")
                    {
                        string copyFile = Path.Combine(OneStageSection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }
                    // RAR and ZIP attachments are copied unchanged.
                    if (Path.GetExtension(fi.FullName).ToLower() == ".rar" || Path.GetExtension(fi.FullName).ToLower() == ".zip")
                    {
                        string copyFile = Path.Combine(OneStageSection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }

                }
                else if (diTec.Name == "TechBid")
                {
                    // Handled like BasicBid, except that only a document named exactly 技术标 is
                    // split.
                    string TechnologySection = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "TechnologySection");
                    if (!Directory.Exists(TechnologySection))
                    {
                        Directory.CreateDirectory(TechnologySection);
                    }

                    if (Path.GetExtension(fi.FullName) == ".doc")
                    {
                        if (fileName == "技术标")
                        {
                            List<FileChapterVM> yuyinList = new List<FileChapterVM>();
                            string filesChaptersPath = Path.Combine(Path.GetDirectoryName(fi.FullName), GlobalVariableEx.XmlFileChapter);
                            if (File.Exists(filesChaptersPath))
                            {
                                yuyinList = XMLHelp.LoadFromXml<List<FileChapterVM>>(filesChaptersPath);
                                yuyinList = OfficeWordHelper.Split(fi.FullName, TechnologySection, 2, yuyinList);
                            }
                            else
                            {
                                yuyinList = OfficeWordHelper.Split(fi.FullName, TechnologySection, 2);
                            }
                            XMLHelp.SaveToXML(TechnologySection + "\\" + GlobalVariableEx.XmlFileChapter, yuyinList);
                        }
                    }

                    if (Path.GetExtension(fi.FullName).ToLower() == ".xml")
                    {
                        string copyFile = Path.Combine(TechnologySection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }

                    if (Path.GetExtension(fi.FullName).ToLower() == ".18atb")
                    {
                        string copyFile = Path.Combine(TechnologySection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }
                    if (Path.GetExtension(fi.FullName).ToLower() == ".18zhtb")
                    {
                        string copyFile = Path.Combine(TechnologySection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }
                    if (Path.GetExtension(fi.FullName).ToLower() == ".rar" || Path.GetExtension(fi.FullName).ToLower() == ".zip")
                    {
                        string copyFile = Path.Combine(TechnologySection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }

                }
                else if (diTec.Name == "BusBid")
                {
                    // Handled like BasicBid, except that only a document named exactly 商务标 is
                    // split.
                    string BusinessSection = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BusinessSection");
                    if (!Directory.Exists(BusinessSection))
                    {
                        Directory.CreateDirectory(BusinessSection);
                    }

                    if (Path.GetExtension(fi.FullName) == ".doc")
                    {
                        if (fileName == "商务标")
                        {
                            List<FileChapterVM> yuyinList = new List<FileChapterVM>();
                            string filesChaptersPath = Path.Combine(Path.GetDirectoryName(fi.FullName), GlobalVariableEx.XmlFileChapter);
                            if (File.Exists(filesChaptersPath))
                            {
                                yuyinList = XMLHelp.LoadFromXml<List<FileChapterVM>>(filesChaptersPath);
                                yuyinList = OfficeWordHelper.Split(fi.FullName, BusinessSection, 2, yuyinList);
                            }
                            else
                            {
                                yuyinList = OfficeWordHelper.Split(fi.FullName, BusinessSection, 2);
                            }
                            XMLHelp.SaveToXML(BusinessSection + "\\" + GlobalVariableEx.XmlFileChapter, yuyinList);
                        }
                    }

                    if (Path.GetExtension(fi.FullName).ToLower() == ".xml")
                    {
                        string copyFile = Path.Combine(BusinessSection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }

                    if (Path.GetExtension(fi.FullName).ToLower() == ".18atb")
                    {
                        string copyFile = Path.Combine(BusinessSection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }
                    if (Path.GetExtension(fi.FullName).ToLower() == ".18zhtb")
                    {
                        string copyFile = Path.Combine(BusinessSection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }
                    if (Path.GetExtension(fi.FullName).ToLower() == ".rar" || Path.GetExtension(fi.FullName).ToLower() == ".zip")
                    {
                        string copyFile = Path.Combine(BusinessSection, fi.Name);
                        File.Copy(fi.FullName, copyFile, true);
                    }

                }
            }
        }
 
        #endregion

        #region 检测投标文件

        /// <summary>
        /// 检测投标文件
        /// </summary>
        /// <returns></returns>
        private bool Verify(VerifyType enumType)
        {
            try
            {
                // Chapter lists are read from the BidFiles folder of the current section, one list
                // per stage folder.
                string BidFilesDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
                ArrayList alChapterFileVM = new ArrayList();
                // When IsSecondBid is null or anything other than 1, the section has one stage
                // read from OneStageSection. A value of 1 means separate business and technology
                // stages, and each is read if its chapter list exists.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == null || GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
                {
                    string oneStageChaptersFile = Path.Combine(BidFilesDir, "OneStageSection", GlobalVariableEx.XmlFileChapter);
                    if (File.Exists(oneStageChaptersFile))
                    {
                        var lstChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(oneStageChaptersFile);
                        // Each entry pairs a stage folder with its chapter list; the folder is
                        // where OpenList.xml and OpenListResult.xml are looked up later.
                        DictionaryEntry de = new DictionaryEntry();
                        de.Key = Path.GetDirectoryName(oneStageChaptersFile);
                        de.Value = lstChapterVM;
                        alChapterFileVM.Add(de);
                        // Material lists are picked up as each chapter list is loaded, before any
                        // chapter check runs. For the opening-summary check this call returns at
                        // once.
                        PickupMaterialList(enumType, lstChapterVM);
                    }
                }
                else
                {
                    string businessSectionChaptersFile = Path.Combine(BidFilesDir, "BusinessSection", GlobalVariableEx.XmlFileChapter);
                    string technologySectionChaptersFile = Path.Combine(BidFilesDir, "TechnologySection", GlobalVariableEx.XmlFileChapter);
                    if (File.Exists(businessSectionChaptersFile))
                    {
                        var lstChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(businessSectionChaptersFile);
                        DictionaryEntry de = new DictionaryEntry();
                        de.Key = Path.GetDirectoryName(businessSectionChaptersFile);
                        de.Value = lstChapterVM;
                        alChapterFileVM.Add(de);

                        PickupMaterialList(enumType, lstChapterVM);
                    }

                    if (File.Exists(technologySectionChaptersFile))
                    {
                        var lstChapterVM = XMLHelp.LoadFromXml<List<FileChapterVM>>(technologySectionChaptersFile);
                        DictionaryEntry de = new DictionaryEntry();
                        de.Key = Path.GetDirectoryName(technologySectionChaptersFile);
                        de.Value = lstChapterVM;
                        alChapterFileVM.Add(de);

                        PickupMaterialList(enumType, lstChapterVM);
                    }
                }
                string msg = string.Empty;
                foreach (DictionaryEntry de in alChapterFileVM)
                {
                    var lstChapterVM = de.Value as List<FileChapterVM>;
                    foreach (var chapter in lstChapterVM)
                    {
                        // A chapter's Word source is found by swapping .pdf in its path for .doc
                        // and falling back to .docx when no .doc exists. For example, C:\x\ch1.pdf
                        // is tried as C:\x\ch1.doc, then as C:\x\ch1.docx.
                        string wordFilePath = chapter.FilePath.Replace(".pdf", ".doc");
                        if (!File.Exists(wordFilePath))//如果没有找到该文件则按docx文档格式找
                        {
                            wordFilePath = chapter.FilePath.Replace(".pdf", ".docx");
                        }

                        if (enumType == VerifyType.OpenListType)
                        {
                            if (chapter.FileChapterType == FileChapterType.UnfilledForm.ToInt32())//开标一览表
                            {
                                // Both opening-summary checks are skipped when IsPrePart is "1".
                                if (GlobalVariableEx.CurrentBidsection.IsPrePart != "1")
                                {
                                    string lstFilePath = Path.Combine(de.Key.ToString(), "OpenList.xml");
                                    string lstResultFilePath = Path.Combine(de.Key.ToString(), "OpenListResult.xml");
                                    // For the unfilled-form chapter, the summary is read from the
                                    // Word file against OpenList.xml and the result is written to
                                    // OpenListResult.xml. On failure, the message filled in by the
                                    // helper is shown and the check fails.
                                    if (!CommonHelper.AnalysisOpenListResult(wordFilePath, lstFilePath, lstResultFilePath, ref msg))
                                    {
                                        Form frm = this.FindForm();
                                        MessageBoxWin.ShowTip(msg, ConfirmButtonType.ShowOne, frm);
                                        return false;
                                    }
                                }
                            }
                            // For the unsigned bid-form chapter, the opening summary must already
                            // have a saved result file in the same stage folder.
                            if (chapter.FileChapterType == FileChapterType.BidFormNoSignSection.ToInt32())//开标一览表
                            {
                                if (GlobalVariableEx.CurrentBidsection.IsPrePart != "1")
                                {
                                    string lstResultFilePath = Path.Combine(de.Key.ToString(), "OpenListResult.xml");
                                    if (!File.Exists(lstResultFilePath))
                                    {
                                        MessageBoxWin.ShowTip("未填写开标一览表结果！", ConfirmButtonType.ShowOne, this.FindForm());
                                        return false;
                                    }
                                }
                            }
                        }
                        else if (enumType == VerifyType.SignType)
                        {
                            // The first chapter still marked unsigned asks the user once. The
                            // answer becomes the result, and later chapters are not examined.
                            if (chapter.IsSign == "未签章")
                            {
                                return MessageBoxWin.ShowQuestion("检测到有未签章的章节，是否继续生成？", Form: this.FindForm());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
            // Reached when no chapter failed the chosen check, or when there was nothing to check,
            // for example because no chapter list file exists.
            return true;
        }

        /// <summary>
        /// Reads the material list from the first commitment chapter's Word file and sends it to
        /// the material list service. Does nothing for the opening-summary check or when no chapter
        /// has the commitment type.
        /// </summary>
        private void PickupMaterialList(VerifyType enumType, List<FileChapterVM> lstChapterVM)
        {
            if (enumType == VerifyType.OpenListType) return;

            var lstMaterialListVM = lstChapterVM.Where(item => item.FileChapterType == FileChapterType.CommitmentSection.ToInt32()).ToList();
            if (lstMaterialListVM.Count == 0) return;

            var chapter = lstMaterialListVM.FirstOrDefault();
            try
            {
                string strMsg = string.Empty;
                List<MaterialListVM> listMaterialListVM = new List<MaterialListVM>();

                // The Word path comes from the chapter's PDF path with .pdf replaced by .doc; only
                // that .doc name is tried here.
                OfficeWordHelper.AsposeAnalysisMaterialListResult(chapter.FilePath.Replace(".pdf", ".doc"), ref listMaterialListVM, ref strMsg);

                // Rows without a material code are dropped before upload.
                listMaterialListVM = listMaterialListVM.Where(item => !string.IsNullOrEmpty(item.MaterialCode)).ToList();
                // Every remaining row is stamped with the current user's id and name and the
                // current project's section id.
                listMaterialListVM.ForEach(m =>
                {
                    m.BidderID = Word.Utility.GlobalVariable.User.UserId;
                    m.BidderName = Word.Utility.GlobalVariable.User.UserName;
                    m.BidsectionID = GlobalVariableEx.CurrentProject.BidSectionID;
                });

                // The whole list is sent in one call through the service proxy.
                var IsInsert = ContractMrg.CreateProxy<IMaterialListBLL>().InsertMaterialList(listMaterialListVM);
            }
            catch (Exception ex)
            {
                // Parsing or upload failures are logged and do not stop the chapter checks in
                // Verify.
                LogHelper.WriteException(ex);
            }
        }

        #endregion
    }
}
