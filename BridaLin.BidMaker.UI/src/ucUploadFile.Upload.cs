/*
 * Runs the bid submission from the upload control. UploadFile encrypts the bid file with either
 * the CA certificate or the enterprise key, checks server time against the deadline, and uploads
 * through Upload. It then has the server confirm the file's MD5 and size and, for CA sections,
 * test-decrypts the key chain and asks the server to pre-decrypt each stage. Only after that does
 * SaveDB record the submission and the server get asked whether a bid file now exists.
 * ValidateRequirement is a separate gate on login, project, unrevoked earlier files, the bid file
 * itself, and the deadline and opening times; it also calls CreateBidInfo, which writes machine
 * and bidder details to BidInfo.xml and copies the section's files into BidFilesCreate. Long steps
 * run inside modal frmWaiting dialogs, and most shared state lives in GlobalVariableEx.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CertificateLib;
using VELTATEC.Model.Synchronous;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using BridaLin.ViewModel.Word;

namespace BridaLin.BidMaker.UI
{
    public partial class ucUploadFile : UserControl
    {
        #region Events
        /// <summary>
        /// 上传投标文件
        /// </summary>
        private void UploadFile()
        {
            // IsPrePart "1" labels the file as a qualification application file (资格申请文件); any
            // other value labels it a bid file (投标文件). The label is used in the output file name.
            string FileName = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格申请文件" : "投标文件";
            string tempPath = string.Empty;

            // The default name is the label plus ".bzc". If the logged-in user has a non-blank
            // company id, the company name goes in full-width brackets: label 投标文件 and company A
            // give "投标文件（A）.bzc".
            string BidFileName = FileName + ".bzc";
            if (GlobalVariableEx.CurrentUser != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid.Trim()))
            {
                BidFileName = string.Format("{0}（{1}）{2}", FileName,GlobalVariableEx.CurrentUser.UserCompany, ".bzc");
            }

            // Both Upload and the MD5 step read this path under DocumentEncrypt, so the encrypted
            // bid file must be there when they run.
            string outFilePath = Path.Combine(GlobalVariableEx.DocumentEncrypt, BidFileName);
            string strAttID = string.Empty;
            string strFileName = string.Empty;
            string strAttPath = string.Empty;
            // The encryption helper fills filePwd and bidPwd by ref. Later, filePwd is decrypted
            // with the certificate and bidPwd with FileKeyPara, and both are passed to SaveDB.
            string filePwd = "";
            string bidPwd = string.Empty;
            bool cardEncrypt = false;


            try
            {
                #region CA数据加密

                // The section's EncryptType selects certificate encryption or enterprise-id
                // encryption. Both helpers share the same ref outputs and return value.
                if (GlobalVariableEx.CurrentBidsection.EncryptType == EncryptType.CA.ToInt32())
                {
                    cardEncrypt = UseCAEncryptFile(ref filePwd, ref bidPwd, ref tempPath);

                }
                else  //企业数据加密
                {
                    cardEncrypt = UseEnterpriseIdEncryptFile(ref filePwd, ref bidPwd, ref tempPath);
                }

                #endregion

                // When encryption reports false, this method stops without a message of its own
                // and nothing is uploaded.
                if (!cardEncrypt)
                    return;

                // The deadline is checked against server time, not the local clock. If the server
                // time cannot be read (Item1 false), the method returns silently.
                var bidTimes = CommonHelperEx.getServerTime();
                if (!bidTimes.Item1)
                {
                    return;
                }
                DateTime dtStartServerTime = bidTimes.Item2;


                DateTime refEndTime;
                // An unparseable bidDocReferEndTime blocks the upload. The comparison below is
                // strict: server 10:00:01 against an end of 10:00:00 is refused, while exactly
                // 10:00:00 passes.
                if (!DateTime.TryParse(GlobalVariableEx.CurrentBidsection.bidDocReferEndTime, out refEndTime))
                {
                    MessageBoxWin.ShowTip("无法获取此项目开标时间,不能上传投标文件！", ConfirmButtonType.OK, this.FindForm());
                    return;
                }
                if (dtStartServerTime > refEndTime)
                {
                    MessageBoxWin.ShowTip("投标文件递交截止时间已到,不允许上传投标文件", ConfirmButtonType.OK, this.FindForm());
                    return;
                }

                bool res = false;

                #region 上传文件

                // Upload returns the attachment id, server file name and server path by ref.
                res = Upload(outFilePath, ref strAttID, ref strFileName, ref strAttPath);
                // Continues only when the upload succeeded and the id, name and path are all
                // non-empty; any one missing ends the method here.
                if (!(res && !string.IsNullOrEmpty(strAttID) && !string.IsNullOrEmpty(strFileName)) || string.IsNullOrEmpty(strAttPath))
                {
                    return;
                }

                #endregion

                #region MD5校验

                long fileSize = 0;
                // The MD5 and byte size of the local encrypted file are sent to the server so it
                // can compare them with what it received. An empty hash is treated as a failed
                // read.
                var fileMd5 = FileHelp.GetMD5HashFromFile(outFilePath, out fileSize);
                if (fileMd5 == string.Empty)
                {
                    MessageBoxWin.ShowTip("文件MD5值校验失败!", ConfirmButtonType.OK);
                    return;
                }
                FileCheckDto check = new FileCheckDto();
                check.FileSize = fileSize;
                check.FileMD5 = fileMd5;
                // SectionSourceID is filled from the project's TendProjectId, together with the
                // server path returned by the upload.
                check.SectionSourceID = GlobalVariableEx.CurrentProject.TendProjectId;
                check.AttPath = strAttPath;

                FileCheckReturn checkReturn = new FileCheckReturn();
                var checkWaiting = new frmWaiting(true, 1000 * 30);
                // The check runs inside the waiting dialog's DoAction, and checkReturn is read only after
                // ShowDialog returns.
                checkWaiting.DoAction += (bkw) =>
                {
                    checkReturn = SynchronousHelper.Instace.FileCheckService(check);
                };
                checkWaiting.ShowDialog(this);


                // A null or unsuccessful result stops the flow. The server's message is shown if
                // it is non-blank, otherwise "校验失败" (check failed), followed by a request to
                // upload again.
                if (checkReturn == null || !checkReturn.IsSuccess)
                {
                    MessageBoxWin.ShowTip((checkReturn == null || string.IsNullOrWhiteSpace(checkReturn.Message) ? "校验失败" : checkReturn.Message) + " 请重新上传!", ConfirmButtonType.OK);
                    return;
                }

                #endregion

                // A second server time, taken after verification, becomes the upload end time. It
                // is stored in uploadSuccessTime, written into the key record and passed to SaveDB
                // next to the start time from the deadline check.
                var temp = CommonHelperEx.getServerTime();
                if (!temp.Item1)
                {
                    return;
                }
                DateTime UploadEndTime = temp.Item2;

                uploadSuccessTime = UploadEndTime;
                // IsSuccess gates the final save. Non-CA sections set it to true directly, so only
                // CA sections go through the test decryption.
                bool IsSuccess = false;
                string SignCert = string.Empty;
                //文件解密模拟开始
                if (GlobalVariableEx.CurrentBidsection.EncryptType == (int)EncryptType.CA)
                {
                    #region 投标文件上传前模拟解密获取解密结果   2018-02-08 增加

                    string ErrMessage = string.Empty;
                    int rv = 0;
                    // certificateX is held in a field and fetched only while it is null, so a
                    // later upload reuses the certificate already obtained.
                    if (certificateX==null)
                    {
                        // rv selects the outcome. With 0 the certificate is accepted only if it
                        // has an Issuer. Codes 1 to 5 each show their own message (no certificate
                        // info, several certificates, helper not installed, no server time,
                        // certificate expired), and any other code reports an unknown error; each
                        // of these returns.
                        var newCertificateX = GetCertificateX(out rv, 16);
                        if (rv == 0)
                        {
                            if (string.IsNullOrEmpty(newCertificateX.Issuer))
                            {
                                this.SafeInvoke(delegate() { MessageBoxWin.ShowTip("未获取到有效的证书!", ConfirmButtonType.OK, this.FindForm()); });
                                return;
                            }

                        }
                        else if (rv == 1)
                        {
                            this.SafeInvoke(delegate() { MessageBoxWin.ShowTip("未获取到证书信息!", ConfirmButtonType.OK, this.FindForm()); });
                            return;
                        }
                        else if (rv == 2)
                        {
                            this.SafeInvoke(delegate() { MessageBoxWin.ShowTip("发现多个证书，请手动选择需要的证书!", ConfirmButtonType.OK, this.FindForm()); });
                            return;
                        }
                        else if (rv == 3)
                        {
                            this.SafeInvoke(delegate() { MessageBoxWin.ShowTip("请检测是否正确安装优质采数字证书助手!", ConfirmButtonType.OK, this.FindForm()); });
                            return;
                        }
                        else if (rv == 4)
                        {
                            this.SafeInvoke(delegate() { MessageBoxWin.ShowTip("未获取到服务器当前时间!", ConfirmButtonType.OK, this.FindForm()); });
                            return;
                        }
                        else if (rv == 5)
                        {
                            this.SafeInvoke(delegate() { MessageBoxWin.ShowTip("加密证书已到期，请联系CA机构进行续费!", ConfirmButtonType.OK, this.FindForm()); });
                            return;
                        }
                        else
                        {
                            this.SafeInvoke(delegate() { MessageBoxWin.ShowTip("未知错误,请联系客服人员！", ConfirmButtonType.OK, this.FindForm()); });
                            return;
                        }
                        certificateX = newCertificateX;
                    }
                    // The test decryption runs in a second waiting dialog. ErrMessage and
                    // IsSuccess are captured from the lambda and checked after ShowDialog returns.
                    frmWaiting waiting = new frmWaiting(true, 1000 * 30);
                    waiting.DoAction += (bkw) =>
                    {
                        waiting.SafeInvoke(delegate() { waiting.SetProgressText("正在获取数据,请稍等..."); });
                        string decyBidKey = string.Empty;
                        // SignCert holds the certificate content and is stored with the submission
                        // by SaveDB; for non-CA sections it stays empty.
                        SignCert = certificateX.Content;
                        // For IsHFSZProject "1" the file key is recovered with FileHelp.Decrypt
                        // and no certificate. Otherwise the certificate's private key decrypts
                        // filePwd, and the result is Base64 of UTF-8 text that is decoded next.
                        if (GlobalVariableEx.CurrentBidsection.IsHFSZProject == "1")
                        {
                            decyBidKey = FileHelp.Decrypt(filePwd);
                        }
                        else
                        {
                            decyBidKey = certificateX.PrivateDecrypt(filePwd);
                            // An empty decryption result sets ErrMessage, adding the certificate's
                            // ErrorString when there is one, and leaves the lambda with IsSuccess
                            // still false.
                            if (string.IsNullOrEmpty(decyBidKey))
                            {
                                ErrMessage = "文件模拟解密失败！";
                                if (!string.IsNullOrEmpty(certificateX.ErrorString))
                                {
                                    ErrMessage = "文件模拟解密失败！原因可能是" + certificateX.ErrorString;
                                }
                                return;
                            }
                            decyBidKey = Encoding.UTF8.GetString(Convert.FromBase64String(decyBidKey));
                        }
                        // This record carries both encrypted keys, the upload end time and the
                        // server path. IsRevert is ISNO, and IsTwoStage falls back to ISNO when
                        // IsSecondBid is null.
                        BidFileKeysVM tempBidFileKes = new BidFileKeysVM();
                        tempBidFileKes.BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim();
                        tempBidFileKes.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                        tempBidFileKes.UploadTime = UploadEndTime;
                        tempBidFileKes.BidderEncrypKey = filePwd;
                        tempBidFileKes.TenderEncrypKey = GlobalVariableEx.CurrentBidsection.TenderKey;
                        tempBidFileKes.IsRevert = (int)BoolTypeEnum.ISNO;
                        tempBidFileKes.IsTwoStage = GlobalVariableEx.CurrentBidsection.IsSecondBid == null ? (int)BoolTypeEnum.ISNO : GlobalVariableEx.CurrentBidsection.IsSecondBid.Value;
                        tempBidFileKes.FilePath = strAttPath;
                        tempBidFileKes.AttRealID = strAttID;

                        //模拟代理公司使用代理账号密钥加密后的关键数据进行拟解密操作
                        string tmpBidKey = FileHelp.Decrypt(bidPwd, BridaLin.Common.Utility.GlobalInI.FileKeyPara);
                        // An empty TenderGuid is filled by encrypting bidSectionID with
                        // FileKeyPara and stored globally, before it is encrypted below and
                        // compared after the test decryption.
                        if (string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderGuid))
                        {
                            GlobalVariableEx.CurrentBidsection.TenderGuid = BridaLin.Common.Utility.FileHelp.Encrypt(GlobalVariableEx.CurrentBidsection.bidSectionID, BridaLin.Common.Utility.GlobalInI.FileKeyPara);
                        }
                        // bidPwd decrypted with FileKeyPara gives a key, and TenderGuid encrypted
                        // under that key becomes TendererBidderEncrypt.
                        string TenderID = GlobalVariableEx.CurrentBidsection.TenderGuid;
                        string tendererBidderEncrypt = FileHelp.Encrypt(TenderID, tmpBidKey);
                        tempBidFileKes.TendererBidderEncrypt = tendererBidderEncrypt;
                   
                        this.SafeInvoke(delegate() { waiting.SetProgressText("正在模拟解密文件,请稍等..."); });
                        // Decrypting TendererBidderEncrypt with the key obtained through the
                        // certificate must give back TenderGuid. A match shows that the filePwd
                        // route and the bidPwd route produce the same key.
                        string decyTenderKey = FileHelp.Decrypt(tempBidFileKes.TendererBidderEncrypt, decyBidKey);
                        string TenderGuid = GlobalVariableEx.CurrentBidsection.TenderGuid;
                        if (decyTenderKey == TenderGuid)
                        {
                            tempBidFileKes.TenderDecryptKey = GlobalVariableEx.CurrentBidsection.TenderGuid;
                            tempBidFileKes.TendProjectID = GlobalVariableEx.CurrentBidsection.TenderProjectID;
                            tempBidFileKes.BidderDecryptKey = decyBidKey;
                            tempBidFileKes.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
                            List<BidFileKeysVM> lstBidFileKeysVM = new List<BidFileKeysVM>();
                            // A two-stage section yields two records from ToModel, marked SCJD and
                            // ECJD; otherwise a single DJYJD record is built. Each record is sent
                            // to the server on its own.
                            if (tempBidFileKes.IsTwoStage == (int)BoolTypeEnum.ISYES)
                            {
                                BidFileKeysVM bf = new BidFileKeysVM();
                                bf = tempBidFileKes.ToModel<BidFileKeysVM, BidFileKeysVM>();
                                bf.StageType = (int)ProjectStageType.SCJD;
                                lstBidFileKeysVM.Add(bf);

                                bf = new BidFileKeysVM();
                                bf = tempBidFileKes.ToModel<BidFileKeysVM, BidFileKeysVM>();
                                bf.StageType = (int)ProjectStageType.ECJD;
                                lstBidFileKeysVM.Add(bf);
                            }
                            else
                            {
                                BidFileKeysVM bf = new BidFileKeysVM();
                                bf = tempBidFileKes.ToModel<BidFileKeysVM, BidFileKeysVM>();
                                bf.StageType = (int)ProjectStageType.DJYJD;
                                lstBidFileKeysVM.Add(bf);
                            }
                            //调用服务端进行拟解密操作
                            foreach (var item in lstBidFileKeysVM)
                            {
                                if (item.StageType == (int)ProjectStageType.SCJD)
                                {
                                    this.SafeInvoke(delegate() { waiting.SetProgressText("正在模拟解密一阶段投标文件,请稍等..."); });
                                }
                                else if (item.StageType == (int)ProjectStageType.ECJD)
                                {
                                    this.SafeInvoke(delegate() { waiting.SetProgressText("正在模拟解密二阶段投标文件,请稍等..."); });
                                }
                                else
                                {
                                    this.SafeInvoke(delegate() { waiting.SetProgressText("正在模拟解投标文件,请稍等..."); });
                                }
                                // The first stage the server rejects stores its message and breaks
                                // the loop, so IsSuccess ends true only when every stage passed.
                                ReturnDto tResult = SynchronousHelper.Instace.PreDecryptBidFile(item);
                                if (!tResult.Result)
                                {
                                    ErrMessage = tResult.Message;
                                    IsSuccess = false;
                                    break;
                                }
                                IsSuccess = true;
                                LogHelper.WriteInfo("模拟解密后结果数据：" + tResult.lstBidFileDecryptResult.Count.ToString());
                            }
                        }
                        else
                        {
                            // On a key mismatch the message is shown here. ErrMessage stays empty,
                            // so no second message follows after the dialog, and IsSuccess stays
                            // false.
                            MessageBoxWin.ShowTip("解密失败,请重新上传!", ConfirmButtonType.OK, this.FindForm());
                        }
                    };
                    waiting.ShowDialog(this);
                    // A failure message is shown only after the dialog closes, and only when one
                    // was recorded.
                    if (!IsSuccess && !string.IsNullOrEmpty(ErrMessage))
                    {
                        MessageBoxWin.ShowTip(ErrMessage, ConfirmButtonType.OK, this.FindForm());
                    }
                    #endregion
                }
                else
                {
                    IsSuccess = true;
                }
                //文件解密模拟结束
                if (!IsSuccess)
                {
                    return;
                }
                // The save runs in a third waiting dialog, and res from the lambda is read after
                // ShowDialog.
                frmWaiting f1 = new frmWaiting(false, 1000 * 30);
                f1.DoAction += (bgw) =>
                {
                    try
                    {
                        this.SafeInvoke(delegate() { f1.SetProgressText("上传成功,正在处理上传后的数据..."); });
                        string msgDec = "";
                        // SaveDB receives the attachment data, both encrypted keys, the MD5 and
                        // size, the start and end server times, and SignCert. On failure it may
                        // fill msgDec, which is preferred over the generic message.
                        res = SaveDB(strAttID, strFileName, GlobalVariableEx.CurrentUser.Companyid.Trim(),
                            strAttPath, filePwd, bidPwd, fileMd5, fileSize, dtStartServerTime, UploadEndTime, SignCert, ref msgDec);
                        if (!res)
                        {
                            f1.SafeInvoke(delegate()
                            {
                                MessageBoxWin.ShowTip(msgDec.IsNullOrEmpty() ? "上传数据保存失败,请重新上传!" : msgDec, ConfirmButtonType.OK, this.FindForm());
                            });
                            return;
                        }

                        // IsUploadFile becomes true only after a successful save.
                        MessageBoxWin.Show("文件上传成功");
                        GlobalVariableEx.IsUploadFile = true;
                    }
                    catch (Exception ex)
                    {
                        // An exception during saving sets res to false, so the server-side
                        // confirmation below is skipped.
                        res = false;
                        LogHelper.WriteException(ex);
                    }
                };
                f1.ShowInTaskbar = false;
                f1.ShowDialog(this);
                if (res)
                {
                    // Even after a successful save, the server is asked whether a bid file exists
                    // for this section, stage type and company. If it does not, the flag is reset
                    // and the attachment view refreshed.
                    var hasBidFile = TenderSynchronousHelper.SelectBidFile(GlobalVariableEx.CurrentProject.BidSectionID, GlobalVariableEx.CurrentBidsection.IsPrePart, GlobalVariableEx.CurrentUser.Companyid.Trim());
                    if (!hasBidFile)
                    {
                        GlobalVariableEx.IsUploadFile = false;
                        GetAttachInfo();
                        MessageBoxWin.ShowTip("投标文件未上传,请重新上传投标文件！", ConfirmButtonType.OK);
                        return;
                    }
                    GetAttachInfo();
                    // After a confirmed upload, the BidFilesCreate folder of this section is
                    // handed to SaveBidderFileDialogEx with the output file's name.
                    // OpenRemoteEvent is then raised if anyone subscribed.
                    string tmpPath =Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFilesCreate");
                    SaveBidderFileDialogEx(tmpPath, Path.GetFileName(outFilePath));
                    if (OpenRemoteEvent != null)
                    {
                        OpenRemoteEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the flow is only logged, and the user sees no message from this
                // handler.
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 上传文件到FTP
        /// </summary>
        /// <param name="outFilePath"></param>
        /// <param name="strAttID"></param>
        /// <param name="strFileName"></param>
        /// <param name="strAttPath"></param>
        /// <returns></returns>
        private bool Upload(string outFilePath, ref string strAttID, ref string strFileName, ref string strAttPath)
        {
            bool res = false;
            string AttID = string.Empty;
            string FileName = string.Empty;
            string AttPath = string.Empty;
            // The title shown in the upload dialog reads "递交" (submit) followed by the same file
            // label used by UploadFile.
            string uploadTitle = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格申请文件" : "投标文件";
            string text = "递交" + uploadTitle;

            #region 阿里云前缀

            // A prefix is read by name from the system configuration and passed to FrmUpload.
            var sysConfigBLL = ContractMrg.CreateProxy<ISystemConfigBLL>();
            var model = sysConfigBLL.GetVMByName("FTP_AliYun");
            string prefix = model.Parameter;

            #endregion

            var upLoad = new FrmUpload(prefix, text);
            upLoad.ProgressChangedEvent = upLoad.ProgressChangedEvent + (() =>
            {
                DateTime dtStartServerTime = CommonHelperEx.GetCurrentTime();
                upLoad.SafeInvoke(delegate ()
                {
                });
            });

            // The dialog receives the local file, an empty string, the project's TendProjectId and
            // the company id.
            upLoad.UpLoad(outFilePath, "", GlobalVariableEx.CurrentProject.TendProjectId, GlobalVariableEx.CurrentUser.Companyid.Trim());
            // UploadOver copies the attachment id, file name and path into locals and sets res to
            // true. These are handed to the caller only if the dialog closes with OK.
            upLoad.UploadOver += ((attID, fileName, attPath) =>
            {
                AttID = attID;
                FileName = fileName;
                AttPath = attPath;
                res = true;
            });

            // On an upload exception the error is logged, res is cleared and the text is shown.
            // Messages containing "无法连接" (cannot connect) become a network hint, and "Thread was
            // being aborted" becomes a request to upload again.
            upLoad.UploadOverExceptionEvent += ((exception) =>
            {
                LogHelper.WriteException(exception);
                res = false;
                this.SafeInvoke(delegate ()
                {
                    string ms = exception.Message;

                    if (ms.Contains("无法连接"))
                    {
                        ms = "网络异常，请更换您的网络连接！";
                    }
                    else if (ms.Contains("Thread was being aborted"))
                    {
                        ms = "上传失败，请重新上传！";
                    }

                    MessageBoxWin.ShowTip(ms, ConfirmButtonType.OK, this.FindForm());
                });
            });

            upLoad.ShowDialog(this);
            #region 上传文件回调,是否调用保存至数据库方法
            // Any result other than OK returns false and leaves the caller's ref values untouched.
            if (upLoad.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }
            strAttID = AttID;
            strFileName = FileName;
            strAttPath = AttPath;
            return res;
            #endregion


        }

        /// <summary>
        /// 验证需要的必备条件
        /// </summary>
        /// <returns>true(满足),false(不满足)</returns>
        private bool ValidateRequirement()
        {
            try
            {
                // Each failed check shows its own message and returns false, in this order: login,
                // project, earlier files, bid file, deadline, opening time.
                if (GlobalVariableEx.CurrentUser == null || string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid.Trim()))
                {
                    MessageBoxWin.ShowTip("您尚未登录,请先进行登录！", ConfirmButtonType.OK);
                    return false;
                }
                if (GlobalVariableEx.CurrentProject == null)
                {
                    MessageBoxWin.ShowTip("请选择项目", ConfirmButtonType.OK);
                    return false;
                }

                // The server lists this bidder's files for the section. FileType is set from
                // whether IsPrePart equals the ZGS audit type.
                List<BidderAttachmentRelationVM> tempAttach = BridaLin.Proxy.Utility.ContractMrg.CreateProxy<BridaLin.IBLL.IBidFileKeysBLL>()
                        .GetBidderFileList(new AttachmentDto
                        {
                            FileType = GlobalVariableEx.CurrentBidsection.IsPrePart == (AuditType.ZGS).ToNumericString() ? (int)IsPreOrCreateEnum.Ispre : (int)IsPreOrCreateEnum.Isnotpre,
                            SectionSourceID = GlobalVariableEx.CurrentProject.BidSectionID,
                            BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim()
                        }).ToList();
                if (tempAttach != null && tempAttach.Count > 0)
                {
                    // Any earlier file whose IsRevert is 0 or null has not been withdrawn, and a
                    // new upload is refused until it is.
                    if (tempAttach.Where(a => a.IsRevert == 0 || a.IsRevert == null).Count() > 0)
                    {
                        MessageBoxWin.ShowTip("必须撤销文件后才能上传！", ConfirmButtonType.OK, this.FindForm());
                        return false;
                    }
                }

                // CreateBidInfo writes BidInfo.xml and copies files before VerifyBidFile runs, so
                // the verification sees the freshly copied set.
                CreateBidInfo();
                var tResult = this.VerifyBidFile();
                if (!tResult.Item1)
                {
                    this.SafeInvoke(delegate () { MessageBoxWin.ShowTip(tResult.Item2, ConfirmButtonType.OK, this.FindForm()); });
                    return false;
                }

                // The submission deadline is compared with server time. If server time is
                // unavailable, false is returned without a message here.
                var temp = CommonHelperEx.getServerTime();
                if (!temp.Item1)
                {
                    return false;
                }
                DateTime dtNow = temp.Item2;

                // SubmitEndDate.Value throws when it has no value; the catch below turns that into
                // false.
                DateTime dtEndTime = GlobalVariableEx.SubmitEndDate.Value;
                if (dtNow > dtEndTime)
                {
                    MessageBoxWin.ShowTip("文件递交截止时间已到,不能递交投标文件！", ConfirmButtonType.OK, this.FindForm());
                    return false;
                }

                // The opening-time check uses CommonHelperEx.GetCurrentTime rather than the
                // server-time tuple. A bidOpeningTime that DateTime.Parse rejects throws and also
                // ends in false.
                DateTime dtOpenTime = CommonHelperEx.GetCurrentTime();
                DateTime dtOpenDateTime = DateTime.Parse(GlobalVariableEx.CurrentBidsection.bidOpeningTime);
                if (dtOpenTime > dtOpenDateTime)
                {
                    MessageBoxWin.ShowTip("开标时间已到！", ConfirmButtonType.OK, this.FindForm());
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                // Any exception in the checks is logged and counts as not meeting the
                // requirements.
                LogHelper.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// 创建BidInfo对象保存入BidInfo.xml中
        /// </summary>
        private void CreateBidInfo()
        {
            frmWaiting f = new frmWaiting(true, 1000 * 30);
            f.DoAction += (bgw) =>
            {
                // Bidder and machine details are collected in the waiting dialog's background
                // action, with progress reported through bgw.
                bgw.ReportProgress(1, "正在生成用户信息...");
                BidInfo bidInfo = new BidInfo();
                bidInfo.CreateTime = CommonHelperEx.GetCurrentTime().ToDbString();
                var commonBLL = ContractMrg.CreateProxy<ICommonBLL>();
                // The IP address comes from the common service proxy, while the MAC and hardware
                // ids are read through GetSystemInfo.
                string ipaddress = commonBLL.GetIpAddr();

                bidInfo.IP = ipaddress;

                bidInfo.MAC = GetSystemInfo.GetNetCardMAC();
                // Each hardware id gets its label only when it is non-empty, and the parts are
                // joined into HDNumber. Disk "D1", an empty CPU id and board "B2" give "硬盘：D1
                // 主板：B2".
                string harddisk = GetSystemInfo.GetHardDiskID();
                if (!harddisk.IsNullOrEmpty())
                {
                    harddisk = "硬盘：" + harddisk + "  ";
                }
                string cpu = GetSystemInfo.GetCPUNumber();
                if (!cpu.IsNullOrEmpty())
                {
                    cpu = "CPU:" + cpu + "  ";
                }
                string mbnumber = GetSystemInfo.GetBaseBoardNumber();
                if (!mbnumber.IsNullOrEmpty())
                {
                    mbnumber = "主板：" + mbnumber;
                }
                bidInfo.HDNumber = harddisk + cpu + mbnumber;

                bidInfo.BidderName = GlobalVariableEx.CurrentUser.UserCompany;

                bidInfo.FileVersion = GlobalVariableEx.FileVersion;
                // The timestamp is written as yyyy-MM-dd HH:mm:ss.
                bidInfo.BidFileTimeStamp = GlobalVariableEx.BidFileTimeStamp.ToString("yyyy-MM-dd HH:mm:ss");

                // BidInfo.xml sits in the section's folder under DocumentTemp, next to
                // ProjectInfo.xml.
                string xmlFolderPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);

                string xmlFilePath = Path.Combine(xmlFolderPath, "BidInfo.xml");
                string projectXmlFile = Path.Combine(xmlFolderPath, "ProjectInfo.xml");

                // The section id comes from the current section when it is set; otherwise it is
                // read from ProjectInfo.xml in the same folder.
                if (GlobalVariableEx.CurrentBidsection != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.bidSectionID))
                {
                    bidInfo.BidSectionid = GlobalVariableEx.CurrentBidsection.bidSectionID;
                }
                else
                {
                    var temp = XMLHelp.LoadFromXml<ToolBidSectionInfoDto>(projectXmlFile);
                    bidInfo.BidSectionid = temp.bidSectionID;
                }

                bidInfo.BidderID = GlobalVariableEx.CurrentUser.Companyid.Trim();
                XMLHelp.SaveToXML(xmlFilePath, bidInfo);
                // Top-level files of the section folder are copied into BidFilesCreate,
                // overwriting earlier copies. Only .xml, .18atb, .18zhtb, .rar and .zip files are
                // copied, and extensions are compared in lower case, so ".XML" also matches.
                string dir = Path.Combine(xmlFolderPath, "BidFilesCreate");


                DirectoryInfo dicInfoE = new DirectoryInfo(xmlFolderPath);
                var filess = dicInfoE.GetFiles();
                foreach (var myFile in filess)
                {
                    
                    if (Path.GetExtension(myFile.FullName).ToLower() == ".xml")
                    {
                        string fileFullName = Path.Combine(dir, Path.GetFileName(myFile.FullName));
                        File.Copy(myFile.FullName, fileFullName, true);
                    }
                    if (Path.GetExtension(myFile.FullName).ToLower() == ".18atb")
                    {
                        string fileFullName = Path.Combine(dir, Path.GetFileName(myFile.FullName));
                        File.Copy(myFile.FullName, fileFullName, true);
                    }
                    if (Path.GetExtension(myFile.FullName).ToLower() == ".18zhtb")
                    {
                        string fileFullName = Path.Combine(dir, Path.GetFileName(myFile.FullName));
                        File.Copy(myFile.FullName, fileFullName, true);
                    }
                    if (Path.GetExtension(myFile.FullName).ToLower() == ".rar" || Path.GetExtension(myFile.FullName).ToLower() == ".zip")
                    {
                        string fileFullName = Path.Combine(dir, Path.GetFileName(myFile.FullName));
                        File.Copy(myFile.FullName, fileFullName, true);
                    }
                }
            };

            // CreateBidInfo returns only after this dialog closes, so ValidateRequirement
            // continues once the files are in place.
            f.ShowDialog(this);
        }
        #endregion
    }
}
