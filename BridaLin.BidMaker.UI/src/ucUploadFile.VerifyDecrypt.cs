/*
 * Checks, records and trial-decrypts a bidder's bid file for the current bid section, working
 * through the shared GlobalVariableEx state (current user, project, section, keys) instead of
 * parameters. VerifyBidFile checks the generated folder for the required XML and PDF files and
 * confirms the bidder identity. SaveDB runs under objLock and writes the attachment, key and
 * relation records, then calls TenderSynchronousHelper.AddBidFile and reverts the key record if
 * that step fails. The two TryDecrypt methods rebuild a bidder key, compare what it decrypts with
 * the section's tender key and run PreDecryptBidFile once per stage. SaveBidderFileDialog copies a
 * packed folder to a user-chosen .bzc file; long work runs inside frmWaiting actions, with UI
 * messages sent through SafeInvoke.
 */
using AxCMSCOMLib;
using CertificateLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        #region 方法区

        /// <summary>
        /// 验证投标文件夹必须条件
        /// </summary>
        /// <returns></returns>
        private Tuple<bool, string> VerifyBidFile()
        {
            // Returns (true, empty) only when every check passes; each failed check returns its
            // own message as Item2, and any exception is logged and returned as (false,
            // ex.ToString()).
            try
            {
                //主页面点击查看编辑后保存目录
                string filePath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                // The BidFilesCreate folder under the section's temp directory must exist; without
                // it nothing was generated and the remaining checks cannot run.
                if (!Directory.Exists(filePath))
                {
                    return new Tuple<bool, string>(false, "文件未成功生成,请在文件编辑中重新编辑文件！");
                }
                List<string> fileLst = new List<string>();

                DirectoryInfo dic = new DirectoryInfo(filePath);

                // Only top-level files are scanned, because GetFiles is not recursive; the
                // subfolders TechBid, BusBid and BasicBid are checked separately below.
                foreach (FileInfo file in dic.GetFiles())
                {
                    // Extensions are lower-cased before comparing, so "BidInfo.XML" is collected
                    // as ".xml"; the list gathers .xml, .18atb, .18zhtb, .rar and .zip files for
                    // the presence check.
                    if (Path.GetExtension(file.FullName).ToLower() == ".xml")
                    {
                        fileLst.Add(file.FullName);
                    }
                    if (Path.GetExtension(file.FullName).ToLower() == ".18atb")
                    {
                        fileLst.Add(file.FullName);
                    }
                    if (Path.GetExtension(file.FullName).ToLower() == ".18zhtb")
                    {
                        fileLst.Add(file.FullName);
                    }
                    if (Path.GetExtension(file.FullName).ToLower() == ".rar" || Path.GetExtension(file.FullName).ToLower() == ".zip")
                    {
                        fileLst.Add(file.FullName);
                    }
                }

                // EvalMethod.xml is read from the section temp directory itself, one level above
                // BidFilesCreate, and decides which XML files are mandatory.
                string evalMethodXml = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalMethod.xml");
                EvalMethodVM evaInfoVM = XMLHelp.LoadFromXml<EvalMethodVM>(evalMethodXml);
                List<string> LstFileName = new List<string>();
                //只有一种评标办法，并且为没有报价的概要评标办法时，只需要验证BidInfo和ProjectInfo.xml
                if (evaInfoVM.EvalStepList.Count == 1 && evaInfoVM.EvalStepList[0].StepType == 3)
                {
                    LstFileName = new List<string> { "BidInfo.xml", "ProjectInfo.xml" };
                }
                else
                {
                    // Any other evaluation setup, such as two steps or a single step whose
                    // StepType is not 3, also requires EvalItemBind.xml.
                    LstFileName = new List<string> { "BidInfo.xml", "ProjectInfo.xml", "EvalItemBind.xml" };
                }
                // IsExistFile compares the collected paths with the required names; its failure
                // tuple is returned unchanged, so its message reaches the caller.
                var tuple_IsExist = IsExistFile(fileLst, LstFileName);
                if (!tuple_IsExist.Item1)
                {
                    return tuple_IsExist;
                }
                string bidInfoPath = Path.Combine(filePath, "BidInfo.xml");
                BidInfo info = XMLHelp.LoadFromXml<BidInfo>(bidInfoPath);
                // BidderID and the logged-in Companyid are both trimmed and lower-cased, so " ABC
                // " matches "abc"; a mismatch shows a tip on the UI thread and also returns a
                // short message.
                if (info.BidderID.Trim().ToLower() != GlobalVariableEx.CurrentUser.Companyid.ToLower().Trim())
                {
                    this.SafeInvoke(() =>
                    {
                        var frm = this.FindForm();
                        MessageBoxWin.ShowTip("用户信息不一致，不允许导入！", ConfirmButtonType.OK, frm, "");
                    });
                    return new Tuple<bool, string>(false, "与登录信息不一致");
                }
                // Two-stage sections (IsSecondBid == 1) need the technical PDF under TechBid and
                // the business PDF under BusBid; the technical check runs first, and its failure
                // skips the business check.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    var tuple_Tech = CheckFileExistByDir(Path.Combine(filePath, "TechBid"), "投标文件（技术标）.pdf");
                    if (!tuple_Tech.Item1)
                    {
                        return tuple_Tech;
                    }
                    var tuple_Bus = CheckFileExistByDir(Path.Combine(filePath, "BusBid"), "投标文件（商务标）.pdf");
                    if (!tuple_Bus.Item1)
                    {
                        return tuple_Bus;
                    }
                }
                else
                {
                    // All other sections, including those where IsSecondBid is null, need only the
                    // single PDF in BasicBid.
                    var tuple_bidfilepdf = CheckFileExistByDir(Path.Combine(filePath, "BasicBid"), "投标文件.pdf");
                    if (!tuple_bidfilepdf.Item1)
                    {
                        return tuple_bidfilepdf;
                    }
                }
                return new Tuple<bool, string>(true, string.Empty);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return new Tuple<bool, string>(false, ex.ToString());
            }
        }

        /// <summary>
        /// Writes the uploaded file's records and returns true only when the local insert,
        /// AddBidFile and SelectBidFile all succeed. attid links the attachment to its owner and is
        /// also passed to AddBidFile; msg is set only on the rollback path. The whole body runs
        /// under objLock, so two calls cannot build and insert records at the same time.
        /// </summary>
        private bool SaveDB(string attid, string filename, string bidderId, string attPath,
            string bidCAkey,string BidPwd, string md5, long fileSize, DateTime dtStartTime, DateTime dtEndTime, string SignCert, ref string msg)
        {
            //保证只有一个线程在导入数据库
            lock (objLock)
            {
                bool flag = false;
                DateTime dtS = dtStartTime;
                DateTime dtE = dtEndTime;
                string attFileID = Guid.NewGuid().ToString();
                // Pre-qualification sections, where IsPrePart equals the numeric string of
                // AuditType.Pre, store the attachment as type 4; all others use type 3.
                int fileType = GlobalVariableEx.CurrentBidsection.IsPrePart == AuditType.Pre.ToNumericString() ? 4 : 3;
                AttachmentVM attachmentVM = new AttachmentVM
                {
                    ID = attFileID,
                    AttFileName = Path.GetFileName(filename),
                    AttPath = attPath,
                    AttRelaID = attid,
                    AttViewName = Path.GetFileName(filename),
                    AttFileType = fileType,
                    Creater = bidderId,
                    FileTitle = "投标文件",
                    EnterpriseID = GlobalVariableEx.CurrentProject.AgencyId.ToString(),
                    SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                    TendProjectid = GlobalVariableEx.CurrentBidsection.TenderProjectID,
                    FileVersion = GlobalVariableEx.FileVersion,
                    FileSize = fileSize,
                    FileMd5 = md5
                };
                // keyID ties the key record to the relation record through BidFileID, and the
                // rollback below reverts by this ID.
                string keyID = Guid.NewGuid().ToString();
                //打包加密Table
                BidFileKeysVM model = new BidFileKeysVM
                {
                    ID = keyID,
                    BidderID = bidderId,
                    SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID,
                    UploadTime = dtE,
                    BidderEncrypKey = bidCAkey,
                    AttachID = attachmentVM.ID,
                    SignCert = SignCert,
                    TenderEncrypKey = GlobalVariableEx.CurrentBidsection.TenderKey,
                    IsRevert = 0,
                    IsTwoStage = GlobalVariableEx.CurrentBidsection.IsSecondBid ?? 0,
                };

                // BidPwd and the section TenderKey are both decrypted with GlobalInI.FileKeyPara
                // to obtain the plain password and the plain tender key.
                string BidCAPwd = FileHelp.Decrypt(BidPwd, GlobalInI.FileKeyPara);
                string tenderKey = FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderKey, GlobalInI.FileKeyPara);
                //扩充Memo字段 标段Guid||标书密码信息 用于不同安装目录下标段不通用问题
                model.Memo = GlobalVariableEx.CurrentBidsection.TenderGuid + "||" + tenderKey;
                // The plain tender key is encrypted with the bidder's plain password.
                // TryDecryptBidFile later decrypts TendererBidderEncrypt with the key it recovers
                // and accepts it only when the result equals the tender key, so the recovered key
                // must match this password.
                string encryptTendBidKey = FileHelp.Encrypt(tenderKey, BidCAPwd);
                model.TendererBidderEncrypt = encryptTendBidKey;

                //投标人打包与投标文件关联Table
                BidderAttachmentRelationVM bidderAttachmentRelationVM = new BidderAttachmentRelationVM
                {
                    ID = Guid.NewGuid().ToString(),
                    AttID = attFileID,
                    BidFileID = keyID,
                    IsBidderDecrypt = 0,
                    IsRevert = 0,
                    IsImportSuccess = 0,
                    StartUploadTime = dtS,
                    UploadTime = dtE,
                    BidderID = bidderId
                };

                // dto carries the single attachment, its relation and the key record for one-stage
                // sections; two-stage sections use dtoex below instead.
                BidderAttachDto dto = new BidderAttachDto
                {
                    attachmentVM = attachmentVM,
                    AttachmentRelation = bidderAttachmentRelationVM,
                    bidFileKeysVM = model
                };

                //合并xml保存二阶段技术标，商务标附件关联表信息给投标人
                BidderAttachExDto dtoex = new BidderAttachExDto();
                //判断二阶段
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    // The main attachment and relation go first in the lists. SaveSecondBidInfo
                    // then receives dtoex by ref with the technical and business titles, the same
                    // keyID, attid and upload time, and the combined object is inserted in one
                    // call.
                    dtoex.lstAttachmentVM = new List<AttachmentVM>();
                    dtoex.lstAttachmentRelationVM = new List<BidderAttachmentRelationVM>();
                    dtoex.lstAttachmentVM.Add(attachmentVM);
                    dtoex.lstAttachmentRelationVM.Add(bidderAttachmentRelationVM);
                    dtoex.bidFileKeysVM = model;
                    //添加二阶段附件集合
                    SaveSecondBidInfo("投标文件（技术标）", keyID, attid, dtE, ref dtoex);
                    SaveSecondBidInfo("投标文件（商务标）", keyID, attid, dtE, ref dtoex);
                    flag = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Auto).InsertBidderAttachmentEx(dtoex);
                }
                else
                {
                    // One-stage sections insert the single attachment, relation and key record
                    // through InsertBidderAttachment.
                    flag = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Auto).InsertBidderAttachment(dto);
                }
                // On success, a task fetches network time and stamps every entry in
                // lstFileChapters with it; SaveDB does not wait for the task, so those times may
                // still be unset when it returns.
                if (flag)
                {
                    //得到标书章节上传时间之后暂时保存到lstFileChapter 上传成功之后再存数据库
                    TaskFactory taskFactory = new TaskFactory();
                    taskFactory.StartNew(() =>
                    {
                        CommonHelperEx.GetNetTime();
                        DateTime dateTime = CommonHelperEx.GetCurrentTime();
                        GlobalVariableEx.lstFileChapters.ForEach(a => a.UploadTime = dateTime);
                    });
                }

                // After the local insert, the file is registered through AddBidFile, and
                // SelectBidFile is then called with the same section, pre-part flag and company;
                // if either one fails, the rollback runs.
                if (flag)
                {
                    //将招标文件添加到主数据库 
                    var tuple_insert = TenderSynchronousHelper.AddBidFile(GlobalVariableEx.CurrentProject.BidSectionID, GlobalVariableEx.CurrentBidsection.IsPrePart, attid, GlobalVariableEx.CurrentUser.Companyid.Trim(), dtE, "0");

                    flag = tuple_insert.Item1;
                    bool isSuccess_Select = TenderSynchronousHelper.SelectBidFile(GlobalVariableEx.CurrentProject.BidSectionID, GlobalVariableEx.CurrentBidsection.IsPrePart, GlobalVariableEx.CurrentUser.Companyid.Trim());
                    if (!flag || !isSuccess_Select)
                    {
                        // msg takes AddBidFile's message even when only SelectBidFile failed.
                        msg = tuple_insert.Item2;
                        bool isSuccessRevert = false;
                        IBidFileKeysBLL iBidFileKeysBLL = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Auto);
                        // The key record is reverted by its ID; in both branches this is keyID,
                        // read from whichever DTO was inserted.
                        if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                        {
                            isSuccessRevert = iBidFileKeysBLL.RevertBidAttRelationByBidFileKeyID(dtoex.bidFileKeysVM.ID);
                        }
                        else
                        {
                            isSuccessRevert = iBidFileKeysBLL.RevertBidAttRelationByBidFileKeyID(dto.bidFileKeysVM.ID);
                        }
                        // IsUploadFile is cleared only when the revert succeeded; GetAttachInfo
                        // then reloads the section's upload state, and the method returns false in
                        // either case.
                        if (isSuccessRevert)
                        {
                            GlobalVariableEx.IsUploadFile = false;
                        }
                       
                        //上传失败时重新获取标段的上传标书状态
                        GetAttachInfo();
                        return false;
                    }
                }
                return flag;
            }
        }

        /// <summary>
        /// 尝试解密文件(必须投标人登录)
        /// </summary>
        /// <returns></returns>
        public bool TryDecryptBidFile(ref string msg)
        {
            // Checks that the logged-in bidder can open its own uploaded bid: it recovers the
            // bidder key with the CA certificate, compares it against the tender key and asks
            // PreDecryptBidFile to trial-decrypt each stage. If the password dialog is cancelled,
            // it returns false and leaves msg unchanged; otherwise msg receives ErrMessage, which
            // stays empty when the worker stops at a certificate problem already shown in a tip.
            AxCMSCOM AxCMSCOM1;
            bool IsSuccess = false;
            string ErrMessage = string.Empty;

            frmPassWord cer = new frmPassWord();
            DialogResult result = cer.ShowDialog(this);
            if (result != DialogResult.OK)
            {          
                return false;
            }
            // The certificate, certificate object and password from the dialog are kept in fields,
            // so strCAPwd is available to the CMS control fallback below.
            certificateX = cer.certificateX;
            certificate = cer.certificate;
            strCAPwd = cer.PassWord;
            //初始化签章服务器
            AxCMSCOM1 = InitCMSOCX();
            // IsSuccess and ErrMessage are captured by the worker lambda and read after ShowDialog
            // returns; an early return inside the lambda leaves IsSuccess false.
            frmWaiting _waiting = new frmWaiting(true, 30000);
            _waiting.DoAction += new Action<BackgroundWorker>(bkw =>
            {
                bkw.ReportProgress(0, "正在获取数据,请稍等...");
                BidFileKeysDto dto = new BidFileKeysDto();
                dto.BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim();
                dto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                // Pre-part sections (IsPrePart "1") look up the BidRatifyCase attachment type and
                // others NormalBid, to find this bidder's key record for the section.
                dto.AttFileType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? (
                    (int)AttFileType.BidRatifyCase) : ((int)AttFileType.NormalBid);
                BidFileKeysVM info = ContractMrg.CreateProxy<IBidFileKeysBLL>().GetBidFileKeyByDto(dto);
                string BidderEncrypKey = info.BidderEncrypKey;//投标人的密钥
                string encryptKey = string.Empty;
                int code = 0;
                // code stays 0 when the dialog supplied a certificate; only a missing certificate
                // makes GetCertificateX run and possibly return a non-zero code.
                if (certificateX == null)
                {
                    certificateX = GetCertificateX(out code, 16);
                }
                // With code 0, the certificate is still rejected if its Issuer is empty.
                if (code == 0)
                {
                    if (string.IsNullOrEmpty(certificateX.Issuer))
                    {
                        this.SafeInvoke(() =>
                        {
                            MessageBoxWin.ShowTip("未获取到有效的证书!", ConfirmButtonType.OK, this.FindForm(), "");
                        });
                        return;
                    }
                }
                else if (code == 1)
                {
                    // Each non-zero code shows its own tip and ends the worker: 1 means no
                    // certificate information, 2 means several certificates were found, 3 means
                    // the certificate helper is not installed, 4 means no server time, 5 means the
                    // encryption certificate has expired, and any other value is an unknown error.
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("未获取到证书信息!", ConfirmButtonType.OK, this.FindForm(), "");
                    });
                    return;
                }
                else if (code == 2)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("发现多个证书，请手动选择需要的证书!", ConfirmButtonType.OK, this.FindForm(), "");
                    });
                    return;
                }
                else if (code == 3)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("请检测是否正确安装优质采数字证书助手!", ConfirmButtonType.OK, this.FindForm(), "");
                    });
                    return;
                }
                else if (code == 4)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("未获取到服务器当前时间!", ConfirmButtonType.OK, this.FindForm(), "");
                    });
                    return;
                }
                else if (code == 5)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("加密证书已到期，请联系CA机构进行续费!", ConfirmButtonType.OK, this.FindForm(), "");
                    });
                    return;
                }
                else
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("未知错误,请联系客服人员！", ConfirmButtonType.OK, this.FindForm(), "");
                    });
                    return;
                }

                //若为特定项目的标段不用证书解密，直接获取BidFileKeys表的密钥信息
                if (GlobalVariableEx.CurrentBidsection.IsDORMENEXProject == "1")
                {
                    // For these sections, the stored key is decrypted with FileHelp's
                    // single-argument Decrypt, without the certificate or password.
                    encryptKey = FileHelp.Decrypt(BidderEncrypKey);
                }
                else
                {
                    // The certificate's private key is tried first; when it succeeds, its result
                    // is Base64 text whose UTF-8 bytes form the bidder key.
                    encryptKey = certificateX.PrivateDecrypt(BidderEncrypKey);
                    if (string.IsNullOrEmpty(encryptKey))
                    {
                        // When PrivateDecrypt returns nothing, the CMS control from InitCMSOCX is
                        // tried with the stored CA password; its DecryptedData is used as is,
                        // without the Base64 step.
                        if (AxCMSCOM1 != null)
                        {
                            AxCMSCOM1.SetPasswd("P11", strCAPwd, 1);
                            IsSuccess = AxCMSCOM1.Decrypt(BidderEncrypKey);
                            if (IsSuccess)
                            {
                                encryptKey = AxCMSCOM1.DecryptedData;
                            }
                        }
                        // If neither route worked, the certificate's ErrorString, when present, is
                        // appended to the tip, and ErrMessage stays set for msg.
                        if (!IsSuccess)
                        {
                            ErrMessage = "文件模拟解密失败！";
                            if (!string.IsNullOrEmpty(certificateX.ErrorString))
                            {
                                ErrMessage = "文件模拟解密失败！原因可能是" + certificateX.ErrorString;
                            }                            
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip(ErrMessage, ConfirmButtonType.OK, this.FindForm(), "");
                            });
                            return;
                        }
                    }
                    else
                    {
                        encryptKey = Encoding.UTF8.GetString(Convert.FromBase64String(encryptKey));
                    }
                }
                #region 验证密码有效性

                // An empty TenderGuid is filled with the section ID encrypted under FileKeyPara
                // and written back to the shared section object, so later calls reuse it.
                if (string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderGuid))
                {
                    GlobalVariableEx.CurrentBidsection.TenderGuid = FileHelp.Encrypt(GlobalVariableEx.CurrentBidsection.bidSectionID, GlobalInI.FileKeyPara);
                }

                bkw.ReportProgress(0, "正在模拟解密文件,请稍等...");

                // bidKey reverses SaveDB's TendererBidderEncrypt step; it equals the plain tender
                // key only when encryptKey is the password SaveDB used.
                string bidKey = FileHelp.Decrypt(info.TendererBidderEncrypt, encryptKey);

                string tenderKey = FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderKey, GlobalInI.FileKeyPara);

                #endregion
                // On a match, the key record is filled with both decrypt keys, the tender project
                // and the bidder name before it is copied for each stage.
                if (bidKey == tenderKey)
                {
                    info.TenderDecryptKey = GlobalVariableEx.CurrentBidsection.TenderGuid;

                    info.TendProjectID = GlobalVariableEx.CurrentBidsection.TenderProjectID;
                    info.BidderDecryptKey = encryptKey;
                    info.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                    List<BidFileKeysVM> fileKeyLst = new List<BidFileKeysVM>();
                    // A two-stage record becomes two copies with StageType 2 and 3, and any other
                    // record becomes one copy with StageType 1; each copy goes to
                    // PreDecryptBidFile in that order.
                    if (info.IsTwoStage == 1)
                    {
                        BidFileKeysVM modelone = new BidFileKeysVM();
                        modelone = info.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        modelone.StageType = 2;
                        fileKeyLst.Add(modelone);
                        modelone = new BidFileKeysVM();
                        modelone = info.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        modelone.StageType = 3;
                        fileKeyLst.Add(modelone);
                    }
                    else
                    {
                        BidFileKeysVM modelone = new BidFileKeysVM();
                        modelone = info.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        modelone.StageType = 1;
                        fileKeyLst.Add(modelone);
                    }
                    // IsSuccess ends true only if every stage succeeds; the first failure stores
                    // its message and stops the loop, so stage 3 is not tried when stage 2 fails.
                    foreach (var fileType in fileKeyLst)
                    {
                        if (fileType.StageType == 2)
                        {
                            bkw.ReportProgress(0, "正在模拟解密一阶段投标文件,请稍等...");
                        }
                        else if (fileType.StageType == 3)
                        {
                            bkw.ReportProgress(0, "正在模拟解密二阶段投标文件,请稍等...");
                        }
                        else
                        {
                            bkw.ReportProgress(0, "正在模拟解投标文件,请稍等...");
                        }
                        ReturnDto retSub = SynchronousHelper.Instace.PreDecryptBidFile(fileType);
                        if (!retSub.Result)
                        {
                            ErrMessage = retSub.Message;
                            IsSuccess = false;
                            break;
                        }
                        else
                        {
                            IsSuccess = true;
                        }
                    }                    
                }
                else
                {
                    // When the keys do not match, no stage is tried and the method returns false
                    // with this message.
                    ErrMessage = "解密失败";
                }
            });
            _waiting.ShowDialog(this);

            msg = ErrMessage;
            return IsSuccess;
        }

        /// <summary>
        /// 尝试解密文件(必须投标人登录)(文件解密校验无密码不走CA证书解密校验)
        /// </summary>
        /// <returns></returns>
        public bool TryDecryptBidFileByEnterpriseId(ref string msg)
        {
           
            // This variant needs no certificate, because the logged-in company ID serves as the
            // bidder key. If no user is logged in, a login dialog is shown, and cancelling it
            // returns false with msg unchanged.
            if (GlobalVariableEx.CurrentUser == null || string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid.Trim()))
            {
                frmUserLogin frmlogin = new frmUserLogin();
                DialogResult result = frmlogin.ShowDialog(this);
                if (result != DialogResult.OK)
                {

                    return false;
                }
            }
            bool IsSuccess = false;
            string ErrMessage = string.Empty;

            frmWaiting _waiting = new frmWaiting(true, 30000);
            _waiting.DoAction += new Action<BackgroundWorker>(bkw =>
            {
                bkw.ReportProgress(0, "正在获取数据,请稍等...");
                BidFileKeysDto dto = new BidFileKeysDto();
                dto.BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim();
                dto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                dto.AttFileType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? (
                    (int)AttFileType.BidRatifyCase) : ((int)AttFileType.NormalBid);
                BidFileKeysVM info = ContractMrg.CreateProxy<IBidFileKeysBLL>().GetBidFileKeyByDto(dto);
                string BidderEncrypKey = info.BidderEncrypKey;//投标人的密钥
                string encryptKey = string.Empty;
                bkw.ReportProgress(0, "正在获取数据,请稍等...");
                // The trimmed company ID takes the place of the certificate-derived key that
                // TryDecryptBidFile uses.
                encryptKey = GlobalVariableEx.CurrentUser.Companyid.Trim();

                #region 验证密码有效性     
                if (string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderGuid))
                {
                    GlobalVariableEx.CurrentBidsection.TenderGuid = FileHelp.Encrypt(GlobalVariableEx.CurrentBidsection.bidSectionID, GlobalInI.FileKeyPara);
                }

                bkw.ReportProgress(0, "正在模拟解密文件,请稍等...");

                // TendererBidderEncrypt is decrypted here with the company ID as the key.
                string bidKey = FileHelp.Decrypt(info.TendererBidderEncrypt, encryptKey);

                // 统一使用TenderGuid
               string tenderKey = FileHelp.Decrypt(GlobalVariableEx.CurrentBidsection.TenderGuid, GlobalInI.FileKeyPara);

                #endregion
                // Unlike TryDecryptBidFile, the expected value comes from decrypting TenderGuid,
                // not TenderKey; when that decryption yields an empty string, bidKey is compared
                // with the raw TenderGuid instead.
                if (bidKey == tenderKey || (tenderKey == string.Empty && bidKey == GlobalVariableEx.CurrentBidsection.TenderGuid))
                {
                    info.TenderDecryptKey = GlobalVariableEx.CurrentBidsection.TenderGuid;

                    info.TendProjectID = GlobalVariableEx.CurrentBidsection.TenderProjectID;
                    info.BidderDecryptKey = encryptKey;
                    info.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                    List<BidFileKeysVM> fileKeyLst = new List<BidFileKeysVM>();
                    // The stage copies and the PreDecryptBidFile loop follow the same rules as in
                    // TryDecryptBidFile: StageType 2 and 3 for two-stage records, 1 otherwise,
                    // stopping at the first failure.
                    if (info.IsTwoStage == 1)
                    {
                        BidFileKeysVM modelone = new BidFileKeysVM();
                        modelone = info.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        modelone.StageType = 2;
                        fileKeyLst.Add(modelone);
                        modelone = new BidFileKeysVM();
                        modelone = info.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        modelone.StageType = 3;
                        fileKeyLst.Add(modelone);
                    }
                    else
                    {
                        BidFileKeysVM modelone = new BidFileKeysVM();
                        modelone = info.ToModel<BidFileKeysVM, BidFileKeysVM>();
                        modelone.StageType = 1;
                        fileKeyLst.Add(modelone);
                    }
                    foreach (var fileType in fileKeyLst)
                    {
                        if (fileType.StageType == 2)
                        {
                            bkw.ReportProgress(0, "正在模拟解密一阶段投标文件,请稍等...");
                        }
                        else if (fileType.StageType == 3)
                        {
                            bkw.ReportProgress(0, "正在模拟解密二阶段投标文件,请稍等...");
                        }
                        else
                        {
                            bkw.ReportProgress(0, "正在模拟解投标文件,请稍等...");
                        }
                        ReturnDto retSub = SynchronousHelper.Instace.PreDecryptBidFile(fileType);
                        if (!retSub.Result)
                        {
                            ErrMessage = retSub.Message;
                            IsSuccess = false;
                            break;
                        }
                        else
                        {
                            IsSuccess = true;
                        }
                    }
                }
                else
                {
                    // When the keys do not match, no stage is tried and the method returns false.
                    ErrMessage = "解密失败";
                }
            });
            _waiting.ShowDialog(this);

            msg = ErrMessage;
            return IsSuccess;
        }

        /// <summary>
        /// 保存投标文件(加密前,解压)
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveBidderFileDialog(string fileDir, string fileName)
        {
            // Returns without any message if the server time cannot be read; exceptions raised
            // outside the worker are only logged.
            try
            {
                Tuple<bool, DateTime> tuple = CommonHelperEx.getServerTime(null);
                if (!tuple.Item1)
                {
                    return;
                }
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = @"C:\";
                saveFileDialog.Filter = "文件(*.bzc)|*.bzc";
                saveFileDialog.RestoreDirectory = true;
                // The suggested name is the source name without its extension, then "(未加密)", an
                // underscore and the server time as 14 digits in yyyyMMddHHmmss. For example,
                // "Bid.zip" becomes "Bid(未加密)_" plus that stamp, and the dialog's filter offers
                // .bzc.
                string bidFileName = Path.GetFileNameWithoutExtension(fileName) + "(未加密)" + "_" + tuple.Item2.ToString("yyyyMMddHHmmss");
                saveFileDialog.FileName = bidFileName;
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The first frmWaiting argument is false here, unlike in the decrypt methods;
                    // errors inside the worker are shown, and the waiting form is closed from the
                    // UI thread.
                    frmWaiting _waiting = new frmWaiting(false, 30000);
                    _waiting.DoAction += new Action<BackgroundWorker>(bkw =>
                    {
                        try
                        {
                            bkw.ReportProgress(0, "正在保存文件,请稍等...");
                            var frm = this.FindForm();
                            string filePath = Path.Combine(fileDir, fileName);
                            string errMsg = string.Empty;
                            // CompressedFileDir is called with the folder and the target path
                            // before copying; when it returns false, its errMsg is shown and
                            // nothing is copied.
                            bool falg = CompressedFileDir(fileDir, filePath, ref errMsg);
                            if (!falg)
                            {
                                this.SafeInvoke(() =>
                                {
                                    MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.OK, frm, "");
                                });
                                return;
                            }

                            // File.Copy overwrites any existing file at the chosen path.
                            File.Copy(filePath, saveFileDialog.FileName, true);
                            // Success tips appear only for non-pre-part sections; for encrypted
                            // sections, the tip also reminds the bidder to bring the electronic
                            // bid file and CA certificate to the bid opening.
                            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart != "1")
                            {
                                this.SafeInvoke(() =>
                                {
                                    if (GlobalVariableEx.CurrentBidsection.EncryptType == EncryptType.Encrypt.ToInt32())
                                    {
                                        MessageBoxWin.ShowTip("保存本地成功,请按照招标文件要求携带电子投标文件及CA数字证书至开标现场！", ConfirmButtonType.OK, frm, "");
                                    }
                                    else
                                    {
                                        MessageBoxWin.ShowTip("保存本地成功！", ConfirmButtonType.OK, frm, "");
                                    }
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure is logged and shown with the exception message, and the
                            // waiting form is closed and disposed on the UI thread.
                            LogHelper.WriteException(ex);
                            this.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip("保存本地失败！" + ex.Message, ConfirmButtonType.OK, this.FindForm(), "");
                                _waiting.Close();
                                _waiting.Dispose();
                            });
                        }
                    });
                    _waiting.ShowDialog();
                }
            }
            catch (Exception e)
            {
                // Errors before the worker starts, such as in getServerTime or the save dialog,
                // are logged without any message to the user.
                LogHelper.WriteException(e);
            }
        }

        #endregion


    }
}
