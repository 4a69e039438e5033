/*
 * Collects the password for a CA hardware key, logs into the key through the CMSCOM ActiveX
 * control, reads a time value from its certificate and compares it with the server date. The
 * Confirm button and the Enter key both run Verify. Only when Verify returns true is DialogResult
 * set to OK, which closes a dialog shown with ShowDialog. The control is either passed in by the
 * caller or created hidden on first use. On success it is handed to subscribers of
 * axCMSCOMLoginSuccessEvt.
 */
using AxCMSCOMLib;
using CSharp.SkinControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.ReportPrint
{
    public partial class frmPassWord : frmOut
    {
        /// <summary>
        /// A caller-supplied control is added to Controls so that the search in Verify finds it and
        /// does not create a new one. With null, creation is left to Verify.
        /// </summary>
        public frmPassWord(AxCMSCOM axCMSCOM = null)
        {
            this.axCMSCOM1 = axCMSCOM;
            this.SetTitle("CA密码输入");
            if (this.axCMSCOM1 != null)
            {
                this.Controls.Add(this.axCMSCOM1);
            }
            InitializeComponent();
        }
        public delegate void axCMSCOMLoginSuccess(AxCMSCOM axCMSCOM1);

        public event axCMSCOMLoginSuccess axCMSCOMLoginSuccessEvt = null;


        /// <summary>
        /// Holds the result of the last SetPasswd call. It is reset to false when a later check
        /// fails, and Verify returns it on success.
        /// </summary>
        private bool IsLogin = false;
        private AxCMSCOM axCMSCOM1 = null;
        private bool axCMSCOMCreatedHere = false;


        private PublishBidder bidder = null;


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Verify shows its own message on failure, so returning here leaves the dialog open
            // for another try.
            if (!Verify())
                return;


            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// 输入密码
        /// </summary>
        public string PassWord
        {
            get
            {
                return this.txtPsw.Text;
            }
        }

        /// <summary>
        /// 校验
        /// </summary>
        /// <returns>true:校验通过，false：校验不通过</returns>
        private bool Verify()
        {
            try
            {
                if (String.IsNullOrEmpty(this.PassWord))
                {
                    MessageBoxWin.ShowTip("密码不能为空!", ConfirmButtonType.No, this);
                    this.txtPsw.Focus();
                    return false;
                }
                // Takes the first AxCMSCOM found in Controls, replacing whatever the field held.
                foreach (System.Windows.Forms.Control control in this.Controls)
                {
                    if (control is AxCMSCOM)
                    {
                        this.axCMSCOM1 = control as AxCMSCOM;
                        break;
                    }
                }

                if (this.axCMSCOM1 == null)
                {
                    // Built the way designer code would build it: hidden, with state loaded from
                    // the form's resources. BeginInit and EndInit bracket the property setup.
                    this.axCMSCOM1 = new AxCMSCOM();
                    this.axCMSCOMCreatedHere = true;
                    ((System.ComponentModel.ISupportInitialize)(this.axCMSCOM1)).BeginInit();
                    this.Controls.Add(this.axCMSCOM1);
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPassWord));
                    axCMSCOM1.Enabled = true;
                    axCMSCOM1.Location = new System.Drawing.Point(14, 443);
                    axCMSCOM1.Name = "axCMSCOM1";
                    axCMSCOM1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCMSCOM1.OcxState")));
                    axCMSCOM1.Size = new System.Drawing.Size(100, 50);
                    axCMSCOM1.Visible = false;
                    ((System.ComponentModel.ISupportInitialize)(axCMSCOM1)).EndInit();
                }
                this.axCMSCOM1.Invalidate();
                // Clears any password already set on the control before setting the new one. The
                // boolean result of SetPasswd decides whether the login passed.
                this.axCMSCOM1.ClearPasswd();
                IsLogin = this.axCMSCOM1.SetPasswd("P11", this.PassWord, 1);
                if (!IsLogin)
                {
                    //获取EDA最近一次的错误代码
                    string str = axCMSCOM1.GetLastErrorInfo(axCMSCOM1.ErrorCode);
                    MessageBoxWin.ShowTip(String.Format("{0}", str), ConfirmButtonType.No, this.FindForm());
                    return false;
                }
                // The certificate string from GetCertEx is queried for a time value. An empty
                // result counts as failure.
                string strCert = axCMSCOM1.GetCertEx(2);

                string time = axCMSCOM1.GetCertInfo(strCert, 3042, "3021");
                if (string.IsNullOrEmpty(time))
                {
                    MessageBoxWin.ShowTip("加密狗,未获取到时间！", ConfirmButtonType.No, this);
                    IsLogin = false;
                    return false;
                }
                // DateTime.Parse throws on text it cannot read, both here and for the server date.
                // The catch then logs the error and returns false without showing a message.
                DateTime expirydate = DateTime.Parse(time);
                ICommonBLL _client = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.API);
                DateTime serverTime = DateTime.Parse(_client.GetServerDate(null));
                // Counts as expired only when the server time is strictly later, so equal times
                // pass.
                if (serverTime > expirydate)
                {
                    MessageBoxWin.ShowTip("加密证书已过期,请续费CA证书！", ConfirmButtonType.No, this);
                    IsLogin = false;
                    return false;
                }
                // Listeners are notified only after the password, time and expiry checks have all
                // passed.
                if (axCMSCOMLoginSuccessEvt != null)
                {
                    axCMSCOMLoginSuccessEvt(axCMSCOM1);
                }
                else if (this.axCMSCOMCreatedHere)
                {
                    this.axCMSCOM1.Dispose();
                }
                return IsLogin;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed proxy call, becomes a silent false after
                // logging.
                LogHelper.WriteException(ex);
                return false;
            }
        }
        private void frmPassWord_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        private void frmPassWord_Load(object sender, EventArgs e)
        {

        }
        private void txtPsw_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the Confirm path. The handler ignores its sender and args, so passing
            // null is fine.
            if (e.KeyCode == Keys.Enter)
            {
                btnConfirm_Click(null, null);
            }
        }
    }
}
