/*
 * Encrypts the current bid section's tender or qualification documents into one compressed
 * archive, using either a certificate key or the logged-in company's identity. The key path gets
 * the PIN and certificate from a password dialog and checks the key's binding on the server. It
 * then checks that the certificate outlasts bid opening and that the bound user matches the login.
 * Both paths then run the same background job: encrypt into GlobalVariableEx.DocumentEncrypt,
 * compress into a .bzc file, then extract it again as a check. The two key outputs are written
 * only when every step succeeds.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CSharp.SkinForm;
using CSharp.SkinMessage;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using CertificateLib;
using TenderInfoClear.ViewModel;
using BridaLin.ServiceLib.Utility;
using BridaLin.Word.Utility;
using Word = Microsoft.Office.Interop.Word;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.Web;
using Newtonsoft.Json.Converters;
using CSharp.OldUI.FastSelectionBox;

namespace BridaLin.BidMaker.UI
{
    /// <summary> 
    /// 上传文件
    /// </summary>
    public partial class ucUploadFile : System.Windows.Forms.UserControl
    {

        #region 防串标 公共方法

        /// <summary>
        /// 加密文件 CA
        /// </summary>
        /// <param name="keyEncryptPwd">加密后加密密文</param>
        /// <param name="bidAesPwd">系统保存密文</param>
        /// <param name="errMsg">加密异常信息提示</param>
        public bool UseCAEncryptFile(ref string keyEncryptPwd, ref string bidAesPwd, ref string errMsg)
        {
            // Returns true only if every check passes and the background job sets IsEncryptFile;
            // every failure returns false, and keyEncryptPwd and bidAesPwd are left untouched.
            bool flag = false;
            var frmWaiting = new frmWaiting(false, 30 * 1000);
            flag = false;
            // Without the tender key text, the method stops before any dialog or key access.
            if (string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.TenderKey))
            {
                MessageBoxWin.ShowTip("投标文件加密缺失项目负责人CA密文！", ConfirmButtonType.OK, FindForm(), "");
                flag = false;
                return flag;
            }
            bool bPass = this.ValidateRequirement();
            if (!bPass)
            {
                flag = false;
                return flag;
            }

            //加密文件
            string strDevSN = string.Empty;
            int nRet = 0;
            frmPassWord frmPassWord = new frmPassWord();
            // Cancelling the password dialog aborts with no message.
            if (frmPassWord.ShowDialog(this)!=DialogResult.OK)
            {
                flag = false;
                return flag;
            }
            
            certificateX = frmPassWord.certificateX;
            certificate = frmPassWord.certificate;
            strDevSN = frmPassWord.KeySerialNumber;
            strCAPwd = frmPassWord.PassWord;

            //密码确认无误后 开始判断逻辑是否关联
            if (string.IsNullOrEmpty(strDevSN))
            {
                string keySerialNumber = GetCANum(out nRet);
                if (nRet != 0)
                {
                    MessageBoxWin.ShowTip(keySerialNumber, ConfirmButtonType.OK, this.FindForm(), "");
                    flag = false;
                    return flag;
                    
                }
                strDevSN = keySerialNumber;
            }

            //extern Cert select
            if (certificateX == null)
            {
                certificateX = this.GetCertificateX(out nRet, 16);
                if (nRet == 1)
                {
                    MessageBoxWin.ShowTip("未获取到证书信息!", ConfirmButtonType.OK, this.FindForm(), "");
                    flag = false;
                }
                else if (nRet == 2)
                {
                    MessageBoxWin.ShowTip("发现多个证书，请手动选择需要的证书!", ConfirmButtonType.OK, this.FindForm(), "");
                    flag = false;
                }
                else if (nRet == 3)
                {
                    MessageBoxWin.ShowTip("请检测是否正确安装优质采数字证书助手!", ConfirmButtonType.OK, this.FindForm(), "");
                    flag = false;
                }
                else if (nRet == 4)
                {
                    MessageBoxWin.ShowTip("未获取到服务器当前时间!", ConfirmButtonType.OK, this.FindForm(), "");
                    flag = false;
                }
                else if (nRet == 5)
                {
                    MessageBoxWin.ShowTip("加密证书已到期，请联系CA机构进行续费!", ConfirmButtonType.OK, this.FindForm(), "");
                    flag = false;
                }
                else if (nRet != 0 || certificateX == null)
                {
                    MessageBoxWin.ShowTip("未知错误,请联系客服人员！", ConfirmButtonType.OK, this.FindForm(), "");
                    flag = false;
                }
            }
            if (certificateX != null && nRet == 0)
            {
                //确认证书类型后 开始处理CA序列号
                if (certificateX.Issuer.ToUpper().Contains("OU=AHCA"))//AHCA文件加前缀
                    strDevSN = "AHCA-" + strDevSN;
                else if (certificateX.Issuer.ToUpper().Contains("O=CFCA")) //CFCA文件加前缀
                    strDevSN = "CFCA-" + strDevSN;
                // This failure only fills errMsg and shows no message box, unlike the other
                // checks.
                if (string.IsNullOrEmpty(GlobalInI.FileKeyPara))
                {
                    errMsg = "缺少系统配置的公钥！";
                    flag = false;
                    return flag;
                    
                }
                //判断登陆用户和CA信息获取的用户是否一致
                UnifiedUserDTO UserModel = new UnifiedUserDTO();
                // Any exception from the proxy calls or from parsing the certificate dates is
                // logged, shown to the user and put in errMsg, and ends with false.
                try
                {
                    ILoginExBLL proxy = ContractMrg.CreateProxy<ILoginExBLL>();
                    var caInfoContract = proxy.GetForCADto(strDevSN);
                    // A null result means the key was never bound; Status 0 means the binding was
                    // removed; both stop the upload.
                    if (caInfoContract == null)
                    {
                        // 没有绑定就提示信息
                        UserModel.LoginState_CA = "CA锁未绑定,无法上传文件,请联系优质采客服人员！";
                        MessageBoxWin.ShowTip(UserModel.LoginState_CA, ConfirmButtonType.OK, this.FindForm(), "");
                        flag = false;
                        return flag;
                        
                    }
                    else
                        if (caInfoContract.Status == 0)
                        {
                            // 已解除绑定就提示信息
                            UserModel.LoginState_CA = "CA锁已被解除绑定，请重新绑定！";
                            MessageBoxWin.ShowTip(UserModel.LoginState_CA, ConfirmButtonType.OK, this.FindForm(), "");
                            flag = false;
                            return flag;
                            
                        }
                    DateTime dtBeginTime = DateTime.MinValue;
                    DateTime dtEndTime = DateTime.MinValue;
                    string strEndTime = certificateX.NotAfterSystemTime;
                    dtEndTime = DateTime.Parse(strEndTime);
                    string strBeginTime = certificateX.NotBeforeSystemTime;
                    dtBeginTime = DateTime.Parse(strBeginTime);
                    // The certificate must expire strictly after bid opening; an end time equal to
                    // the opening date is rejected too.
                    if (GlobalVariableEx.bidOpenDate >= dtEndTime)
                    {
                        errMsg = "加密证书即将过期,请续费CA证书！";
                        MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.OK, this.FindForm(), "");
                        flag = false;
                        return flag;
                        
                    }
                    // The certificate's validity window and prefixed serial are copied onto the
                    // binding record, which GetForCALogin uses to return the bound user.
                    caInfoContract.StartTime = dtBeginTime;
                    caInfoContract.EndTime = dtEndTime;
                    caInfoContract.CaKey = strDevSN;
                    UserModel = proxy.GetForCALogin(caInfoContract);
                    // Names are compared after trimming and upper-casing, so " ab " and "AB"
                    // match.
                    if (UserModel.Name.ToUpper().Trim() != GlobalVariableEx.CurrentUser.UserName.ToUpper().Trim())
                    {
                        MessageBoxWin.ShowTip("当前登录用户和CA绑定用户不一致,请联系优质采客服！", ConfirmButtonType.OK, this.FindForm(), "");
                        flag = false;
                        return flag;
                        
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                    errMsg = "CA信息校验失败：" + ex.Message;
                    MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.OK, this.FindForm(), "");
                    flag = false;
                    return flag;
                }

                // Clears earlier output so the archive holds only this run's files; a failed
                // delete is shown to the user and ends with false.
                if (Directory.Exists(GlobalVariableEx.DocumentEncrypt))
                {
                    try
                    {
                        Directory.Delete(GlobalVariableEx.DocumentEncrypt, true);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteException(ex);
                        errMsg = "加密输出目录清理失败，请关闭其中已打开的文件后重试！";
                        MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.OK, this.FindForm(), "");
                        flag = false;
                        return flag;
                    }

                }
                Directory.CreateDirectory(GlobalVariableEx.DocumentEncrypt);
                // IsPrePart "1" selects the qualification-application wording; any other value
                // selects the tender wording.
                var bidXTypeString = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格申请文件" : "投标文件";
                string msg = string.Empty;
                string fileOutCompress = bidXTypeString + ".bzc";
                if (GlobalVariableEx.CurrentUser != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid.Trim()))
                {
                    // With a company on the login, the archive name becomes type（company）.bzc with
                    // full-width parentheses, e.g. "投标文件（X）.bzc"; otherwise it stays type.bzc.
                    fileOutCompress = string.Format("{0}（{1}）{2}", bidXTypeString, GlobalVariableEx.CurrentUser.UserCompany, ".bzc");
                }
                string outFilePath = Path.Combine(GlobalVariableEx.DocumentEncrypt, fileOutCompress);

                string filePwd = "";
                string bidPwd = string.Empty;//文件加密密文
                bool IsEncryptFile = false;//是否加密成功
                // Runs under the waiting form; progress text and messages go through SafeInvoke,
                // and results come back only through the captured filePwd, bidPwd, msg and
                // IsEncryptFile.
                frmWaiting.DoAction += (bgw) =>
                {
                    try
                    {
                        frmWaiting.SafeInvoke(() =>
                        {
                            frmWaiting.SetProgressText("正在加密" + bidXTypeString);
                        });
                        bool bFlag = false;

                        // Projects flagged IsHFSZProject "1" use the HF control routine, which
                        // gets an empty serial; all others pass the prefixed key serial.
                        if (GlobalVariableEx.CurrentBidsection.IsHFSZProject == "1")
                        {
                            bFlag = EncryptFileListExByHFControl(GlobalVariableEx.DocumentEncrypt, "", ref filePwd, ref msg, ref bidPwd);

                        }
                        else
                        {
                            bFlag = EncryptFileList(GlobalVariableEx.DocumentEncrypt, strDevSN, ref filePwd, ref msg, ref bidPwd);
                        }
                        
                        // A failed encryption shows msg, or a default text when msg is empty, and
                        // leaves IsEncryptFile false.
                        if (!bFlag)
                        {
                            this.SafeInvoke(() =>
                            {
                                if (string.IsNullOrEmpty(msg))
                                    msg = "文件加密失败，发生未知错误！";
                                MessageBoxWin.ShowTip(msg, ConfirmButtonType.OK, this.FindForm(), "http://toolcdn.example/ca.zip");
                                IsEncryptFile = false;
                            });
                            return;
                        }
                        frmWaiting.SafeInvoke(() =>
                        {
                            frmWaiting.SetProgressText("正在压缩" + bidXTypeString + "...");
                        });
                        string errmessage = string.Empty;
                        // Compresses the whole DocumentEncrypt folder, where the encrypted files
                        // were written, into outFilePath inside that same folder.
                        bool isSucceed = CompressedFileDir(GlobalVariableEx.DocumentEncrypt, outFilePath, ref errmessage);
                        if (!isSucceed)
                        {
                            MessageBoxWin.Show("文件压缩异常！");
                            IsEncryptFile = false;
                            return;
                        }
                        frmWaiting.SafeInvoke(() =>
                        {
                            frmWaiting.SetProgressText("正在检查压缩包是否完整,请稍等...");
                        });
                        // The check extracts the new archive into a fresh GUID-named subfolder so
                        // it cannot collide with the encrypted files; a failed extraction counts
                        // as a broken archive.
                        string outZipFilePath = Path.Combine(GlobalVariableEx.DocumentEncrypt, Guid.NewGuid().ToString());
                        Directory.CreateDirectory(outZipFilePath);
                        bool bResult = FileHelp.ReadZipFile(outFilePath, outZipFilePath);

                        if (!bResult)
                        {
                            MessageBoxWin.Show("文件压缩异常,请联系管理员！");
                            IsEncryptFile = false;
                            return;
                        }
                        // Set only after encryption, compression and extraction all succeed; an
                        // exception anywhere leaves it false and is logged and shown.
                        IsEncryptFile = true;
                    }
                    catch (Exception ex)
                    { 
                        LogHelper.WriteException(ex);
                        this.SafeInvoke(() =>
                        {
                            msg = "文件加密失败：" + ex.Message;
                            MessageBoxWin.ShowTip(msg, ConfirmButtonType.OK, this.FindForm(), "");
                        });
                    }
                };
                frmWaiting.ShowInTaskbar = false;
                // ShowDialog blocks until the background job ends; DialogResult.No returns false
                // even if the flag was set.
                var frmResult = frmWaiting.ShowDialog(this);
                if (frmResult == DialogResult.No)
                {
                    flag = false;
                    return flag;
                }
                if (!IsEncryptFile)
                {
                    flag = false;
                    return flag;
                }
                
                // Key ciphertext, system ciphertext and message are handed back only on success.
                keyEncryptPwd = filePwd;
                bidAesPwd = bidPwd;
                errMsg = msg;
                flag = IsEncryptFile;
                return flag;
            }
            return flag;
        }
            
        /// <summary> 
        /// 加密文件 唯一ID
        /// </summary>
        public bool UseEnterpriseIdEncryptFile(ref string keyEncryptPwd, ref string bidAesPwd, ref string errMsg)
        {
            // Same job as UseEnterpriseIdEncryptFile's key-based sibling, but with no certificate,
            // PIN, binding or expiry checks; encryption depends only on the company identity.
            bool flag = false;
            var frmWaiting = new frmWaiting(false, 30 * 1000);

            bool bPass = this.ValidateRequirement();
            if (!bPass)
            {
                flag = false;
                return flag;
            }
            // Without a company on the current login, a login dialog must end with OK before
            // anything is encrypted.
            if (GlobalVariableEx.CurrentUser == null || string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid.Trim()))
            {
                frmUserLogin frmLoginEx = new frmUserLogin();
                if (frmLoginEx.ShowDialog(this) != DialogResult.OK)
                {
                    flag = false;
                    return flag;
                }
                
            }

            var bidXTypeString = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格申请文件" : "投标文件";
            string msg = string.Empty;
            string fileOutCompress = bidXTypeString + ".bzc";
            // Checked again here, so a company picked up through the login dialog above is used in
            // the archive name.
            if (GlobalVariableEx.CurrentUser != null && !string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.Companyid.Trim()))
            {
                fileOutCompress = string.Format("{0}（{1}）{2}", bidXTypeString, GlobalVariableEx.CurrentUser.UserCompany, ".bzc");
            }
            string outFilePath = Path.Combine(GlobalVariableEx.DocumentEncrypt, fileOutCompress);

            string filePwd = "";
            string bidPwd = string.Empty; //文件加密密文
            bool IsEncryptFile = false;//是否加密成功
            // Same encrypt, compress and re-extract sequence as the key path, but encryption goes
            // through EncryptFileListByEnterpriseId, which takes no serial.
            frmWaiting.DoAction += (bgw) =>
            {
                try
                {
                    frmWaiting.SafeInvoke(() =>
                    {
                        frmWaiting.SetProgressText("正在加密" + bidXTypeString);
                    });
                    bool bFlag = EncryptFileListByEnterpriseId(GlobalVariableEx.DocumentEncrypt, ref filePwd, ref msg, ref bidPwd);

                    // A failed encryption shows msg, or a short default text when msg is empty,
                    // and the method then returns false.
                    if (!bFlag)
                    {
                        this.SafeInvoke(() =>
                        {
                            if (string.IsNullOrEmpty(msg))
                                msg = "未知错误！";
                            MessageBoxWin.ShowTip(msg, ConfirmButtonType.OK, this.FindForm(), "");
                            IsEncryptFile = false;
                        });
                        return;
                    }
                    frmWaiting.SafeInvoke(() =>
                    {
                        frmWaiting.SetProgressText("正在压缩" + bidXTypeString + "...");
                    });
                    string errmessage = string.Empty;
                    bool isSucceed = CompressedFileDir(GlobalVariableEx.DocumentEncrypt, outFilePath, ref errmessage);
                    if (!isSucceed)
                    {
                        MessageBoxWin.Show("文件压缩异常！");
                        IsEncryptFile = false;
                        return;
                    }
                    frmWaiting.SafeInvoke(() =>
                    {
                        frmWaiting.SetProgressText("正在检查压缩包是否完整,请稍等...");
                    });
                    // Extracts into a GUID-named subfolder of DocumentEncrypt to prove the archive
                    // can be read back before reporting success.
                    string outZipFilePath = Path.Combine(GlobalVariableEx.DocumentEncrypt, Guid.NewGuid().ToString());
                    Directory.CreateDirectory(outZipFilePath);
                    bool bResult = FileHelp.ReadZipFile(outFilePath, outZipFilePath);

                    if (!bResult)
                    {
                        MessageBoxWin.Show("文件压缩异常,请联系管理员！");
                        IsEncryptFile = false;
                        return;
                    }
                    IsEncryptFile = true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            };
            frmWaiting.ShowInTaskbar = false;
            // Blocks until the job ends; DialogResult.No or an unset IsEncryptFile both return
            // false without touching the ref parameters.
            var frmResult = frmWaiting.ShowDialog(this);
            if (frmResult == DialogResult.No)
            {
                flag = false;
                return flag;
            }
            if (!IsEncryptFile)
            {
                flag = false;
                return flag;
            }

            keyEncryptPwd = filePwd;
            bidAesPwd = bidPwd;
            errMsg = msg;
            flag = IsEncryptFile;
            return flag;
        }
        #endregion
    }
}
