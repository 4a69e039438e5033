/*
 * Runs a sign-in window that accepts either a hardware key or an account and password. For the
 * key, it reads the key's serial number, loads its certificate, verifies the PIN and compares the
 * certificate's expiry with server time. btnLogin_Click checks the inputs and hands over to
 * PrepareLogin, which runs the key checks on the UI thread and then starts Login on a thread-pool
 * thread through a delegate's BeginInvoke. Complete receives the result, validates it, publishes
 * the user to the global user holders, saves remembered credentials, queues an audit entry and
 * sets DialogResult to OK. IsUseCA selects the mode and is read by nearly every step, while
 * KeySerialNumber, TimeStart and TimeEnd carry key data from PrepareLogin into Login. Remembered
 * credentials live in Login.xml beside the executable, newest row first.
 */
using CertificateLib;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BridaLin.BidMaker.UI.Properties;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;
using BridaLin.Base.Utility;
using System.Xml;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// Borderless form whose controls are built in InitializeComponent at the end of the class; the
    /// key-reading ActiveX control is created lazily by GetCANum instead.
    /// </summary>
    public class frmLoginEx : Form
    {
        /// <summary>
        /// Negated cursor position captured on left mouse down, used by the drag handlers to keep
        /// the grab point under the cursor.
        /// </summary>
        private Point mouseOff;
        /// <summary>
        /// True for hardware-key sign-in, false for account and password; ChangeBtnColor must run
        /// after every change so the visible fields match.
        /// </summary>
        private bool IsUseCA = false;
        /// <summary>
        /// Set while the left button is held on the form, so mouse moves drag the window only
        /// during a press.
        /// </summary>
        private bool leftFlag;
        /// <summary>
        /// Created on first use in GetCANum and kept for later attempts, so the control is added to
        /// Controls only once.
        /// </summary>
        private AxOCXTOCHENLib.AxOcxToFennerel  axOcxToFennerel1;
        /// <summary>
        /// Collection loaded by GetCertificateX; PrepareLogin later calls VerifyUserPin on it, so
        /// it must be assigned before the PIN check.
        /// </summary>
        private CertificateCollectionX certificate;
        private CertificateX certificateX = null;
        /// <summary>
        /// Cache of the remembered-login table; ReadLoginInfo reassigns it on every successful
        /// read.
        /// </summary>
        private DataTable dtUser = new DataTable();
        /// <summary>
        /// Signature of Login, so it can be started asynchronously with BeginInvoke and finished in
        /// Complete with EndInvoke.
        /// </summary>
        public delegate UnifiedUserDTO CompleteDelegate();
        /// <summary>
        /// Raised by pbxClose_Click only when no user has signed in yet.
        /// </summary>
        public event Action QuitEvent; //退出事件

        /// <summary>
        /// Serial read from the key by PrepareLogin, possibly prefixed after the issuer check, then
        /// sent by Login to the server.
        /// </summary>
        private string KeySerialNumber = string.Empty;
        /// <summary>
        /// Certificate validity bounds as text, captured by GetCertificateX and parsed by Login
        /// into the server request; left unchanged when the certificate checks fail.
        /// </summary>
        private string TimeStart = string.Empty;
        private string TimeEnd = string.Empty;
        private string OverDays = string.Empty;


        /// <summary>
        /// Shows the version from the running assembly, then replaces it with the version in
        /// UpdateList.xml when that file exists.
        /// </summary>
        public frmLoginEx()
        {
            InitializeComponent();
            this.Icon = BridaLin.BidMaker.UI.Properties.Resources.BidToollogo;
            lb_version.Text = "版本号 V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Starts in hardware-key mode; ChangeBtnColor hides the account box and clears both
            // text boxes to match.
            IsUseCA = true;
            ChangeBtnColor();

            //更新版本
            string destFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateList.xml");
            XmlDocument doc = new XmlDocument();
            // When the file exists, the node AutoUpdater/Application/Version must exist too:
            // SelectSingleNode yields null otherwise, and reading InnerText throws out of the
            // constructor.
            if (File.Exists(destFile))
            {
                doc.Load(destFile);
                string VERSION = doc.SelectSingleNode("AutoUpdater/Application/Version").InnerText;

                lb_version.Text = "版本号 V" + VERSION;
            }
        }


        /// <summary>
        /// Returns the key serial, or a user-facing message when msg is non-zero: 0 means a serial
        /// was read, 1 means the read returned empty and 2 means creating or calling the control
        /// threw. PrepareLogin shows the returned string directly whenever msg is not 0.
        /// </summary>
        private string GetCANum(out int msg)
        {
            msg = 0;

            string CaKey = string.Empty;
            try
            {                
                // The control is built by hand with its saved OcxState from the form resources,
                // kept invisible, and added to Controls so it is hosted before ReadSerial is
                // called.
                if (axOcxToFennerel1 == null)
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoginEx));
                    axOcxToFennerel1 = new AxOCXTOCHENLib.AxOcxToFennerel();
                    ((System.ComponentModel.ISupportInitialize)(this.axOcxToFennerel1)).BeginInit();
                    this.axOcxToFennerel1.Enabled = true;
                    this.axOcxToFennerel1.Location = new System.Drawing.Point(220, 165);
                    this.axOcxToFennerel1.Name = "axOcxToFennerel1";
                    this.axOcxToFennerel1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axOcxToFennerel1.OcxState")));
                    this.axOcxToFennerel1.Size = new System.Drawing.Size(100, 50);
                    this.axOcxToFennerel1.TabIndex = 0;
                    this.axOcxToFennerel1.Visible = false;
                    this.Controls.Add(axOcxToFennerel1);
                    ((System.ComponentModel.ISupportInitialize)(this.axOcxToFennerel1)).EndInit();
                }
                // Reads with argument 0; an empty or null result is treated as no key present.
                CaKey = axOcxToFennerel1.ReadSerial(0);

                if (string.IsNullOrEmpty(CaKey))
                {
                    msg = 1;
                    CaKey = "请插入CA锁！";
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing registration of the control, collapses to code
                // 2 with an installation hint.
                msg = 2;
                CaKey = "请检测是否正确安装示例平台数字证书助手！";
            }
            return CaKey;
        }

        /// <summary>
        ///  取得证书信息
        /// </summary>
        /// <returns></returns>
        private CertificateX GetCertificateX(out int msg, int KeyUsage = 0)
        {
            // Result codes: 0 valid certificate, 1 the load found none, 2 none chosen, 3 an
            // exception, 4 server time unavailable and 5 expired. Codes 4 and 5 also show a tip
            // here before returning.
            msg = 0;
            try
            {
                // A new collection replaces the field on every call, so a retry never reuses an
                // earlier load.
                certificate = new CertificateCollectionX();
                certificate.CryptoInterface = 3;
                // Zero leaves the collection's default key-usage filter; PrepareLogin passes 16.
                if (KeyUsage != 0)
                {
                    certificate.CF_KeyUsage = KeyUsage;
                }
                certificate.ProviderModuleName = "SKF_USBKey_XS.dll";
                // The load count selects the path: 0 found nothing, 1 takes the single
                // certificate, and any higher count asks the user to choose in a dialog.
                int certResult = certificate.Load();

                if (certResult == 0)
                {
                    msg = 1;
                    return null;
                }
                else if (certResult == 1)
                {
                    certificateX = certificate.GetAt(0);
                }
                else
                {
                    //弹出证书选择框
                    certificateX = certificate.SelectCertificateDialog(); ;
                }

                //2、判断是否存在证书
                if (certificateX == null)
                {
                    msg = 2;
                    return null;
                }

                //3、判断证书是否过期
                string sysNotAfterTime = certificateX.NotAfterSystemTime;
                // DateTime.Parse throws on text it cannot read, which lands in the catch as code
                // 3.
                DateTime notAfter = DateTime.Parse(sysNotAfterTime);
                // Expiry is judged against the server's clock from this tuple (Item1 success,
                // Item2 time) rather than the local clock.
                var dtNow = CommonHelperEx.getServerTime();
                if (!dtNow.Item1) {
                    msg = 4;
                    MessageBoxWin.ShowTip("获取服务器时间失败!", ConfirmButtonType.OK, this.FindForm());
                    return null;
                }
                DateTime dateTimeSys = dtNow.Item2;

                // Strictly later than the end date counts as expired; a server time equal to the
                // end date still passes.
                if (dateTimeSys > notAfter)
                {
                    msg = 5;
                    MessageBoxWin.ShowTip("加密证书已过期,请续费CA证书！", ConfirmButtonType.OK, this.FindForm());
                    return null;
                }

                // Stored only on success, so Login sends validity dates that came from a checked
                // certificate.
                TimeStart = certificateX.NotBeforeSystemTime;
                TimeEnd = certificateX.NotAfterSystemTime;
                return certificateX;
            }
            catch (Exception ex)
            {
                msg = 3;
                return null;
            }
        }
        /// <summary>
        /// Asks for confirmation, then closes; QuitEvent fires only while no user is set, so
        /// closing after a successful sign-in does not signal a quit.
        /// </summary>
        private void pbxClose_Click(object sender, EventArgs e)
        {
            if (!MessageBoxWin.ShowQuestion("请确定是否退出？", ConfirmButtonType.YesNo, false, this.FindForm()))
            {
                return;
            }

            if (QuitEvent != null && GlobalVariableEx.CurrentUser == null)
            {
                QuitEvent();
            }
            this.Close();
        }
        /// <summary>
        /// Toggles between maximized and a centred normal window; the maximized size is capped at
        /// the primary screen's working area so the taskbar stays visible.
        /// </summary>
        private void pbxMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
                this.WindowState = FormWindowState.Normal;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
  
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
             
        
                               
              

                this.WindowState = FormWindowState.Maximized;
        
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }
        private void pbxMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Opens maximized in key mode; the most recently saved row, which SaveLoginInfo always
        /// inserts at index 0, is read and the fields are then reset for key mode.
        /// </summary>
        private void frmLoginEx_Load(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Maximized;
                IsUseCA = true;
                dtUser = ReadLoginInfo();
                if (dtUser != null && dtUser.Rows.Count > 0)
                {
                    this.txtUserCode.Text = dtUser.Rows[0]["UserName"].ToString();
                    // Setting txtUserCode.Text already fires txtUserCode_TextChanged, which fills
                    // the password; this line sets it again from row 0.
                    this.txtpwd.Text = FileHelp.Decrypt(dtUser.Rows[0]["PassWord"].ToString());
                    // ChkPassWord is stored as text, so the value is compared with "1".
                    this.chkPassword.Checked = dtUser.Rows[0]["ChkPassWord"].ToString() == 1.ToString();
                }
                ChangeBtnColor();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void lblCA_Click(object sender, EventArgs e)
        {
            IsUseCA = true;
            ChangeBtnColor();
        }

        /// <summary>
        /// Switches to account mode; ChangeBtnColor clears the password first, then the newest
        /// saved row refills the account, password and remember flag.
        /// </summary>
        private void lblUserPwd_Click(object sender, EventArgs e)
        {
            IsUseCA = false;
            ChangeBtnColor();
            dtUser = ReadLoginInfo();
            if (dtUser != null && dtUser.Rows.Count > 0)
            {
                this.txtUserCode.Text = dtUser.Rows[0]["UserName"].ToString();
                this.txtpwd.Text = FileHelp.Decrypt(dtUser.Rows[0]["PassWord"].ToString());
                this.chkPassword.Checked = dtUser.Rows[0]["ChkPassWord"].ToString() == 1.ToString();
            }
        }

        /// <summary>
        /// Runs the checks that need no server call before PrepareLogin; each failure shows a tip
        /// and leaves the button enabled.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            //控件验证
            if (!COMUtils.IsHaveCA("358327D8-B2C5-402F-B1F5-DD89FAA68E1B"))
            {
                if (!MessageBoxWin.ShowQuestion("需要点击下方CA驱动下载并重新安装，否则部分功能将无法使用，是否继续登录？", ConfirmButtonType.YesNo, false, this))
                    return;
            }
            // Account and password are required only in account mode; in key mode txtpwd holds the
            // key PIN, which PrepareLogin checks itself.
            if (string.IsNullOrEmpty(this.txtUserCode.Text.Trim()) && txtUserCode.Enabled && !IsUseCA)
            {
                MessageBoxWin.ShowTip("请输入会员账号！", ConfirmButtonType.OK, this, "");
                return;
            }
            if (string.IsNullOrEmpty(this.txtpwd.Text.Trim()) && !IsUseCA)
            {
                MessageBoxWin.ShowTip("请输入密码!", ConfirmButtonType.OK, this, "");
                return;
            }

            // An enterprise ID must be configured in every mode, because Complete copies it into
            // the signed-in user.
            if (GlobalXml.EnterpriseID.IsNullOrWhiteSpace())
            {
                MessageBoxWin.ShowTip("系统未配置企业ID,请联系管理员！", ConfirmButtonType.OK, this, "");
                return;
            }

            PrepareLogin();
        }

        /// <summary>
        /// 按钮颜色切换
        /// </summary>
        private void ChangeBtnColor()
        {
           
            // Key mode hides the account box and remember-password box and clears the account and
            // password. Account mode shows them and clears only the password, keeping any account
            // text.
            if (IsUseCA)
            {
                this.lblCA.ForeColor = Color.FromArgb(86,100,241);
                this.panel2.Visible = false;
                this.lblUserPwd.ForeColor = Color.Black;
                this.lblUserPwdlbl.Visible = false;
                txtUserCode.Visible = false;
                chkPassword.Visible = false;
                // Unchecking here means a key PIN is never saved as a remembered password.
                chkPassword.Checked = false;
                this.lblCAlbl.Visible = true;
                this.btnLogin.Text = "CA 登 录";
                this.txtpwd.Visible = true;
                this.txtpwd.Text = "";
                this.txtUserCode.Text = "";

               
            }
            else
            {
                this.panel2.Visible = true;
                this.lblUserPwd.ForeColor = Color.FromArgb(86, 100, 241);
                this.lblCA.ForeColor = Color.Black;
                this.lblUserPwdlbl.Visible = true;
                this.lblCAlbl.Visible = false;
                this.btnLogin.Text = "登    录";
                this.chkPassword.Visible = true;
                this.txtUserCode.Visible = true;
                this.txtpwd.Visible = true;
                this.txtpwd.Text = string.Empty;

              
            }
        }
        /// <summary>
        /// 登录准备
        /// </summary>
        private void PrepareLogin()
        {
            // The button stays disabled until a check fails, an exception occurs, or Complete
            // runs; every early return below re-enables it.
            this.btnLogin.Enabled = false;
            //验证ofg锁是否还存在
            if (IsUseCA)
            {                
                try
                {
                    //1.锁号
                    int result=0;
                    // Step 1: a non-zero result turns the returned text into the message shown, so
                    // no serial is stored.
                    string keySN = GetCANum(out result);
                    if (result==0)
                    {
                        KeySerialNumber = keySN;
                    } else {
                        MessageBoxWin.ShowTip(keySN, ConfirmButtonType.OK, this, "");
                        btnLogin.Enabled = true;
                        return;
                    }
                    //2.证书
                    certificateX = GetCertificateX(out result, 16);
                    //3.输入密码
                    if (result == 0 && string.IsNullOrEmpty(txtpwd.Text.Trim()))
                    {
                        MessageBoxWin.ShowTip("请输入CA密码!", ConfirmButtonType.OK, this, "");
                        btnLogin.Enabled = true;
                        return;
                    }

                    //4.验证
                    if (result == 0 && certificate.VerifyUserPin(txtpwd.Text.Trim()) != 0)
                    {
                        MessageBoxWin.ShowTip("CA密码不正确!", ConfirmButtonType.OK, this, "");
                        btnLogin.Enabled = true;
                        return;
                    }

                    //5.登录
                    if (result == 0)
                    {
                        // Reached when the certificate result is 0; an empty issuer is rejected
                        // before the prefix is chosen.
                        if (string.IsNullOrEmpty(certificateX.Issuer))
                        {
                            MessageBoxWin.ShowTip("未获取到有效的证书!", ConfirmButtonType.OK, this, "");
                            btnLogin.Enabled = true;
                            return;
                        }
                        // The issuer picks a serial prefix: a serial of 12345 under an issuer
                        // containing OU=AHCA becomes AHCA-12345, one containing O=CFCA becomes
                        // CFCA-12345, and any other issuer leaves it unchanged.
                        if (certificateX.Issuer.ToUpper().Contains("OU=AHCA"))
                        {
                            KeySerialNumber = "AHCA-" + KeySerialNumber;
                        }
                        else if (certificateX.Issuer.ToUpper().Contains("O=CFCA"))
                        {
                            KeySerialNumber = "CFCA-" + KeySerialNumber;
                        }

                    }
                    else if (result == 1)
                    {
                        MessageBoxWin.ShowTip("未获取到证书信息!", ConfirmButtonType.OK, this, "");
                        btnLogin.Enabled = true;
                        return;
                    }
                    else if (result == 2)
                    {
                        MessageBoxWin.ShowTip("发现多个证书，请手动选择需要的证书!", ConfirmButtonType.OK, this, "");
                        btnLogin.Enabled = true;
                        return;
                    }
                    else if (result == 3)
                    {
                        MessageBoxWin.ShowTip("请检测是否正确安装示例平台数字证书助手!", ConfirmButtonType.OK, this, "");
                        btnLogin.Enabled = true;
                        return;
                    }
                    else if (result == 4)
                    {
                        MessageBoxWin.ShowTip("未获取到服务器当前时间!", ConfirmButtonType.OK, this, "");
                        btnLogin.Enabled = true;
                        return;
                    }
                    else if (result == 5)
                    {
                        MessageBoxWin.ShowTip("加密证书已到期，请联系CA机构进行续费!", ConfirmButtonType.OK, this, "");
                        btnLogin.Enabled = true;
                        return;
                    }
                    else
                    {
                        MessageBoxWin.ShowTip("未知错误,请联系客服人员！", ConfirmButtonType.OK, this, "");
                        btnLogin.Enabled = true;
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the key steps clears the serial, so a later attempt cannot
                    // send a stale one.
                    this.SafeInvoke(() =>
                    {
                        this.btnLogin.Enabled = true;
                    });
                    KeySerialNumber = string.Empty;
                    MessageBoxWin.ShowTip("请插入CA锁并到登录页面下载安装最新CA驱动！", ConfirmButtonType.OK, this, "");
                    return;
                }
            }

            // Login runs on a thread-pool thread; the delegate is passed as the async state so
            // Complete can call EndInvoke on it.
            CompleteDelegate dele = new CompleteDelegate(Login);
            dele.BeginInvoke(Complete, dele);
        }
        /// <summary>
        /// 登录
        /// </summary>
        private UnifiedUserDTO Login()
        {
            // Returns the server's user object, or a DTO whose LoginState_CA holds a key-mode
            // message or, after an exception, the error text; Complete tells these cases apart.
            UnifiedUserDTO userDto = new UnifiedUserDTO();
            try
            {
                // Both values go through ToDBC before use; in key mode the account box was cleared
                // by ChangeBtnColor and the password box holds the PIN.
                userDto.Account = txtUserCode.Text.Trim().ToDBC();
                userDto.Password = txtpwd.Text.Trim().ToDBC();

                var ILoginBLL = ContractMrg.CreateProxy<ILoginExBLL>();
                // In account mode the server's result replaces the local DTO entirely, so its
                // fields decide success in Complete.
                if (!IsUseCA)
                {
                    //账号密码登录
                    userDto = ILoginBLL.GetUserByDTO(new UserManageDto()
                    {
                        url = GlobalInI.LoginURL,
                        unifiedUserDTO = userDto
                    });

                }
                else
                {
                    
                    LogHelper.WriteInfo("CA锁号：" + KeySerialNumber);
                    // The key must be bound on the server: no record gives an unbound message, and
                    // Status 0 gives an unbound-again message; both are reported through
                    // LoginState_CA instead of an exception.
                    var caDto = ILoginBLL.GetForCADto(KeySerialNumber);
                    if (caDto == null)
                    {
                        userDto.LoginState_CA = "CA锁未绑定，请联系示例平台客服人员！";
                    }
                    else
                    {
                        if (caDto.Status==0)
                        {
                            userDto.LoginState_CA = "CA锁已被解除绑定，请重新绑定！";
                        }
                        else
                        {

                            DateTime as_start;
                            // Validity dates from the certificate overwrite the server record's
                            // dates only when they parse; otherwise the record keeps its own
                            // values.
                            if (DateTime.TryParse(this.TimeStart, out as_start))
                            {
                                caDto.StartTime = as_start;
                            }
                            DateTime as_end;
                            if (DateTime.TryParse(this.TimeEnd, out as_end))
                            {
                                caDto.EndTime = as_end;
                            }
                            caDto.CaKey = KeySerialNumber;
                         userDto =   ILoginBLL.GetForCALogin(caDto);
                        }
                    }

                }

                return userDto;

            }
            catch (Exception ex)
            {
                // Exceptions are logged and returned in LoginState_CA with the error text, which
                // Complete shows.
                this.SafeInvoke(() =>
                {
                    this.btnLogin.Enabled = true;
                });
                LogHelper.WriteException(ex);
                userDto.LoginState_CA = "登录异常，请联系示例平台客服人员！" + Environment.NewLine + ex.Message;
                return userDto;
            }            
        }

        /// <summary>
        /// 登录结束事件
        /// </summary>
        /// <param name="res"></param>
        private void Complete(IAsyncResult res)
        {
            // Runs on the thread-pool thread that finished Login, so every UI change goes through
            // SafeInvoke.
            try
            {
                this.SafeInvoke(() =>
                {
                    this.btnLogin.Enabled = true;
                    
                });

                // EndInvoke on the delegate from the async state returns Login's result.
                var loginDto = (res.AsyncState as CompleteDelegate).EndInvoke(res);

                // The result is rejected in this order: null, a key-mode message, a server error
                // message, an empty ID, and a SubjectType without "1".
                if (loginDto == null)
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("用户名或密码有误!", ConfirmButtonType.OK, this, "");
                    
                    });
                    return;
                }

                if (!loginDto.LoginState_CA.IsNullOrEmpty())
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip(loginDto.LoginState_CA, ConfirmButtonType.OK, this, "");
                    });
                    return;
                }

                if (!loginDto.ErrorMsg.IsNullOrEmpty())
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("用户名或密码有误!", ConfirmButtonType.OK, this, "");
                    });
                    return;
                }

                if (!(loginDto != null && loginDto.ErrorMsg.IsNullOrEmpty()) || loginDto.ID == Guid.Empty)
                {
                    this.SafeInvoke(() =>
                    {
                        this.btnLogin.Enabled = true;
                    });
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("用户名或密码有误!", ConfirmButtonType.OK, this, "");
                    });
                    return;
                }

                if (!string.IsNullOrEmpty(loginDto.LoginState_CA))
                {
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip(loginDto.LoginState_CA, ConfirmButtonType.OK, this, "");
                    });
                    return;
                }

                //投标工具无法调取招采的接口，修改投标工具登录的用户类型
                if (!(loginDto.SubjectType.Contains("1")))
                {
                    // A SubjectType without the character "1" is refused here, before any global
                    // user is set.
                    this.SafeInvoke(() =>
                    {
                        this.btnLogin.Enabled = true;
                        MessageBoxWin.ShowTip("请输入正确的用户类型!", ConfirmButtonType.OK, this, "");
                    });

                    return;

                }

                // Builds the session user from the server result; UserId and Companyid both come
                // from CompanyId, and LoginId from the server ID.
                UserInfoModel userInfo = new UserInfoModel();
                userInfo.UserCode = loginDto.Account;
                userInfo.UserPwd = loginDto.Password;
                // LoginType is fixed at 0 for both key and account sign-in.
                userInfo.LoginType = 0;
                userInfo.EnterpriseID = GlobalXml.EnterpriseID;
                userInfo.UserId = loginDto.CompanyId.ToString();
                userInfo.LoginId = loginDto.ID.ToString();

                userInfo.UserCompany = loginDto.SubName;
                userInfo.UserName = loginDto.Name;

                // The scene address is GlobalInI.SceneURL with "getbidfortools/" appended.
                userInfo.SceneURL = GlobalInI.SceneURL + "getbidfortools" + "/";
                userInfo.UserCode = loginDto.Account;
                userInfo.Companyid = loginDto.CompanyId.ToString();

                // UserGroup is set to 5 only when UserType contains "1"; otherwise the model's
                // default stays.
                if (loginDto.UserType.Contains("1"))
                {
                    userInfo.UserGroup = 5;
                }
                // Both global holders are cleared and then set to the same object, so they never
                // point at different users.
                GlobalVariable.User = null;
                GlobalVariableEx.CurrentUser = null;
                var opUser = userInfo;
                //下载模板需要,写cookie
                GlobalVariable.User = opUser;
                // This must come before RecordUserLogin, whose background task reads CurrentUser
                // for the log entry.
                GlobalVariableEx.CurrentUser = opUser;

                //保存到XML文件
                SaveLoginInfo(userInfo.UserCode, this.chkPassword.Checked ? txtpwd.Text.ToDBC() : "", this.chkPassword.Checked ? 1 : 0);

                //投标工具保存用户登录操作日志
                RecordUserLogin();

                //登录成功后获取ftp账号和密码
                CommonHelperEx.GetFtpAccInfo();

                // Reached only after every check above passed and the user was stored; this is the
                // success signal to whoever shows the form.
                this.SafeInvoke(() =>
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 投标工具保存用户登录操作日志
        /// </summary>
        private void RecordUserLogin()
        {
            // Queues a log entry on a background task and returns without waiting; failures inside
            // the task are swallowed, so sign-in never depends on the log.
            ICommonBLL commonBLL = ContractMrg.CreateProxy<ICommonBLL>(EnumConnectMode.Http);
            TaskFactory factory = new TaskFactory();
            SystemLogDTO systemLog = new SystemLogDTO();
            string strOperContent = "用户：{0}（{1}）于{2}从投标工具登录成功，登录IP为{3}，MAC地址为{4}，硬件号为{5}。";
            // Placeholders {0} to {5} receive the user name, company, operation time, IP address,
            // MAC address and hard-disk ID, in that order.
            Task task = factory.StartNew(() =>
            {
                try
                {
                    systemLog.actionId = Guid.NewGuid().ToString();
                    systemLog.ModuleName = "SSOLogin";
                    systemLog.OperType = 1;
                    // The time comes from CommonHelperEx.GetCurrentTime and the IP address from
                    // the server proxy, so both are fetched inside the task.
                    systemLog.OperTime = CommonHelperEx.GetCurrentTime();
                    systemLog.IPAddress = commonBLL.GetIpAddr();
                    systemLog.CompanyName = GlobalVariableEx.CurrentUser.UserCompany;
                    systemLog.MACAddress = GetSystemInfo.GetNetCardMAC();
                    systemLog.OperUserId = GlobalVariableEx.CurrentUser.LoginId;
                    systemLog.OperUserName = GlobalVariableEx.CurrentUser.UserName;
                    systemLog.CompanyId = GlobalVariableEx.CurrentUser.Companyid.ToGuid();
                    systemLog.OperContent = string.Format(strOperContent, GlobalVariableEx.CurrentUser.UserName,
                         systemLog.CompanyName, systemLog.OperTime, systemLog.IPAddress, systemLog.MACAddress, GetSystemInfo.GetHardDiskID());

                    bool result = ContractMrg.CreateProxy<ILoginExBLL>(EnumConnectMode.Http).RecordUserLoginLog(systemLog);

                }
                catch (Exception ex)
                {

                }
            });
           
        }

        /// <summary>
        /// Opens the driver download address with the shell's default handler for the link.
        /// </summary>
        private void lblDrive_Click(object sender, EventArgs e)
        {
            string url = string.Empty;

            url = "https://download.example/cdn/tools/ca.zip";

            System.Diagnostics.Process.Start(url);//打开浏览器并访问新页面
        }

        /// <summary>
        /// Shared by lblCANews, which is hidden, and label3, which is visible, so clicking the red
        /// notice opens this page.
        /// </summary>
        private void lblCANews_Click(object sender, EventArgs e)
        {
            string url = string.Empty;

            url = "https://portal.example/ActivityTopic/AdviceDetail/8f80a7ec-911f-4c4d-a123-f8849880f045";

            System.Diagnostics.Process.Start(url);//打开浏览器并访问新页面
        }

        #region 私有函数
        /// <summary>
        /// 用户文档路径
        /// </summary>
        private string XmlPath
        {
            // Login.xml next to the executable; both reading and saving use this path.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Login.xml"); }
        }

        /// <summary>
        /// 读取文件数据
        /// </summary>
        /// <returns></returns>
        public DataTable ReadLoginInfo()
        {
            // Returns the first table of Login.xml, or null when the file is missing, unreadable
            // or has no table; a read error is logged rather than thrown.
            var ds = new DataSet();
            if (File.Exists(XmlPath))
            {
                try
                {
                    ds.ReadXml(XmlPath);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }

            if (ds.Tables.Count > 0)
            {
                // A successful read also refreshes the dtUser field as a side effect.
                dtUser = ds.Tables[0];
                return ds.Tables[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 保存登录账号信息
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="PassWord"></param>
        /// <param name="ChkPassWord"></param>
        public void SaveLoginInfo(string UserName, string PassWord, int ChkPassWord)
        {
            // Keeps one row per user name, newest first: any existing row for the name is removed
            // and a new row is inserted at index 0.
            DataSet ds = new DataSet();
            try
            {
                //查找log.xml文件是否存在
                if (File.Exists(XmlPath))
                {
                    try
                    {
                        ds.ReadXml(XmlPath);
                        if (ds.Tables.Count > 0)
                        {
                            // Single quotes are doubled for the filter expression, so a name like
                            // O'Brien becomes UserName='O''Brien'; a null name matches an empty
                            // name.
                            DataRow[] drs = ds.Tables[0].Select("UserName='" + (UserName ?? string.Empty).Replace("'", "''") + "'");
                            if (drs.Length > 0)
                            {
                                ds.Tables[0].Rows.Remove(drs[0]);
                            }
                        }
                        else
                        {
                            ds = CreateDataSet();
                        }
                    }
                    catch
                    {
                        // After a read failure the file is removed and this save starts from
                        // CreateDataSet.
                        File.Delete(XmlPath);
                        ds = CreateDataSet();
                    }
                    
                }
                else
                {
                    ds = CreateDataSet();
                }

                //往表中添加数据
                DataRow newRow = ds.Tables[0].NewRow();
                newRow["UserName"] = UserName;
                // The password is stored encrypted, and Complete passes an empty string when
                // remember is unchecked, so no password is kept in that case.
                newRow["PassWord"] = FileHelp.Encrypt(PassWord);
                newRow["LastLoginTime"] = CommonHelperEx.GetCurrentTime().ToDbString();
                newRow["ChkPassWord"] = ChkPassWord;
                // Index 0 is the row the load and mode-switch handlers read, so the last user to
                // sign in is always the one preloaded.
                ds.Tables[0].Rows.InsertAt(newRow, 0);
                // The whole set is rewritten, so other users' rows are preserved in their existing
                // order.
                ds.WriteXml(XmlPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// 当登录账户文本框值变化时验证是否有保存(自动填充)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUserCode_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, including changes made by code, and rereads the file each
            // time; an exact name match fills the password and remember flag, and anything else
            // clears both.
            TextBox txt = sender as TextBox;
            DataTable dt = ReadLoginInfo();
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }

            var savedLogin = dt.Select("UserName='" + txt.Text.Replace("'", "''") + "'").FirstOrDefault();
            if (savedLogin != null)
            {
                txtpwd.Text = FileHelp.Decrypt(savedLogin["PassWord"].ToString());
                this.chkPassword.Checked = savedLogin["ChkPassWord"].ToString() == 1.ToString();               
            }
            else
            {
                txtpwd.Text = string.Empty;
                this.chkPassword.Checked = false;
            }
        }

        /// <summary>
        /// 创建一个DataSet，表名为"Users"，表列名为"User"
        /// </summary>
        /// <returns></returns>
        private static DataSet CreateDataSet()
        {
            // The DataSet and table names become the root and row element names in the XML that
            // WriteXml writes.
            var ds = new DataSet("Users");
            var dt = new DataTable("User");
            dt.Columns.Add("UserName");
            dt.Columns.Add("PassWord");
            dt.Columns.Add("LastLoginTime");
            dt.Columns.Add("ChkPassWord");
            ds.Tables.Add(dt);
            return ds;
        }
        #endregion
        #region 移动窗体
        private void frmLoginEx_Paint(object sender, PaintEventArgs e)
        {
           
        }
        /// <summary>
        /// Negating the click point means that with the cursor at form point (10,20) and screen
        /// point (300,400), MouseMove places the form at (290,380).
        /// </summary>
        private void frmLoginEx_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mouseOff = new Point(-e.X, -e.Y);
                this.leftFlag = true;
            }
        }
        private void frmLoginEx_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                Point mouseSet = System.Windows.Forms.Control.MousePosition;
                // Applies the stored negative offset to the screen cursor position, so the window
                // follows the cursor without jumping.
                mouseSet.Offset(this.mouseOff.X, this.mouseOff.Y);
                this.Location = mouseSet;
            }
        }
        private void frmLoginEx_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                this.leftFlag = false;
            }
        }
        #endregion

        #region 窗体设计
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the form also disposes its child controls, including the ActiveX control added
        /// in GetCANum.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. Enter triggers btnLogin through AcceptButton, the maximize and
        /// minimize icons start hidden, label3 shares lblCANews_Click, and only txtUserCode has a
        /// TextChanged handler for auto-fill.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoginEx));
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDrive = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCANews = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtpwd = new ucWaterTextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtUserCode = new ucWaterTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.chkPassword = new DevExpress.XtraEditors.CheckEdit();
            this.lblUserPwdlbl = new System.Windows.Forms.Label();
            this.lblCAlbl = new System.Windows.Forms.Label();
            this.lblUserPwd = new System.Windows.Forms.Label();
            this.lblCA = new System.Windows.Forms.Label();
            this.pbxClose = new System.Windows.Forms.PictureBox();
            this.pbxMax = new System.Windows.Forms.PictureBox();
            this.pbxMin = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.lb_version = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMin)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(86, 100, 241);
            this.label1.Location = new System.Drawing.Point(652, 134);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "投标工具";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.BackgroundImage = BridaLin.BidMaker.UI.Properties.Resources.背景框;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblDrive);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblCANews);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.chkPassword);
            this.panel1.Controls.Add(this.lblUserPwdlbl);
            this.panel1.Controls.Add(this.lblCAlbl);
            this.panel1.Controls.Add(this.lblUserPwd);
            this.panel1.Controls.Add(this.lblCA);
            this.panel1.Location = new System.Drawing.Point(519, 170);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(362, 314);
            this.panel1.TabIndex = 0;
            // 
            // lblDrive
            // 
            this.lblDrive.AutoSize = true;
            this.lblDrive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDrive.ForeColor = System.Drawing.Color.Blue;
            this.lblDrive.Location = new System.Drawing.Point(211, 264);
            this.lblDrive.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDrive.Name = "lblDrive";
            this.lblDrive.Size = new System.Drawing.Size(65, 12);
            this.lblDrive.TabIndex = 7;
            this.lblDrive.Text = "CA驱动下载";
            this.lblDrive.Click += new System.EventHandler(this.lblDrive_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(88, 286);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(185, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "注意：登录异常时请下载最新驱动";
            this.label3.Click += new System.EventHandler(this.lblCANews_Click);
            // 
            // lblCANews
            // 
            this.lblCANews.AutoSize = true;
            this.lblCANews.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCANews.ForeColor = System.Drawing.Color.Blue;
            this.lblCANews.Location = new System.Drawing.Point(88, 264);
            this.lblCANews.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCANews.Name = "lblCANews";
            this.lblCANews.Size = new System.Drawing.Size(65, 12);
            this.lblCANews.TabIndex = 6;
            this.lblCANews.Text = "CA办理须知";
            this.lblCANews.Visible = false;
            this.lblCANews.Click += new System.EventHandler(this.lblCANews_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.txtpwd);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Location = new System.Drawing.Point(56, 122);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(246, 32);
            this.panel3.TabIndex = 3;
            // 
            // txtpwd
            // 
            this.txtpwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtpwd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtpwd.Location = new System.Drawing.Point(34, 9);
            this.txtpwd.Margin = new System.Windows.Forms.Padding(2);
            this.txtpwd.Name = "txtpwd";
            this.txtpwd.PasswordChar = '*';
            this.txtpwd.Size = new System.Drawing.Size(202, 14);
            this.txtpwd.TabIndex = 0;
            this.txtpwd.WaterText = "请输入密码";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = BridaLin.BidMaker.UI.Properties.Resources.密码;
            this.pictureBox2.Location = new System.Drawing.Point(2, 3);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtUserCode);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Location = new System.Drawing.Point(56, 70);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(246, 32);
            this.panel2.TabIndex = 2;
            // 
            // txtUserCode
            // 
            this.txtUserCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUserCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUserCode.Location = new System.Drawing.Point(34, 9);
            this.txtUserCode.Margin = new System.Windows.Forms.Padding(2);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(205, 14);
            this.txtUserCode.TabIndex = 0;
            this.txtUserCode.WaterText = "请输入账号";
            this.txtUserCode.TextChanged += new System.EventHandler(this.txtUserCode_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = BridaLin.BidMaker.UI.Properties.Resources.用户名;
            this.pictureBox1.Location = new System.Drawing.Point(2, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnLogin
            // 
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("宋体", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Image = BridaLin.BidMaker.UI.Properties.Resources.按钮;
            this.btnLogin.Location = new System.Drawing.Point(83, 207);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(2);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(200, 34);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "登 录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // chkPassword
            // 
            this.chkPassword.Location = new System.Drawing.Point(57, 170);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPassword.Properties.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.chkPassword.Properties.Appearance.Options.UseFont = true;
            this.chkPassword.Properties.Appearance.Options.UseForeColor = true;
            this.chkPassword.Properties.Caption = "记住密码";
            this.chkPassword.Size = new System.Drawing.Size(75, 21);
            this.chkPassword.TabIndex = 4;
            // 
            // lblUserPwdlbl
            // 
            this.lblUserPwdlbl.Image = BridaLin.BidMaker.UI.Properties.Resources.切换条;
            this.lblUserPwdlbl.Location = new System.Drawing.Point(222, 47);
            this.lblUserPwdlbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUserPwdlbl.Name = "lblUserPwdlbl";
            this.lblUserPwdlbl.Size = new System.Drawing.Size(61, 8);
            this.lblUserPwdlbl.TabIndex = 1;
            // 
            // lblCAlbl
            // 
            this.lblCAlbl.Image = BridaLin.BidMaker.UI.Properties.Resources.切换条;
            this.lblCAlbl.Location = new System.Drawing.Point(73, 47);
            this.lblCAlbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCAlbl.Name = "lblCAlbl";
            this.lblCAlbl.Size = new System.Drawing.Size(44, 8);
            this.lblCAlbl.TabIndex = 1;
            // 
            // lblUserPwd
            // 
            this.lblUserPwd.AutoSize = true;
            this.lblUserPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUserPwd.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUserPwd.Location = new System.Drawing.Point(210, 23);
            this.lblUserPwd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUserPwd.Name = "lblUserPwd";
            this.lblUserPwd.Size = new System.Drawing.Size(93, 20);
            this.lblUserPwd.TabIndex = 1;
            this.lblUserPwd.Text = "账号登录";
            this.lblUserPwd.Click += new System.EventHandler(this.lblUserPwd_Click);
            // 
            // lblCA
            // 
            this.lblCA.AutoSize = true;
            this.lblCA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCA.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCA.ForeColor = System.Drawing.Color.FromArgb(86, 100, 241);
            this.lblCA.Location = new System.Drawing.Point(60, 23);
            this.lblCA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCA.Name = "lblCA";
            this.lblCA.Size = new System.Drawing.Size(73, 20);
            this.lblCA.TabIndex = 0;
            this.lblCA.Text = "CA登录";
            this.lblCA.Click += new System.EventHandler(this.lblCA_Click);
            // 
            // pbxClose
            // 
            this.pbxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxClose.Image = BridaLin.BidMaker.UI.Properties.Resources.关闭;
            this.pbxClose.Location = new System.Drawing.Point(946, 7);
            this.pbxClose.Margin = new System.Windows.Forms.Padding(2);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new System.Drawing.Size(14, 14);
            this.pbxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxClose.TabIndex = 2;
            this.pbxClose.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxClose, "关闭");
            this.pbxClose.Click += new System.EventHandler(this.pbxClose_Click);
            // 
            // pbxMax
            // 
            this.pbxMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxMax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxMax.Image = BridaLin.BidMaker.UI.Properties.Resources.放大缩小;
            this.pbxMax.Location = new System.Drawing.Point(922, 6);
            this.pbxMax.Margin = new System.Windows.Forms.Padding(2);
            this.pbxMax.Name = "pbxMax";
            this.pbxMax.Size = new System.Drawing.Size(14, 15);
            this.pbxMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxMax.TabIndex = 2;
            this.pbxMax.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxMax, "最大化");
            this.pbxMax.Visible = false;
            this.pbxMax.Click += new System.EventHandler(this.pbxMax_Click);
            // 
            // pbxMin
            // 
            this.pbxMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxMin.Image = BridaLin.BidMaker.UI.Properties.Resources.最小化;
            this.pbxMin.Location = new System.Drawing.Point(896, 13);
            this.pbxMin.Margin = new System.Windows.Forms.Padding(2);
            this.pbxMin.Name = "pbxMin";
            this.pbxMin.Size = new System.Drawing.Size(14, 2);
            this.pbxMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxMin.TabIndex = 2;
            this.pbxMin.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxMin, "最小化");
            this.pbxMin.Visible = false;
            this.pbxMin.Click += new System.EventHandler(this.pbxMin_Click);
            // 
            // lb_version
            // 
            this.lb_version.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lb_version.AutoSize = true;
            this.lb_version.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_version.ForeColor = System.Drawing.Color.DimGray;
            this.lb_version.Location = new System.Drawing.Point(454, 542);
            this.lb_version.Name = "lb_version";
            this.lb_version.Size = new System.Drawing.Size(44, 17);
            this.lb_version.TabIndex = 1;
            this.lb_version.Text = "版本号";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(329, 570);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(289, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Copyright©2022示例公司 版权所有";
            // 
            // frmLoginEx
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(969, 589);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lb_version);
            this.Controls.Add(this.pbxMin);
            this.Controls.Add(this.pbxMax);
            this.Controls.Add(this.pbxClose);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoginEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmLoginEx";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmLoginEx_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblUserPwd;
        private System.Windows.Forms.Label lblCA;
        private System.Windows.Forms.Label lblCAlbl;
        private System.Windows.Forms.Label lblUserPwdlbl;
        private DevExpress.XtraEditors.CheckEdit chkPassword;
        private System.Windows.Forms.PictureBox pbxClose;
        private System.Windows.Forms.PictureBox pbxMax;
        private System.Windows.Forms.PictureBox pbxMin;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Account and password boxes are ucWaterTextBox controls whose WaterText is set in
        /// InitializeComponent.
        /// </summary>
        private ucWaterTextBox txtUserCode;
        private System.Windows.Forms.Panel panel3;
        private ucWaterTextBox txtpwd;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblDrive;
        private System.Windows.Forms.Label lblCANews;
        private System.Windows.Forms.Label lb_version;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        #endregion
    }
}
