// 替身（stand-in）：代替 WebKit.NET 的 WebKit.WebKitBrowser（NuGet 未提供）。
// 没有网页渲染引擎：Navigate 在后台用 WebClient 取回页面，保存 DocumentText、从 <title> 取 DocumentTitle，
// 以只读文本框显示去掉标签后的正文，完成后在界面线程上触发 DocumentCompleted。
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WebKit
{
    /// <summary>
    /// 浏览器控件
    /// </summary>
    public class WebKitBrowser : UserControl
    {
        private readonly TextBox view = new TextBox();
        private string documentText = string.Empty;

        public WebKitBrowser()
        {
            view.Multiline = true;
            view.ReadOnly = true;
            view.ScrollBars = ScrollBars.Vertical;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        /// <summary>
        /// 页面加载完成
        /// </summary>
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        /// <summary>
        /// 当前地址
        /// </summary>
        [Browsable(false)]
        public Uri Url { get; private set; }

        /// <summary>
        /// 页面标题（页面 &lt;title&gt; 的内容，没有时为空串）
        /// </summary>
        [Browsable(false)]
        public string DocumentTitle { get; private set; } = string.Empty;

        /// <summary>
        /// 页面 HTML
        /// </summary>
        [Browsable(false)]
        public string DocumentText
        {
            get { return documentText; }
            set
            {
                documentText = value ?? string.Empty;
                Match m = Regex.Match(documentText, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                DocumentTitle = m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value).Trim() : string.Empty;
                string body = Regex.Replace(documentText, @"<(script|style|title)[^>]*>.*?</\1>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                body = Regex.Replace(body, @"<[^>]+>", " ");
                view.Text = WebUtility.HtmlDecode(Regex.Replace(body, @"[ \t]+", " ")).Trim();
                DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(Url));
            }
        }

        /// <summary>
        /// 打开地址
        /// </summary>
        public void Navigate(string url)
        {
            Url = new Uri(url);
            WebClient client = new WebClient();
            client.Encoding = Encoding.UTF8;
            client.DownloadStringCompleted += (s, e) =>
            {
                client.Dispose();
                if (IsDisposed)
                {
                    return;
                }
                DocumentText = e.Error == null ? e.Result : string.Empty;
            };
            client.DownloadStringAsync(Url);
        }
    }
}
