// 代用品：AxXSPDFComSDKEpLib.AxActiveX（XSPDF 阅读/电子签章 ActiveX 的 AxHost 包装）。Mono 下 AxHost 建不了窗口，
// 故基于 UserControl：打开、保存给定的 PDF 文件，页数与签名数从文件读出（PdfPig），翻页、检索在文件上进行；
// OCX 工具栏只留“盖章”一个按钮（PdfSeal：输入证书锁 PIN 后给文件加数字签名、写回并重新打开）；
// 其余工具栏按钮、打印对话框属于 OCX 自身的界面与设备，这里不重建。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StandIn.PdfViewer;

namespace AxXSPDFComSDKEpLib
{
    /// <summary>
    /// PDF 阅读/签章控件
    /// </summary>
    public class AxActiveX : UserControl, ISupportInitialize
    {
        private readonly PdfFile file = new PdfFile();
        private readonly Label status = new Label();
        private readonly Panel toolBar = new Panel();
        private bool ready;

        public AxActiveX()
        {
            status.Dock = DockStyle.Fill;
            status.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(status);
            var seal = new Button { Text = "盖章", Dock = DockStyle.Left };
            seal.Click += (s, e) =>
            {
                PdfSeal.Seal(file, this);
                ShowStatus();
            };
            toolBar.Height = 28;
            toolBar.Dock = DockStyle.Top;
            toolBar.Controls.Add(seal);
            Controls.Add(toolBar);
        }

        /// <summary>
        /// 控件就绪（窗口建好后触发一次）
        /// </summary>
        public event EventHandler AfterControlReady;

        /// <summary>
        /// 设计器保存的 OCX 状态（不使用）
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!ready)
            {
                ready = true;
                AfterControlReady?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ShowStatus()
        {
            status.Text = file.Status;
        }

        /// <summary>
        /// 打开 PDF 文件：0 成功，1 失败
        /// </summary>
        public int XSOpenFile(string path, string password)
        {
            bool ok = file.Open(path);
            ShowStatus();
            return ok ? 0 : 1;
        }

        /// <summary>
        /// 打开 PDF 文件（签章模式）
        /// </summary>
        public bool Ep_OpenFile(string path, string user, string password)
        {
            return XSOpenFile(path, password) == 0;
        }

        /// <summary>
        /// 关闭文件
        /// </summary>
        public void CloseFile()
        {
            file.Close();
            ShowStatus();
        }

        /// <summary>
        /// 关闭文件（签章模式）
        /// </summary>
        public void Ep_CloseFile()
        {
            CloseFile();
        }

        /// <summary>
        /// 保存打开的文件
        /// </summary>
        public bool Save()
        {
            return file.Save();
        }

        /// <summary>
        /// 打开的文件路径
        /// </summary>
        public string GetFilePath()
        {
            return file.Path;
        }

        /// <summary>
        /// 打开的文件路径（签章模式）
        /// </summary>
        public string FX_SignPDF_GetFilePath()
        {
            return file.Path;
        }

        /// <summary>
        /// 登记控件授权串（授权只对厂商 OCX 有意义，盖章用证书锁 PIN 把关）
        /// </summary>
        public void FX_SignPDF_AddAboutLicense(string licenseText)
        {
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int GetPageCounts()
        {
            return file.PageCount;
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            get { return file.PageCount; }
        }

        /// <summary>
        /// 当前页（从 1 开始）
        /// </summary>
        public int GetCurPageNo()
        {
            return file.CurrentPage;
        }

        /// <summary>
        /// 转到页（从 0 开始）
        /// </summary>
        public void GoToPage(int page)
        {
            file.GoTo(page + 1);
            ShowStatus();
        }

        /// <summary>
        /// 转到页（从 1 开始）
        /// </summary>
        public void XSGoToPage(short page)
        {
            file.GoTo(page);
            ShowStatus();
        }

        public void GoToNextPage()
        {
            file.GoTo(file.CurrentPage + 1);
            ShowStatus();
        }

        public void GoToPrevPage()
        {
            file.GoTo(file.CurrentPage - 1);
            ShowStatus();
        }

        public void GoToLastPage()
        {
            file.GoTo(file.PageCount);
            ShowStatus();
        }

        public void XSGotoNextPage()
        {
            GoToNextPage();
        }

        public void XSGotoPrevPage()
        {
            GoToPrevPage();
        }

        /// <summary>
        /// 查找文字，找到时转到其所在页
        /// </summary>
        public bool XSSearchTxt(string text, int matchCase, int down)
        {
            bool found = file.Search(text) > 0;
            ShowStatus();
            return found;
        }

        /// <summary>
        /// 文件中已签名的签章数
        /// </summary>
        public int GetCurrentSignatureCount()
        {
            return file.SignatureCount();
        }

        /// <summary>
        /// 文件中已签名的签章数（签章模式）
        /// </summary>
        public int Ep_GetSignatureCount()
        {
            return file.SignatureCount();
        }

        /// <summary>
        /// 显示/隐藏工具栏按钮（OCX 自身的其余按钮，这里没有）
        /// </summary>
        public void ShowToolBarButton(short button, bool show)
        {
        }

        /// <summary>
        /// 显示/隐藏工具栏（这里只有“盖章”按钮）
        /// </summary>
        public void ShowToolBar(bool show)
        {
            toolBar.Visible = show;
        }

        /// <summary>
        /// 工具栏自动隐藏（OCX 自身的工具栏，这里没有）
        /// </summary>
        public void XSSetAutoHideToolBar(int autoHide)
        {
        }

        /// <summary>
        /// 打印（带对话框）：打印设备不在此重建
        /// </summary>
        public void PrintWithDialog()
        {
        }
    }
}

namespace XSPDFComSDKEpLib
{
    /// <summary>
    /// 工具栏按钮编号（取值为代用品自定，本控件没有工具栏）
    /// </summary>
    public enum XS_TOOL_BUTTON
    {
        XS_TOOL_BUTTON_OpenFile = 0,
        XS_TOOL_BUTTON_SaveAsFile = 1,
        XS_TOOL_BUTTON_Print = 2,
        XS_TOOL_BUTTON_PrintPreview = 3,
        XS_TOOL_BUTTON_DoWord = 33,
        XS_TOOL_BUTTON_MulFunc = 34
    }
}
