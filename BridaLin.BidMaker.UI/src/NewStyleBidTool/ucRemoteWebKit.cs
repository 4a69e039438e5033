using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.Common.Utility.Signalr;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 远程开标大厅的聊天室：浏览器打开聊天室页面（地址和入参取自系统配置），同时连接消息集线器，
    /// 收到代理机构发来的消息时记为 GlobalVariableEx.ReceiveModel（签到、解密结果回复给它）
    /// </summary>
    public class ucRemoteWebKit : UserControl
    {
        /// <summary>
        /// 页面加载完成（sender 为浏览器）
        /// </summary>
        public delegate void FrameLoadEndHandler(object sender);

        /// <summary>
        /// 页面加载完成
        /// </summary>
        public event FrameLoadEndHandler FrameLoadEnd;

        private WebKit.WebKitBrowser browser;

        public ucRemoteWebKit()
        {
            this.browser = new WebKit.WebKitBrowser();
            this.SuspendLayout();
            this.browser.Dock = DockStyle.Fill;
            this.browser.Name = "browser";
            this.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
            this.Controls.Add(this.browser);
            this.Name = "ucRemoteWebKit";
            this.Size = new System.Drawing.Size(350, 410);
            this.Load += new EventHandler(this.ucRemoteWebKit_Load);
            this.ResumeLayout(false);
        }

        private void ucRemoteWebKit_Load(object sender, EventArgs e)
        {
            string api = string.Empty;
            string salt = string.Empty;
            try
            {
                api = CommonHelperEx.GetChatRoomApi();
                salt = CommonHelperEx.GetChatRoomSalt();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            if (string.IsNullOrEmpty(api))
            {
                // 没有配置聊天室：按未加载到页面处理
                OnFrameLoadEnd();
                return;
            }
            string url = api + (api.Contains("?") ? "&" : "?") + (string.IsNullOrEmpty(salt) ? "" : salt + "&")
                + "bidSectionId=" + Uri.EscapeDataString(GlobalVariableEx.CurrentBidsection == null ? "" : GlobalVariableEx.CurrentBidsection.bidSectionID ?? "")
                + "&userId=" + Uri.EscapeDataString(GlobalVariableEx.CurrentUser == null ? "" : GlobalVariableEx.CurrentUser.Companyid ?? "")
                + "&userName=" + Uri.EscapeDataString(GlobalVariableEx.CurrentUser == null ? "" : GlobalVariableEx.CurrentUser.UserCompany ?? "");
            browser.Navigate(url);
            Task.Factory.StartNew(() => ConnectHub(api));
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            OnFrameLoadEnd();
        }

        private void OnFrameLoadEnd()
        {
            if (FrameLoadEnd != null)
            {
                FrameLoadEnd(browser);
            }
        }

        /// <summary>
        /// 连接聊天室所在站点的消息集线器（已连接则不再连接）
        /// </summary>
        private static void ConnectHub(string api)
        {
            if (SignalRMan.hubProxy != null)
            {
                return;
            }
            try
            {
                Uri uri = new Uri(api);
                HubConnection connection = new HubConnection(uri.GetLeftPart(UriPartial.Authority));
                IHubProxy proxy = connection.CreateHubProxy("messageHub");
                proxy.On<string>("receive", json =>
                {
                    MessageNoticeModel message = JsonConvert.DeserializeObject<MessageNoticeModel>(json);
                    if (message != null && GlobalVariableEx.CurrentUser != null && message.Sender != GlobalVariableEx.CurrentUser.Companyid)
                    {
                        GlobalVariableEx.ReceiveModel = message;
                    }
                });
                connection.Start().Wait(10000);
                if (connection.State == ConnectionState.Connected)
                {
                    SignalRMan.hubProxy = proxy;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
    }
}
