/*
 * Signs a member account in through a remote login service and, on success, publishes the
 * signed-in user to the session globals. A button click or the Enter key checks the inputs, then
 * PrepareLogin starts Login on a background thread through CompleteDelegate.BeginInvoke. When
 * Login finishes, Complete runs on that same background thread, so every UI change it makes goes
 * through SafeInvoke. Complete reads the result with EndInvoke, sorts it into a failure message or
 * a success, and on success closes the dialog with OK. On load, the form pre-fills the account and
 * decrypted password from Login.xml next to the executable.
 */
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model.Synchronous;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using BridaLin.Word.Utility;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Util = BridaLin.Common.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 用户登录操作
    /// </summary>
    public partial class frmUserLogin : BridaLin.Base.Utility.frmOut
    {
        private bool IsLogin = false;
        private string loginError = null;
        /// <summary>
        /// 往上级传递登录成功事件
        /// </summary>
        public Action LoginEvt = null;

        public frmUserLogin()
        {
            InitializeComponent();
            base.SetTitle("用户登录");
        }
        /// <summary>
        /// 登录准备操作
        /// </summary>
        private void PrepareLogin()
        {
            // The button is disabled before the call starts, so a second click or Enter press
            // can't start a parallel login; Complete and Login's catch re-enable it.
            this.btnLogin.Enabled = false;
            this.marqueeProgressBarControl1.Visible = true;
            loginError = null;
            // BeginInvoke passes the delegate itself as the async state, which is how Complete
            // gets the delegate back to call EndInvoke.
            CompleteDelegate complete = new CompleteDelegate(Login);
            complete.BeginInvoke(new AsyncCallback(Complete), complete);
        }
        /// <summary>
        /// 登录操作
        /// </summary>
        /// <returns></returns>
        private UnifiedUserDTO Login()
        {
            UnifiedUserDTO userInfo = new UnifiedUserDTO();
            try
            {
                // Both fields are trimmed and passed through ToDBC before being sent, so stray
                // spaces typed around the account or password never reach the service.
                userInfo.Account = this.txtUserCode.Text.Trim().ToDBC();
                userInfo.Password = this.txtpwd.Text.Trim().ToDBC();
                ILoginExBLL DB_UI = Proxy.Utility.ContractMrg.CreateProxy<ILoginExBLL>();
                UserManageDto userM_DTO = new UserManageDto();
                userM_DTO.url = GlobalInI.LoginURL;
                userM_DTO.unifiedUserDTO = userInfo;
                // The service result replaces the locally built DTO, so Complete only sees what
                // the service returned.
                userInfo = DB_UI.GetUserByDTO(userM_DTO);
                return userInfo;
            }
            catch (Exception ex)
            {
                // On an exception the controls are restored here and null is returned, which
                // Complete reports with the recorded error text.
                this.marqueeProgressBarControl1.SafeInvoke(() =>
                {
                    this.marqueeProgressBarControl1.Visible = false;
                });
                this.SafeInvoke(() =>
                {
                    this.btnLogin.Enabled = true;
                });
                LogHelper.WriteException(ex);
                userInfo.LoginState_CA = "登录异常，请联系示例科技客服人员！";
                loginError = userInfo.LoginState_CA + Environment.NewLine + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 登录成功后的操作
        /// </summary>
        /// <param name="res"></param>
        private void Complete(IAsyncResult res)
        {
            // The progress bar and button are restored before the result is inspected, so every
            // outcome below leaves the form usable again.
            this.marqueeProgressBarControl1.SafeInvoke(() =>  {  this.marqueeProgressBarControl1.Visible = false; });
            this.SafeInvoke(() => { this.btnLogin.Enabled = true; });
            // EndInvoke returns Login's value; it is null only when Login caught an exception.
            UnifiedUserDTO userInfo = (res.AsyncState as CompleteDelegate).EndInvoke(res);
            if (userInfo == null)
            {
                this.SafeInvoke(() =>
                {
                    MessageBoxWin.ShowTip(loginError ?? "用户名或密码有误!", ConfirmButtonType.Single, this, "");
                });
            }
            else if (!userInfo.ErrorMsg.IsNullOrEmpty())
            {
                this.SafeInvoke(() =>
                {
                    MessageBoxWin.ShowTip("用户名或密码有误!", ConfirmButtonType.Single, this, "");
                });
            }
            else
            {
                // A result with no error message can still be rejected here if its ID is
                // Guid.Empty.
                if (!(userInfo != null && userInfo.ErrorMsg.IsNullOrEmpty()) || userInfo.ID == Guid.Empty)
                {
                    //userInfo为空表示登录失败,ErrMsg !=""登录失败信息提示（防止登录方法体内有错误信息返回）
                    this.marqueeProgressBarControl1.SafeInvoke(() =>
                    {
                        this.marqueeProgressBarControl1.Visible = false;
                    });
                    this.SafeInvoke(() =>
                    {
                        this.btnLogin.Enabled = true;
                    });
                    this.SafeInvoke(() =>
                    {
                        MessageBoxWin.ShowTip("用户名或密码有误!", ConfirmButtonType.Single, this, "");
                    });
                }
                else if (!userInfo.SubjectType.Contains("1"))
                {
                    this.marqueeProgressBarControl1.SafeInvoke(() =>
                    {
                        this.marqueeProgressBarControl1.Visible = false;
                    });
                    //判断为投标企业用户
                    this.SafeInvoke(() =>
                    {
                        this.btnLogin.Enabled = true;
                        MessageBoxWin.ShowTip("请输入正确的用户类型!", ConfirmButtonType.Single, this, "");
                    });
                }
                else
                {
                    //登入成功
                    UserInfoModel model = new UserInfoModel();
                    model.UserCode = userInfo.Account;
                    model.UserPwd = userInfo.Password;
                    model.LoginType = 0;
                    // EnterpriseID comes from configuration; btnLogin_Click refuses to start a
                    // login when it is blank, so it is always set here.
                    model.EnterpriseID = GlobalXml.EnterpriseID;
                    model.UserId = userInfo.CompanyId.ToString();
                    model.LoginId = userInfo.ID.ToString();
                    model.UserCompany = userInfo.SubName;
                    model.UserName = userInfo.Name;
                    // Plain string concatenation, so no separator is added between the configured
                    // base URL and the "getbidfortools/" segment.
                    model.SceneURL = GlobalInI.SceneURL + "getbidfortools" + "/";
                    model.UserCode = userInfo.Account;
                    model.Companyid = userInfo.CompanyId.ToString();
                    // UserGroup is set only when UserType contains "1"; otherwise it keeps the
                    // model's default.
                    if (userInfo.UserType.Contains("1"))
                    {
                        model.UserGroup = 5;
                    }
                    //清除历史登录信息
                    GlobalVariable.User = null;
                    GlobalVariableEx.CurrentUser = null;
                    // Both globals receive the same model instance, so later changes through
                    // either one are visible through the other.
                    GlobalVariable.User = model;
                    GlobalVariableEx.CurrentUser = model;
                    // Setting DialogResult closes the modal form and returns OK to whoever opened
                    // it.
                    this.SafeInvoke(() =>
                    {
                        this.DialogResult = DialogResult.OK;
                    });
                }
            }
        }
        /// <summary>
        /// 回车键直接登录功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtpwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && this.btnLogin.Enabled)
            {
                // Enter in the password box goes through the same checks as the button, including
                // the blank-field and EnterpriseID checks.
                btnLogin_Click(null, null);
            }
        }
        // 加载窗体,同时显示XML文件中记住的用户名和密码
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUserLogin_Load(object sender, EventArgs e)
        {
            // Only the first row of the saved table is used; with no file or no rows the fields
            // stay empty.
            DataTable dt = ReadLoginInfo();
            if (dt != null && dt.Rows.Count > 0)
            {
                this.txtUserCode.Text = dt.Rows[0]["UserName"].ToString();
                // The stored password is decrypted with FileHelp.Decrypt before it is shown in the
                // masked box.
                this.txtpwd.Text = FileHelp.Decrypt(dt.Rows[0]["PassWord"].ToString());
            }
        }
        /// <summary>
        /// 读取密码的xml
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable ReadLoginInfo()
        {
            System.Data.DataSet dsLogin = new System.Data.DataSet();
            // A missing file leaves the DataSet empty, and a read error is only logged; both cases
            // return null below.
            if (System.IO.File.Exists(XmlPath))
            {
                try
                {
                    dsLogin.ReadXml(XmlPath);
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
            if (dsLogin.Tables.Count > 0)
            {
                System.Data.DataTable dt = dsLogin.Tables[0];
                return dsLogin.Tables[0];
            }

            return null;
        }

        private string XmlPath
        {
            // Login.xml is resolved against the application base directory, not the current
            // working directory.
            get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Login.xml"); }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The account check is skipped when the account box is disabled; the password must
            // always be non-blank after trimming.
            if (string.IsNullOrEmpty(this.txtUserCode.Text.Trim()) && this.txtUserCode.Enabled)
            {
                MessageBoxWin.ShowTip("请输入会员账号！", ConfirmButtonType.Single, this, "");
                return;
            }
            if (string.IsNullOrEmpty(this.txtpwd.Text.Trim()))
            {
                MessageBoxWin.ShowTip("请输入密码!", ConfirmButtonType.Single, this, "");
                return;
            }
            if (BridaLin.Common.Utility.GlobalXml.EnterpriseID.IsNullOrWhiteSpace())
            {
                MessageBoxWin.ShowTip("系统未配置企业ID,请联系管理员！", ConfirmButtonType.Single, this, "");
                return;
            }
            PrepareLogin();
        }
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This signature matches Login, so Login can run asynchronously through BeginInvoke and
        /// EndInvoke.
        /// </summary>
        public delegate UnifiedUserDTO CompleteDelegate();
    }
}
