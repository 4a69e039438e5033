// 代用品辅助（PDF 阅读控件代用品 AxXSPDFComSDKEpLib.AxActiveX、AxHWTDPOSTILLib.AxHWTDPostil 共用）：
// 打开给定的 PDF 文件（读入内存）、从文件读页数、按页检索文字、统计签名域、保存回文件。
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;

namespace StandIn.PdfViewer
{
    /// <summary>
    /// 控件中打开的 PDF 文件
    /// </summary>
    internal class PdfFile
    {
        private byte[] data;

        /// <summary>
        /// 文件路径，未打开时为空串
        /// </summary>
        public string Path { get; private set; } = "";

        /// <summary>
        /// 页数（未打开时 0）
        /// </summary>
        public int PageCount { get; private set; }

        /// <summary>
        /// 当前页（从 1 开始，未打开时 0）
        /// </summary>
        public int CurrentPage { get; private set; }

        public bool IsOpen
        {
            get { return data != null; }
        }

        /// <summary>
        /// 打开文件并从中读页数；文件不是可读的 PDF 时返回 false
        /// </summary>
        public bool Open(string path)
        {
            Close();
            try
            {
                byte[] bytes = File.ReadAllBytes(path);
                using (PdfDocument doc = PdfDocument.Open(bytes))
                {
                    PageCount = doc.NumberOfPages;
                }
                data = bytes;
                Path = path;
                CurrentPage = PageCount > 0 ? 1 : 0;
                return true;
            }
            catch (Exception)
            {
                Close();
                return false;
            }
        }

        public void Close()
        {
            data = null;
            Path = "";
            PageCount = 0;
            CurrentPage = 0;
        }

        /// <summary>
        /// 把打开的文件写回其路径
        /// </summary>
        public bool Save()
        {
            if (data == null)
            {
                return false;
            }
            File.WriteAllBytes(Path, data);
            return true;
        }

        /// <summary>
        /// 转到第 page 页（从 1 开始），超出范围时不动
        /// </summary>
        public bool GoTo(int page)
        {
            if (page < 1 || page > PageCount)
            {
                return false;
            }
            CurrentPage = page;
            return true;
        }

        /// <summary>
        /// 从当前页之后（含回绕）查找文字，找到时转到该页并返回页码，否则 0
        /// </summary>
        public int Search(string text)
        {
            if (data == null || string.IsNullOrEmpty(text))
            {
                return 0;
            }
            using (PdfDocument doc = PdfDocument.Open(data))
            {
                for (int k = 1; k <= PageCount; k++)
                {
                    int page = (CurrentPage + k - 1) % PageCount + 1;
                    if (doc.GetPage(page).Text.Replace(" ", "").Contains(text.Replace(" ", "")))
                    {
                        CurrentPage = page;
                        return page;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 文件中已签名的签名域数
        /// </summary>
        public int SignatureCount()
        {
            if (data == null)
            {
                return 0;
            }
            using (PdfDocument doc = PdfDocument.Open(data))
            {
                AcroForm form;
                if (!doc.TryGetForm(out form))
                {
                    return 0;
                }
                return form.Fields.OfType<AcroSignatureField>().Count(f => f.Dictionary.ContainsKey(UglyToad.PdfPig.Tokens.NameToken.V));
            }
        }

        /// <summary>
        /// 状态文字（控件上显示）
        /// </summary>
        public string Status
        {
            get { return data == null ? "" : System.IO.Path.GetFileName(Path) + "  " + CurrentPage + " / " + PageCount; }
        }
    }
}
