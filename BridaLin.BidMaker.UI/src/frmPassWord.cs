/*
 * Asks for the USB key PIN and reports DialogResult.OK only after the key and its certificate pass
 * every check. Confirming, by button or by Enter, runs Verify. Verify reads the key serial through
 * a hidden ActiveX control, loads a certificate through the certificate collection, checks the PIN
 * against that collection, and turns the integer code from GetCertificateX into a message. A
 * passing Verify sets IsLogin, which the FormClosing handler turns into the dialog result. The
 * serial, the collection and the chosen certificate stay in public fields after the form closes.
 */
using AxOCXTOCHENLib;
using CertificateLib;
using CSharp.SkinControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;

using BridaLin.Common.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 输入文件加密密码窗体
    /// </summary>
    public class frmPassWord : frmOut
    {
        public AxOcxToFennerel axOcxToFennerel1;
        private SWaterTextBox txtPsw;
        private System.Windows.Forms.Label label1;
        private BridaLin.Base.Utility.SubmitButton submitButton1;
        private BridaLin.Base.Utility.RoundBorderButton btnImportFile;
        /// <summary>
        /// The text is trimmed, so a PIN made only of spaces counts as empty and Verify rejects it.
        /// </summary>
        public string PassWord
        {
            get { return txtPsw.Text.Trim(); }
        }

        /// <summary>
        /// Only a passing Verify sets this, and only ever to true. FormClosing reads it to choose
        /// the dialog result.
        /// </summary>
        bool IsLogin = false;
        /// <summary>
        /// Created on the first GetCertificateX call and reused after that, so properties set on
        /// it, such as CF_KeyUsage, carry over to later calls.
        /// </summary>
        public CertificateCollectionX certificate = null;
        public CertificateX certificateX = null;

        public string KeySerialNumber = string.Empty;//序列号
        public string TimeStart = string.Empty;//开始日期
        public string TimeEnd = string.Empty;//结束日期

        private IContainer components = null;

        /// <summary>
        /// 输入文件加密密码窗体
        /// </summary>
        public frmPassWord()
        {
            InitializeComponent();
            SetTitle("文件加解密");
        }
        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="Title"></param>
        public void SetTitle(string Title)
        {
            this.Text = Title;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // A failed check leaves the form open so the user can try again.
            if (!Verify())
                return;
            this.Close();
        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private bool Verify()
        {
            try
            {
                //检查密码
                if (string.IsNullOrEmpty(PassWord))
                {
                    MessageBoxWin.ShowTip("密码不能为空!", Base.Utility.ConfirmButtonType.Cancel, this, "");
                    txtPsw.Focus();
                    return false;
                }


                // Both calls share this out value: it first holds GetCANum's code and is then
                // overwritten by GetCertificateX's code.
                int StampErrorCode = 0;

                //获取key编号
                string CANum = GetCANum(out StampErrorCode);
                // On failure GetCANum returns message text in place of a serial, and that text is
                // shown as it is.
                if (StampErrorCode == 0)
                {
                    KeySerialNumber = CANum;
                }
                else
                {
                    MessageBoxWin.ShowTip(CANum, Base.Utility.ConfirmButtonType.Cancel, this, "");
                    return false;
                }

                //获取证书
                certificateX = GetCertificateX(out StampErrorCode, 0x0010);
                // The PIN is checked before the certificate code is looked at, so a wrong PIN is
                // reported ahead of missing-certificate, server-time or expiry errors.
                if (certificate != null && certificate.VerifyUserPin(PassWord) != 0)
                {
                    MessageBoxWin.ShowTip("CA密码不正确!", Base.Utility.ConfirmButtonType.Cancel, this, "");
                    return false;
                }
                // Codes from GetCertificateX: 1 means nothing was loaded, 2 means no certificate
                // was chosen, 3 means an exception while loading, 4 means no server time, and 5
                // means expired.
                if (StampErrorCode == 0)
                {
                    if (string.IsNullOrEmpty(certificateX.Issuer))
                    {
                        MessageBoxWin.ShowTip("未获取到有效的证书!", Base.Utility.ConfirmButtonType.Cancel, this.FindForm(), "");
                        return false;
                    }
                    //通过证书验证
                    IsLogin = true;
                }
                else if (StampErrorCode == 1)
                {
                    MessageBoxWin.ShowTip("未获取到证书信息!", Base.Utility.ConfirmButtonType.Cancel, this.FindForm(), "");
                    return false;
                }
                else if (StampErrorCode == 2)
                {
                    MessageBoxWin.ShowTip("发现多个证书，请手动选择需要的证书!", Base.Utility.ConfirmButtonType.Cancel, this.FindForm(), "");
                    return false;
                }
                else if (StampErrorCode == 3)
                {
                    MessageBoxWin.ShowTip("请检测是否正确安装优质采数字证书助手!", Base.Utility.ConfirmButtonType.Cancel, this.FindForm(), "");
                    return false;
                }
                else if (StampErrorCode == 4)
                {
                    MessageBoxWin.ShowTip("未获取到服务器当前时间!", Base.Utility.ConfirmButtonType.Cancel, this.FindForm(), "");
                    return false;
                }
                else if (StampErrorCode == 5)
                {
                    MessageBoxWin.ShowTip("加密证书已到期，请联系CA机构进行续费!", Base.Utility.ConfirmButtonType.Cancel, this.FindForm(), "");
                    return false;
                }
                else
                {
                    MessageBoxWin.ShowTip("未知错误,请联系客服人员！", Base.Utility.ConfirmButtonType.Cancel, this.FindForm(), "");
                    return false;
                }
                // Reached only from the code-0 branch, where IsLogin has just been set to true.
                return IsLogin;
            }
            catch (Exception ex)
            {
                // Exceptions here are logged without a message box and count as a failed check.
                LogHelper.WriteException(ex);

                return false;
            }
        }

        private void frmPassWord_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close passes through here, including Cancel and the title bar. OK is set only
            // after a passing Verify.
            if (IsLogin)
            {
                this.DialogResult = DialogResult.OK;
            }

        }

        private void txtPsw_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the PIN box acts like the confirm button. The handler ignores its
                // arguments, so passing null is harmless.
                btnConfirm_Click(null, null);
            }
        }



        #region 获取key编号
        /// <summary>
        /// Returns the key serial with msg 0. With msg 1 (empty serial) or msg 2 (exception) it
        /// returns a message for the user instead.
        /// </summary>
        private string GetCANum(out int msg)
        {
            msg = 0;
            string CANum = string.Empty;
            try
            {
                // The control is built once, kept hidden and added to the form's controls so the
                // form hosts it. Its stored OcxState is read from frmLoginEx's resources.
                if (axOcxToFennerel1 == null)
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoginEx));
                    axOcxToFennerel1 = new AxOcxToFennerel();
                    ((System.ComponentModel.ISupportInitialize)(this.axOcxToFennerel1)).BeginInit();
                    this.axOcxToFennerel1.Enabled = true;
                    this.axOcxToFennerel1.Location = new System.Drawing.Point(220, 165);
                    this.axOcxToFennerel1.Name = "axOcxToFennerel1";
                    this.axOcxToFennerel1.OcxState =
                        ((System.Windows.Forms.AxHost.State)(resources.GetObject("axOcxToFennerel1.OcxState")));
                    this.axOcxToFennerel1.Size = new System.Drawing.Size(100, 50);
                    this.axOcxToFennerel1.TabIndex = 0;
                    this.axOcxToFennerel1.Visible = false;
                    this.Controls.Add(this.axOcxToFennerel1);
                    ((System.ComponentModel.ISupportInitialize)(this.axOcxToFennerel1)).EndInit();
                }
                CANum = axOcxToFennerel1.ReadSerial(0);
                if (string.IsNullOrEmpty(CANum))
                {
                    msg = 1;
                    CANum = "未获取到CA序列号，请插入CA锁！";
                }
            }
            catch (Exception ex)
            {
                msg = 2;
                CANum = "请检测是否正确安装优质采数字证书助手！";
            }
            return CANum;
        }
        /// <summary>
        /// 获取证书
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="KeyUsage"></param>
        /// <returns></returns>
        private CertificateX GetCertificateX(out int msg, int KeyUsage = 0x0000)
        {
            // Returns the certificate to use, or null, and reports the outcome through msg. 0
            // means success, 1 none loaded, 2 none chosen, 3 exception, 4 server time unavailable,
            // 5 expired.
            msg = 0;
            try
            {
                if (certificate == null)
                {
                    certificate = new CertificateCollectionXClass();
                }
                certificate.CryptoInterface = 3;
                // A KeyUsage of zero does not reset CF_KeyUsage, so a filter set by an earlier
                // call on the reused collection stays in force.
                if (KeyUsage != 0x0000)
                {
                    certificate.CF_KeyUsage = KeyUsage;
                }
                certificate.ProviderModuleName = "SKF_USBKey_XS.dll";
                // The result is used as a count. 0 gives code 1, 1 takes the only certificate
                // directly, and any other value asks the user through a selection dialog.
                int result = certificate.Load();
                if (result == 0)
                {
                    msg = 1;
                    return null;
                }
                else if (result == 1)
                {
                    certificateX = certificate.GetAt(0) as CertificateX;
                }
                else
                {
                    certificateX = certificate.SelectCertificateDialog() as CertificateX;
                }

                // Null here means the dialog gave nothing back or the object it returned is not a
                // CertificateX.
                if (certificateX == null)
                {
                    msg = 2;
                }
                else
                {
                    string time = certificateX.NotAfterSystemTime;
                    // DateTime.Parse uses the current culture. If the text cannot be parsed, the
                    // exception lands in the catch as code 3.
                    DateTime endtime = DateTime.Parse(time);
                    // Expiry is checked against the time from getServerTime rather than the local
                    // clock. If that time cannot be obtained, the result is code 4.
                    Tuple<bool, DateTime> tuple = CommonHelperEx.getServerTime(null);
                    if (!tuple.Item1)
                    {
                        msg = 4;
                        return null;
                    }
                    DateTime dtserver = tuple.Item2;
                    // The comparison is strictly later-than. A server time equal to the end time
                    // still passes, and one second later gives code 5.
                    if (dtserver > endtime)
                    {
                        msg = 5;
                        return null;
                    }
                }
                // Code 0 reaches here with the certificate. Code 2 also reaches here, but
                // certificateX is null in that case.
                return certificateX;
            }
            catch (Exception ex)
            {
                msg = 3;
                return null;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPassWord));
            this.txtPsw = new CSharp.SkinControls.SWaterTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.submitButton1 = new BridaLin.Base.Utility.SubmitButton();
            this.btnImportFile = new BridaLin.Base.Utility.RoundBorderButton();
            this.SuspendLayout();
            // 
            // txtPsw
            // 
            this.txtPsw.EmptyTextTip = "请输入key";
            this.txtPsw.Font = new System.Drawing.Font("宋体", 9F);
            this.txtPsw.Location = new System.Drawing.Point(123, 59);
            this.txtPsw.Name = "txtPsw";
            this.txtPsw.PasswordChar = '*';
            this.txtPsw.Size = new System.Drawing.Size(190, 21);
            this.txtPsw.TabIndex = 1;
            this.txtPsw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPsw_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(28, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "请输入CA key";
            // 
            // submitButton1
            // 
            this.submitButton1.BaseColor = System.Drawing.Color.Transparent;
            this.submitButton1.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.submitButton1.Location = new System.Drawing.Point(123, 101);
            this.submitButton1.Name = "submitButton1";
            this.submitButton1.Size = new System.Drawing.Size(72, 22);
            this.submitButton1.TabIndex = 36;
            this.submitButton1.Text = "确定";
            this.submitButton1.UseVisualStyleBackColor = true;
            this.submitButton1.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnImportFile
            // 
            this.btnImportFile.BaseColor = System.Drawing.Color.Transparent;
            this.btnImportFile.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.btnImportFile.Location = new System.Drawing.Point(239, 101);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new System.Drawing.Size(74, 23);
            this.btnImportFile.TabIndex = 37;
            this.btnImportFile.Text = "取消";
            this.btnImportFile.UseVisualStyleBackColor = true;
            this.btnImportFile.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPassWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 159);
            this.Controls.Add(this.btnImportFile);
            this.Controls.Add(this.submitButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPsw);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPassWord";
            this.Text = "文件加密";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPassWord_FormClosing);
            this.Controls.SetChildIndex(this.txtPsw, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.submitButton1, 0);
            this.Controls.SetChildIndex(this.btnImportFile, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
