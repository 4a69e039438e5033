// 代用品：XS_PDF_DoS.text.PDFfactory（厂商 PDF 合并组件）。合并与加页码由 PDFsharp 6.2.4 完成。
// 合并清单是一段 XML（由 FileCommonHelper.GetPdfXMLString 生成）：按文档顺序取出所有以 .pdf 结尾的
// 元素文字或属性值作为待合并文件；同一元素上的 Title/Name 属性（若有）作为该文件的书签标题。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using StandIn.PdfFonts;

namespace XS_PDF_DoS.text
{
    /// <summary>
    /// PDF 合并、加页码
    /// </summary>
    public class PDFfactory
    {
        /// <summary>
        /// 按 XML 清单依次合并 PDF 到 outPath，成功返回 true
        /// </summary>
        public bool MergePdfFilesOverloadXML(string outPath, string xml)
        {
            try
            {
                List<KeyValuePair<string, string>> files = ReadList(xml);
                if (files.Count == 0)
                {
                    return false;
                }
                using (PdfDocument output = new PdfDocument())
                {
                    foreach (KeyValuePair<string, string> f in files)
                    {
                        using (PdfDocument input = PdfReader.Open(new MemoryStream(File.ReadAllBytes(f.Key)), PdfDocumentOpenMode.Import))
                        {
                            PdfPage first = null;
                            foreach (PdfPage page in input.Pages)
                            {
                                PdfPage added = output.AddPage(page);
                                if (first == null)
                                {
                                    first = added;
                                }
                            }
                            if (first != null && !string.IsNullOrEmpty(f.Value))
                            {
                                output.Outlines.Add(f.Value, first);
                            }
                        }
                    }
                    output.Save(outPath);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 在每页底部居中加“页码 / 总页数”，成功返回 true
        /// </summary>
        public bool AddPageNum(string path)
        {
            try
            {
                SystemFontResolver.Install();
                using (PdfDocument doc = PdfReader.Open(new MemoryStream(File.ReadAllBytes(path)), PdfDocumentOpenMode.Modify))
                {
                    XFont font = new XFont("DejaVu Sans", 9, XFontStyleEx.Regular);
                    int count = doc.PageCount;
                    for (int i = 0; i < count; i++)
                    {
                        PdfPage page = doc.Pages[i];
                        using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                        {
                            XRect rect = new XRect(0, page.Height.Point - 30, page.Width.Point, 20);
                            gfx.DrawString((i + 1) + " / " + count, font, XBrushes.Black, rect, XStringFormats.Center);
                        }
                    }
                    doc.Save(path);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static List<KeyValuePair<string, string>> ReadList(string xml)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            XDocument x = XDocument.Parse(xml);
            foreach (XElement e in x.Descendants())
            {
                string title = (string)(e.Attribute("Title") ?? e.Attribute("Name"));
                IEnumerable<string> values = e.Attributes().Select(a => a.Value);
                if (!e.HasElements)
                {
                    values = values.Concat(new[] { e.Value });
                }
                foreach (string v in values.Select(v => v.Trim()))
                {
                    if (v.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                    {
                        list.Add(new KeyValuePair<string, string>(v, title));
                    }
                }
            }
            return list;
        }
    }
}
