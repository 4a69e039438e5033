/*
 * Packages a bid section's working folder into a user-chosen .bzc archive and encrypts the
 * generated bid files for upload. SaveBidderFileDialogEx drives packaging: SaveFile asks for a
 * target path, names it from the source name and the server time, then runs the stage-aware
 * CompressedFileDir behind a waiting form and copies the finished archive out. In a two-stage
 * section the technical stage is saved first, and the business stage only after that succeeds;
 * each stage picks its own subfolders and root files. The three encryption methods all wipe the
 * shared DocumentEncrypt folder and build one password from a per-run secret plus a section key.
 * Each then encrypts the same selection from the BidFilesCreate temp folder and succeeds only if
 * every selected file was encrypted. CheckFileExistByDir and IsExistFile check required files and
 * ownership, and SaveSecondBidInfo appends second-stage attachment records to a DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using BridaLin.Common.Utility;
using ExtensionMethod = BridaLin.Common.Utility.ExtensionMethod;
using BridaLin.ViewModel;
using Aspose.Words.Tables;
using BridaLin.QueryDTO;
using BridaLin.Model;
using BridaLin.Word.Utility;
using BridaLin.Base.Utility;
using CertificateLib;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        /// <summary>
        /// Entry point for saving the unencrypted package; exceptions from any stage are logged and
        /// swallowed, so the caller receives no result.
        /// </summary>
        public void SaveBidderFileDialogEx(String fileDir, String fileName)
        {
            try
            {
                // IsSecondBid == 1 marks a two-stage section, which produces two separate archives
                // instead of one.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    // The business-stage dialog is offered only when the technical-stage save
                    // returned true, meaning the user confirmed the dialog, the server time was
                    // read and compression succeeded; cancelling the first dialog therefore skips
                    // the second.
                    var result = SaveFile(BidStageType.TechBid, fileDir, fileName);
                    if (result) {
                        // Its result is not checked; the closing notice below follows either way.
                        SaveFile(BidStageType.BusBid, fileDir, fileName);
                    }
                }
                else {
                    SaveFile(BidStageType.All, fileDir, fileName);
                }

                // The closing notice is skipped for sections whose IsPrePart is the string "1".
                if (GlobalVariableEx.CurrentBidsection!=null && GlobalVariableEx.CurrentBidsection.IsPrePart!="1")
                {
                    // The dialog is opened through SafeInvoke with the hosting form as owner, so
                    // it stays modal over that form.
                    this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                    {
                        if (GlobalVariableEx.CurrentBidsection.EncryptType ==
                         ExtensionMethod.ToInt32(EncryptType.AjbCa))
                        {
                            BidderInformationModify.MessageDialogForm messageDialog = new BidderInformationModify.MessageDialogForm();
                            messageDialog.Owner = this.FindForm();
                            messageDialog.ShowDialog();
                        }
                        else {
                            BidderInformationModify.MessageDialogForm messageDialog = new BidderInformationModify.MessageDialogForm();
                            messageDialog.Owner = this.FindForm();
                            messageDialog.ShowDialog();
                        }
                    }));
                   
                }
                

            }
            catch (Exception exc)
            {
                LogHelper.WriteException(exc);
            }
        }

        /// <summary>
        /// Returns true only when the user confirms the dialog and the compression and copy both
        /// complete; a failed server-time lookup returns false before any dialog is shown.
        /// </summary>
        public bool SaveFile(BidStageType stageType, String fileDir, String fileName)
        {
            SaveFileDialog openFileDialog = new SaveFileDialog();
            openFileDialog.InitialDirectory = @"C:\";
            openFileDialog.Filter = "文件(*.bzc)|*.bzc";
            openFileDialog.RestoreDirectory = true;
            // Item1 reports whether the server time was obtained and Item2 holds it; the suggested
            // file name is stamped with this time rather than the local clock.
            var serverTime = CommonHelperEx.getServerTime();
            if (!serverTime.Item1)
            {
                return false;
            }

            // Suggested name = source name without extension + stage marker + "_" + a 14-digit
            // yyyyMMddHHmmss server time, so a source "Bid.xml" gives "Bid(未加密)_" followed by the
            // digits; the TechBid and BusBid branches below swap in the first- and second-stage
            // markers.
            string newFileName = Path.GetFileNameWithoutExtension(fileName) + "(未加密)" + "_" + serverTime.Item2.ToString("yyyyMMddHHmmss");

            if (stageType == BidStageType.TechBid)
            {
                newFileName = Path.GetFileNameWithoutExtension(fileName) + "(一阶段未加密)" + "_" + serverTime.Item2.ToString("yyyyMMddHHmmss");
            }
            else if (stageType == BidStageType.BusBid)
            { 
                newFileName = Path.GetFileNameWithoutExtension(fileName) + "(二阶段未加密)" + "_" + serverTime.Item2.ToString("yyyyMMddHHmmss");
            }

            openFileDialog.FileName = newFileName;

            // Any result other than OK returns false without touching the files.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                bool succeed = false;
                // The work below runs in the waiting form's DoAction handler while ShowDialog
                // blocks; succeed is captured by the lambda and read once the form has closed.
                var _waiting = new frmWaiting(false, 30000);
                _waiting.DoAction += (bkw) =>
                {
                    try
                    {
                        bkw.ReportProgress(0, "正在保存文件,请稍等...");
                        var frm = this.FindForm();
                        // The archive is first built as fileName inside fileDir itself and only
                        // then copied to the path the user chose.
                        string updatefileName = Path.Combine(fileDir, fileName);
                        String errMsg = string.Empty;

                        // The stage-aware overload decides which root files and subfolders go into
                        // the archive for this stage.
                        succeed = CompressedFileDir(fileDir, updatefileName, stageType, ref errMsg);
                        if (!succeed)
                        {
                            // The message box is sent through SafeInvoke and parented to the form
                            // found before the work began.
                            ExtensionMethod.SafeInvoke(this, () =>
                            {
                                MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.OK, frm);
                            });
                            return;
                        }
                        // Overwrite is allowed, so an existing file at the chosen path is
                        // replaced.
                        File.Copy(updatefileName, openFileDialog.FileName, true);
                    }
                    catch (Exception exc)
                    {
                        // Any exception during compression or copy becomes a false result after it
                        // is logged.
                        succeed = false;
                        LogHelper.WriteException(exc);
                        ExtensionMethod.SafeInvoke(this, () =>
                        {
                            _waiting.Close();
                        });
                    }
                };
                _waiting.ShowDialog();
                _waiting.Dispose();

                return succeed;
            }
            return false;
        }

        /// <summary>
        /// 压缩整个文件夹
        /// </summary>
        private bool CompressedFileDir(string fileDir, string savePath, ref string errMsg)
        {
            // This overload packs every subfolder regardless of stage; on failure errMsg holds the
            // reason, either a locked file or a generic compression failure.
            bool succeed = false;
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(fileDir);

                List<string> LstFiles = new List<string>();
                // Only top-level files are scanned here. A file is kept when its lower-cased
                // extension is .rar, .zip, .xml, .18atb or .18zhtb, or when "投标文件" appears after
                // the first character of its name. IndexOf returns 0 for a name that starts with
                // that text, and the test requires a result greater than 0.
                foreach (var file in dirInfo.GetFiles())
                {
                    if (Path.GetExtension(file.Name).ToLower() == ".rar"
                        || Path.GetExtension(file.Name).ToLower() == ".zip"
                        || Path.GetExtension(file.Name).ToLower() == ".xml"
                        || Path.GetExtension(file.Name).ToLower() == ".18atb"
                        || Path.GetExtension(file.Name).ToLower() == ".18zhtb"
                        || file.Name.IndexOf("投标文件") > 0)
                    {                        
                        LstFiles.Add(file.FullName);
                        continue;
                    }
                }

                Dictionary<string, List<string>> DirFilesList = new Dictionary<string, List<string>>();
                if (Directory.Exists(fileDir)) {
                    DirectoryInfo dirInfoSub = new DirectoryInfo(fileDir);
                    //获取目录里所有子文件夹 遍历子文件夹
                                     
                    foreach (var dir in dirInfoSub.GetDirectories())
                    {
                        // Each immediate subfolder becomes one dictionary entry holding only its
                        // direct files; deeper folders are not visited.
                        List<string> Files = new List<string>();
                        foreach (var file in dir.GetFiles())
                        {
                            // A single locked file aborts the whole package with a message naming
                            // it, before any archive is written.
                            if (CommonHelper.IsFileInUse(file.FullName))
                            {
                                errMsg = String.Format("文件被占用,文件名称[{0}],请关闭此文件", file.Name);
                                return false;
                            }                            
                            Files.Add(file.FullName);
                        }
                        // GetFileNameWithoutExtension drops anything after the last dot, so a
                        // folder named "Tech.v2" is stored under the key "Tech".
                        string dirName = Path.GetFileNameWithoutExtension(dir.FullName);
                        DirFilesList.Add(dirName, Files);

                    }
                    
                }

                // The helper receives savePath without its extension as the archive name, together
                // with the root files and the per-folder lists.
                succeed = FileHelp.CreateZipFileByDir(savePath, Path.GetFileNameWithoutExtension(savePath), LstFiles.ToArray(), DirFilesList);

                if (!succeed) errMsg = "文件压缩失败!";
            }
            catch (Exception exc)
            {
                LogHelper.WriteException(exc);
                errMsg = "文件压缩失败!";
                succeed = false;
            }
            return succeed;
        }

        /// <summary>
        /// 压缩整个文件夹
        /// </summary>
        private bool CompressedFileDir(string fileDir, string savePath,BidStageType stageType, ref string errMsg)
        {
            // Same scan as the overload above, narrowed by stage. TechBid drops the 工程量清单 .18atb,
            // .xml and .18zhtb files, BusBid drops .rar and .zip, and All keeps every matching
            // root file.
            bool succeed = false;
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(fileDir);

                List<string> LstFiles = new List<string>();
                foreach (var file in dirInfo.GetFiles())
                {
                    if (Path.GetExtension(file.Name).ToLower() == ".rar"
                        || Path.GetExtension(file.Name).ToLower() == ".zip"
                        || Path.GetExtension(file.Name).ToLower() == ".xml"
                        || Path.GetExtension(file.Name).ToLower() == ".18atb"
                        || Path.GetExtension(file.Name).ToLower() == ".18zhtb"
                        || file.Name.IndexOf("投标文件") > 0)
                    {
                        // For example, a root holding 工程量清单.xml, OpenList.xml and Tech.zip gives
                        // OpenList.xml and Tech.zip for TechBid, but 工程量清单.xml and OpenList.xml
                        // for BusBid.
                        if (stageType == BidStageType.TechBid && (Path.GetFileName(file.Name).ToLower() == "工程量清单.18atb" || Path.GetFileName(file.Name).ToLower() == "工程量清单.xml" || Path.GetFileName(file.Name).ToLower() == "工程量清单.18zhtb"))
                        {
                            continue;
                        }
                        if (stageType == BidStageType.BusBid && (Path.GetExtension(file.Name).ToLower() == ".rar" || Path.GetExtension(file.Name).ToLower() == ".zip"))
                        {
                            continue;

                        }
                        LstFiles.Add(file.FullName);

                        continue;
                    }
                }

                Dictionary<string, List<string>> DirFilesList = new Dictionary<string, List<string>>();
                if (Directory.Exists(fileDir))
                {
                    DirectoryInfo dirInfoSub = new DirectoryInfo(fileDir);
                    // Whole-bid packages take BasicBid, PriceSection and ItemizedQuoteSection; a
                    // technical-stage package takes only TechBid and a business-stage package only
                    // BusBid. Any other subfolder is ignored.
                    string[] DirNames = new string[] { "BasicBid", "PriceSection", "ItemizedQuoteSection" };
                    if (stageType == BidStageType.TechBid)
                    {
                        DirNames = new string[] { "TechBid" };

                    }
                    else if (stageType == BidStageType.BusBid)
                    {
                        DirNames = new string[] { "BusBid" };

                    }


                    // Array Contains uses exact, case-sensitive string equality, so a folder named
                    // "techbid" is left out.
                    List<DirectoryInfo> SubDirInfos = dirInfoSub.GetDirectories().Where(d => DirNames.Contains(d.Name)).ToList();
                    //获取目录里所有子文件夹 遍历子文件夹
                    foreach (var dir in SubDirInfos)
                    {
                        List<string> Files = new List<string>();
                        foreach (var file in dir.GetFiles())
                        {
                            // As in the other overload, a locked file aborts the package and names
                            // the file.
                            if (CommonHelper.IsFileInUse(file.FullName))
                            {
                                errMsg = String.Format("文件被占用,文件名称[{0}],请关闭此文件", file.Name);
                                return false;
                            }
                            Files.Add(file.FullName);
                        }
                        string dirName = Path.GetFileNameWithoutExtension(dir.FullName);
                        DirFilesList.Add(dirName, Files);

                    }

                }

                succeed = FileHelp.CreateZipFileByDir(savePath, Path.GetFileNameWithoutExtension(savePath), LstFiles.ToArray(), DirFilesList);

                // A helper failure without an exception gets the same generic message as a caught
                // exception.
                if (!succeed) errMsg = "文件压缩失败!";
            }
            catch (Exception exc)
            {
                LogHelper.WriteException(exc);
                errMsg = "文件压缩失败!";
                succeed = false;
            }
            return succeed;
        }
        /// <summary>
        /// 上传二阶段投标信息
        /// </summary>
        /// <param name="SecondBidName">第二阶段的标段名称</param>
        private void SaveSecondBidInfo(String SecondBidName, String BidFileKeyID, String attRelID, DateTime dtServerTime,ref BidderAttachExDto dto)
        {
            // This id links the attachment record to its relation record below: attach.ID and
            // rela.AttID share it.
            String fileID = Guid.NewGuid().ToString();
            //保存二阶段的附件信息
            //附件ID.主键
            int attFileType = (int)AttFileType.SecondBid;

            // Records are only appended to dto's two lists; nothing is written anywhere here, so
            // persisting dto is left to the caller.
            AttachmentVM attach = new AttachmentVM();
            attach.ID = fileID;
            attach.AttFileType = attFileType;
            attach.AttRelaID = attRelID;//投标文件或文件包的ID
            // Creator is the trimmed company id of the signed-in user, while EnterpriseID comes
            // from the project's AgencyId.
            attach.Creater = GlobalVariableEx.CurrentUser.Companyid.Trim();
            attach.EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString();
            attach.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            attach.TendProjectid = GlobalVariableEx.CurrentBidsection.TenderProjectID;
            // CreateTime uses the shared bid-file timestamp, while the relation's UploadTime below
            // uses the dtServerTime passed in, so the two can differ.
            attach.CreateTime = GlobalVariableEx.BidFileTimeStamp;
            attach.FileVersion = GlobalVariableEx.FileVersion;
            
            // The title is the second-stage section name passed by the caller.
            attach.FileTitle = SecondBidName;
            dto.lstAttachmentVM.Add(attach);

            BidderAttachmentRelationVM rela = new BidderAttachmentRelationVM();
            rela.ID = Guid.NewGuid().ToString();
            rela.AttID = fileID;//添加附件表
            // BidFileID ties the relation to the bid file key passed in.
            rela.BidFileID =  BidFileKeyID; //FileKeyID
            // All three status flags start at 0 for a fresh record.
            rela.IsBidderDecrypt = 0;
            rela.IsRevert = 0;
            rela.IsImportSuccess = 0;
            rela.UploadTime = dtServerTime;
            dto.lstAttachmentRelationVM.Add(rela);

        }

        /// <summary>
        /// Returns (true, empty) when the folder holds OpenList.xml, OpenListResult.xml and
        /// NeedFile, and otherwise (false, message) at the first failed check; a missing folder
        /// fails straight away.
        /// </summary>
        private System.Tuple<bool, String> CheckFileExistByDir(String FileDir, String NeedFile)
        {
            var lstAttachMent = new List<String>();
            if (Directory.Exists(FileDir))
            {
                //校验开标一览表Result 信息 是否和当前用户匹配
                string OpenListResultPath = Path.Combine(FileDir, "OpenListResult.xml");
                // OpenListResult.xml is optional at this point. When present, every entry's
                // BidderID must equal the signed-in company id after trimming and lower-casing, so
                // one foreign entry rejects the folder even if the others match.
                if (File.Exists(OpenListResultPath))
                {
                    // An empty list passes this check, which leaves only the required-file test
                    // below.
                    List<OpenListResultVM> OpenListResultVMs = BridaLin.Common.Utility.XMLHelp.LoadFromXml<List<OpenListResultVM>>(OpenListResultPath);
                    foreach (var item in OpenListResultVMs)
                    {
                        if (item.BidderID.ToLower().Trim() != GlobalVariableEx.CurrentUser.Companyid.ToLower().Trim())
                        {
                            return new System.Tuple<bool, String>(false, "开标一览表编制与登录用户不一致,请重新编制！");
                        }
                    }                    
                }

                DirectoryInfo dirInfo = new DirectoryInfo(FileDir);

                // Only files directly in the folder are collected, as full paths.
                foreach (var file in dirInfo.GetFiles())
                {
                    lstAttachMent.Add(file.FullName);
                }
                var lstNeedFile = new List<string>()
                {
                   "OpenList.xml","OpenListResult.xml"
                };
                // NeedFile is appended after the two fixed names, so the checks run in the order
                // OpenList.xml, OpenListResult.xml, then NeedFile.
                lstNeedFile.Add(NeedFile);
                return IsExistFile(lstAttachMent, lstNeedFile);
            }
            else return new System.Tuple<bool, String>(false, "文件未成功生成,请在文件编辑中重新编辑文件！");
        }


        /// <summary>
        /// Each required name is matched as a substring of the full paths, so "OpenList.xml" is
        /// found in "...\OpenList.xml" and also in any path that merely contains that text. The
        /// first name with no match returns false.
        /// </summary>
        private System.Tuple<bool, String> IsExistFile(List<String> lstFile, List<String> lstNeedFile)
        {
            foreach (var filePath in lstNeedFile)
            {
                var NeedFile = lstFile.Where(item => item.Contains(filePath)).FirstOrDefault();
                if (NeedFile == null || (NeedFile.Count()==0))
                {
                    // The same message is returned whichever file is missing.
                    string msg = string.Format("文件未成功生成,请在文件编辑中重新编辑文件！", filePath);
                    return new System.Tuple<bool, String>(false, msg);
                }
            }
            return new System.Tuple<bool, String>(true, String.Empty);
        }

        /// <summary>
        ///  文件加密(同步方法)
        /// </summary>
        /// <param name="fileOutDir">文件输出目录</param>
        /// <param name="filePwd">加密串"文件加密串值"</param>
        /// <param name="msg">错误信息</param>
        /// <param name="bidPwd">加密串"文件加密串值"</param>
        /// <returns></returns>
        private bool EncryptFileListExByHFControl(string fileOutDir,string caKey,ref string filePwd, ref string msg,ref string bidPwd)
        {
            // The shared DocumentEncrypt folder is deleted and recreated on every call, so output
            // from an earlier run is lost even when this run fails later.
            try
            {                
                //删除历史文件               
                if (Directory.Exists(GlobalVariableEx.DocumentEncrypt))
                {
                    Directory.Delete(GlobalVariableEx.DocumentEncrypt, true);
                }

                Directory.CreateDirectory(GlobalVariableEx.DocumentEncrypt);

                bool flag = false;
                //生成随机的密码锁钥
                String FilePwd = Guid.NewGuid().ToString();
                //用随机的密码锁钥和请求文件解密串 组成文件加密串
                //文件加密串 = 随机生成的密码锁钥+投标文件密钥
                // Password = FileHelp.Encrypt(random GUID, FileKeyPara) followed by the section's
                // TenderKey decrypted with the same key; every file below is encrypted with this
                // one combined string.
                String SourcePassWord = FileHelp.Encrypt(FilePwd, GlobalInI.FileKeyPara) + FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderKey, GlobalInI.FileKeyPara);
                // bidPwd is exactly the first half of the combined password, and in this method
                // filePwd gets the same value, so no certificate is involved.
                bidPwd = FileHelp.Encrypt(FilePwd, GlobalInI.FileKeyPara);
                filePwd = bidPwd;
                // Only the company name goes to the log, not the password.
                LogHelper.WriteInfo(GlobalVariableEx.CurrentUser.UserCompany + "加密串已生成");
                int count = 0;
                //判断所有文件是否已经加密
                List<String> needEncryptFiles = new List<string>();
                // Source files come from DocumentTemp\<bidSectionID>\BidFilesCreate; if that
                // folder is missing, the method fails and msg asks for the files to be generated
                // first.
                var fileDirDocTemp = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                if (Directory.Exists(fileDirDocTemp)) {
                    DirectoryInfo dirInfo = new DirectoryInfo(fileDirDocTemp);
                    // A top-level file is encrypted into fileOutDir under the same name when its
                    // lower-cased extension is .xml, .18atb, .18zhtb, .rar or .zip; files with
                    // other extensions are neither counted nor copied.
                    foreach (var file in dirInfo.GetFiles())
                    {
                        if (Path.GetExtension(file.FullName).ToLower() == ".xml")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            // Every attempt is listed in needEncryptFiles, and count grows only on
                            // success; the count check below depends on this.
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                        if (Path.GetExtension(file.FullName).ToLower() == ".18atb")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                        if (Path.GetExtension(file.FullName).ToLower() == ".18zhtb")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                        if (Path.GetExtension(file.FullName).ToLower() == ".rar" ||
                       Path.GetExtension(file.FullName).ToLower() == ".zip")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                    }
                    
                    // Each direct subfolder is mirrored one level deep under fileOutDir; folders
                    // nested inside it are not visited.
                    foreach (var dir in dirInfo.GetDirectories())
                    {
                        string dirName = Path.GetFileName(dir.FullName);
                        string subDirOut = Path.Combine(fileOutDir, dirName);
                        if (!Directory.Exists(subDirOut)) {
                            Directory.CreateDirectory(subDirOut);
                        }
                        foreach (var file in dir.GetFiles())
                        {
                            // Skips .doc files and every PDF except the four named bid PDFs, and
                            // encrypts everything else, spreadsheets included. These extensions
                            // are compared case-sensitively, unlike the root-level checks.
                            if (file.Extension == ".doc"
                                || (file.Extension == ".pdf" &&
                                file.Name != "投标文件（商务标）.pdf" && file.Name != "投标文件（技术标）.pdf" &&
                                file.Name != "Temp_000.pdf" && file.Name != "投标文件.pdf"))
                            {
                                continue;
                            }
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(subDirOut, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
   
                    }
                }
                else {
                    msg = "文件未生成,请先生成文件";
                    return false;
                }
                

                // One failed file makes the counts differ, for example 5 selected and 4 encrypted,
                // and the whole run fails.
                if (count != needEncryptFiles.Count)
                {
                    msg = "文件加密失败";
                    return false;
                }
                // flag holds the last file's result, which is true when the counts are equal. When
                // no file was selected both counts are 0 and flag stays false, so the method
                // returns false and leaves msg unchanged.
                return flag;
            }
            catch (Exception e)
            {
                // msg receives the full exception text, stack trace included.
                msg = e.ToString();
                return false;
            }


        }


        /// <summary>
        ///  文件加密(同步方法)
        /// </summary>
        /// <param name="fileOutDir">文件输出目录</param>
        /// <param name="filePwd">加密串"经过CA加密的文件加密串值"</param>
        /// <param name="msg">错误信息</param>
        /// <param name="bidPwd">加密串"文件加密串值"</param>
        /// <returns></returns>
        private bool EncryptFileList(string fileOutDir, string caKey, ref string filePwd, ref string msg, ref string bidPwd)
        {
            // Same flow as the method above, except that filePwd returns the random secret
            // encrypted with the certificate's public key. This happens only after a decrypt round
            // trip shows the private key can recover it.
            try
            {
                //删除历史文件               
                if (Directory.Exists(GlobalVariableEx.DocumentEncrypt))
                {
                    Directory.Delete(GlobalVariableEx.DocumentEncrypt, true);
                }

                Directory.CreateDirectory(GlobalVariableEx.DocumentEncrypt);
                bool flag = false;
                // FileKeyPara is needed for both halves of the password, so an empty value stops
                // the run before any certificate work.
                if (string.IsNullOrEmpty(GlobalInI.FileKeyPara))
                {
                    msg = "缺少系统配置的公钥！";
                    return false;
                }
                //生成随机的密码锁钥
                String FilePwd = Guid.NewGuid().ToString();
                try
                {
                    // An empty result from PublicEncrypt means failure; ErrorString then supplies
                    // the reason appended to msg.
                    filePwd = certificateX.PublicEncrypt(FilePwd);//CA公钥加密文件加密串
                    if (string.IsNullOrEmpty(filePwd))
                    {
                        msg = "加密失败 " + certificateX.ErrorString;
                        return false;
                    }
                    // PrivateDecrypt returns Base64 text, which is decoded below as UTF-8 and
                    // compared with the original GUID ignoring case; a mismatch stops the run
                    // before any file is encrypted.
                    String strTestDecrypt = certificateX.PrivateDecrypt(filePwd);
                    if (string.IsNullOrEmpty(strTestDecrypt))
                    {
                        msg = "解密测试失败," + certificateX.ErrorString;
                        return false;
                    }
                    strTestDecrypt = Encoding.UTF8.GetString(Convert.FromBase64String(strTestDecrypt));
                    if (FilePwd.ToLower() != strTestDecrypt.ToLower())
                    {
                        msg = "解密测试失败,请到平台下载最新驱动并重新安装。";
                        return false;
                    }
                }
                catch
                {
                    // Any exception from the certificate calls becomes one generic message, and
                    // its details are not kept.
                    msg = "CA加密文件时异常！";
                    return false;
                }


                //用随机的密码锁钥和请求文件解密串 组成文件加密串
                //文件加密串 = 随机生成的密码锁钥+投标文件密钥
                String SourcePassWord = FileHelp.Encrypt(FilePwd, GlobalInI.FileKeyPara) + FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderKey, GlobalInI.FileKeyPara);
                // bidPwd is the locally encrypted secret, the same string that starts
                // SourcePassWord, while filePwd keeps the certificate-encrypted form.
                bidPwd = FileHelp.Encrypt(FilePwd, GlobalInI.FileKeyPara);
                LogHelper.WriteInfo(GlobalVariableEx.CurrentUser.UserCompany + "文件加密串已生成");
                int count = 0;
                //判断所有文件是否已经加密
                List<String> needEncryptFiles = new List<string>();
                var fileDirDocTemp = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                if (Directory.Exists(fileDirDocTemp))
                {
                    // This method creates fileOutDir when it is missing, so the root files and
                    // mirrored subfolders have a place to go.
                    if (!Directory.Exists(fileOutDir))
                    {
                        Directory.CreateDirectory(fileOutDir);
                    }
                    DirectoryInfo dirInfo = new DirectoryInfo(fileDirDocTemp);
                    foreach (var file in dirInfo.GetFiles())
                    {
                        if (Path.GetExtension(file.FullName).ToLower() == ".xml")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                        if (Path.GetExtension(file.FullName).ToLower() == ".18atb")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                        if (Path.GetExtension(file.FullName).ToLower() == ".18zhtb")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                        if (Path.GetExtension(file.FullName).ToLower() == ".rar" ||
                       Path.GetExtension(file.FullName).ToLower() == ".zip")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                    }

                    foreach (var dir in dirInfo.GetDirectories())
                    {
                        string dirName = Path.GetFileName(dir.FullName);
                        string subDirOut = Path.Combine(fileOutDir, dirName);
                        if (!Directory.Exists(subDirOut))
                        {
                            Directory.CreateDirectory(subDirOut);
                        }
                        foreach (var file in dir.GetFiles())
                        {
                            // Subfolder filter: skip .doc; skip .xls and .xlsx unless named
                            // 投标文件（分项报价）; skip PDFs except the five listed names; encrypt anything
                            // else. So 报价.xlsx is skipped and 投标文件（分项报价）.xlsx is encrypted.
                            if (file.Extension == ".doc"
                                || ((file.Extension == ".xls" || file.Extension == ".xlsx")
                                && file.Name != "投标文件（分项报价）.xlsx" && file.Name != "投标文件（分项报价）.xls")
                                || (file.Extension == ".pdf" &&
                                file.Name != "投标文件（商务标）.pdf" && file.Name != "投标文件（技术标）.pdf" &&
                                file.Name != "Temp_000.pdf" && file.Name != "投标文件.pdf" && file.Name != "投标文件（报价）.pdf"))
                            {
                                continue;
                            }
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(subDirOut, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }

                    }
                }
                else
                {
                    msg = "文件未生成,请先生成文件";
                    return false;
                }


                // As above, the run fails unless every selected file was encrypted.
                if (count != needEncryptFiles.Count)
                {
                    msg = "文件加密失败";
                    return false;
                }
                // With no selected files, flag is still false here, so an empty source returns
                // false.
                return flag;
            }
            catch (Exception e)
            {
                msg = e.ToString();
                return false;
            }
        }


        /// <summary>
        ///  文件加密(同步方法)
        /// </summary>
        /// <param name="fileOutDir">文件输出目录</param>
        /// <param name="filePwd">加密串"企业ID加密串值"</param>
        /// <param name="msg">0:开始;GuidID:已取得加密串;3:文件生成成功;其余为错误信息</param>
        /// <param name="bidPwd">加密串"文件加密串值"</param>
        /// <returns></returns>
        private bool EncryptFileListByEnterpriseId(string fileOutDir, ref string filePwd, ref string msg, ref string bidPwd)
        {
            try
            {
                // msg doubles as a progress marker: "0" at the start, "GuidID" once the key source
                // is fixed, "3" after the files are processed, and otherwise an error text.
                msg = "0";
                //删除历史文件               
                if (Directory.Exists(GlobalVariableEx.DocumentEncrypt))
                {
                    Directory.Delete(GlobalVariableEx.DocumentEncrypt, true);
                }

                Directory.CreateDirectory(GlobalVariableEx.DocumentEncrypt);
                bool flag = false;
                if (string.IsNullOrEmpty(GlobalInI.FileKeyPara))
                {
                    msg = "缺少系统配置的公钥！";
                    return false;
                }
                // The secret is the signed-in company id, trimmed, instead of a random GUID, so
                // repeated runs for the same company and section build the same password.
                string GuID = GlobalVariableEx.CurrentUser.Companyid.Trim().ToString();
      
                    msg = "GuidID";
       
               


                //用企业ID和投标文件解密串 组成文件加密串
                String SourcePassWord = FileHelp.Encrypt(GuID, GlobalInI.FileKeyPara) + FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderGuid, GlobalInI.FileKeyPara);
                // The password's second half comes from the section's TenderGuid rather than
                // TenderKey; bidPwd is its first half, the company id encrypted with FileKeyPara.
                bidPwd = FileHelp.Encrypt(GuID, GlobalInI.FileKeyPara);
                // filePwd comes from the one-argument FileHelp.Encrypt overload instead of the
                // FileKeyPara one.
                filePwd = FileHelp.Encrypt(GuID);
                int count = 0;
                //判断所有文件是否已经加密
                List<String> needEncryptFiles = new List<string>();
                var fileDirDocTemp = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                if (Directory.Exists(fileDirDocTemp))
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(fileDirDocTemp);
                    foreach (var file in dirInfo.GetFiles())
                    {
                        if (Path.GetExtension(file.FullName).ToLower() == ".xml")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                        if (Path.GetExtension(file.FullName).ToLower() == ".18atb")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                        if (Path.GetExtension(file.FullName).ToLower() == ".18zhtb")
                        {
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                        if (Path.GetExtension(file.FullName).ToLower() == ".rar" ||
                       Path.GetExtension(file.FullName).ToLower() == ".zip")
                        {

                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(fileOutDir, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }
                    }

                    foreach (var dir in dirInfo.GetDirectories())
                    {
                        string dirName = Path.GetFileName(dir.FullName);
                        string subDirOut = Path.Combine(fileOutDir, dirName);
                        if (!Directory.Exists(subDirOut))
                        {
                            Directory.CreateDirectory(subDirOut);
                        }
                        foreach (var file in dir.GetFiles())
                        {
                            // Same subfolder filter as EncryptFileList: .doc files, spreadsheets
                            // not named 投标文件（分项报价） and all but five named PDFs are left out.
                            if (file.Extension == ".doc"
                                || ((file.Extension == ".xls" || file.Extension == ".xlsx")
                                && file.Name != "投标文件（分项报价）.xlsx" && file.Name != "投标文件（分项报价）.xls")
                                || (file.Extension == ".pdf" &&
                                file.Name != "投标文件（商务标）.pdf" && file.Name != "投标文件（技术标）.pdf" &&
                                file.Name != "Temp_000.pdf" && file.Name != "投标文件.pdf" && file.Name != "投标文件（报价）.pdf"))
                            {
                                continue;
                            }
                            needEncryptFiles.Add(file.FullName);
                            String upfileName = Path.Combine(subDirOut, Path.GetFileName(file.FullName));
                            flag = FileCommonHelper.EncryptFile(file.FullName, upfileName, SourcePassWord);
                            count += (flag ? 1 : 0);
                        }

                    }
                    // msg becomes "3" once both loops finish, even if some files failed; the count
                    // check below then replaces it with the failure text.
                    msg = "3";
                }
                else
                {
                    msg = "文件未生成,请先生成文件";
                    return false;
                }


                if (count != needEncryptFiles.Count)
                {
                    msg = "文件加密失败";
                    return false;
                }
                // On success msg stays "3"; with no selected files the method returns false while
                // msg still reads "3".
                return flag;
            }
            catch (Exception e)
            {
                // msg receives the full exception text, replacing any progress marker.
                msg = e.ToString();
                return false;
            }
        }
    }
}
