// 代用品：Aspose.Pdf.Document / Page / 水印（TextStamp、ImageStamp）（付费库 Aspose.Pdf 不使用）。
// 打开、加水印、保存交给 PDFsharp 6.2.4，是否加密与文字检索交给 PdfPig 0.1.16。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Aspose.Pdf.Facades;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using StandIn.PdfFonts;

namespace Aspose.Pdf
{
    /// <summary>
    /// PDF 文档
    /// </summary>
    public class Document : IDisposable
    {
        internal readonly byte[] Original;
        internal PdfSharp.Pdf.PdfDocument Pdf;

        /// <summary>
        /// 打开 PDF 文件（整个读入内存，可覆盖保存到原路径）
        /// </summary>
        public Document(string filename)
        {
            SystemFontResolver.Install();
            Original = File.ReadAllBytes(filename);
            using (UglyToad.PdfPig.PdfDocument probe = UglyToad.PdfPig.PdfDocument.Open(Original))
            {
                IsEncrypted = probe.IsEncrypted;
            }
            Pdf = PdfReader.Open(new MemoryStream(Original), PdfDocumentOpenMode.Modify);
        }

        /// <summary>
        /// 是否加密
        /// </summary>
        public bool IsEncrypted { get; private set; }

        /// <summary>
        /// 页集合（序号从 1 开始）
        /// </summary>
        public PageCollection Pages
        {
            get { return new PageCollection(this); }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(string outputFileName)
        {
            Pdf.Save(outputFileName);
        }

        public void Dispose()
        {
            if (Pdf != null)
            {
                Pdf.Dispose();
                Pdf = null;
            }
        }
    }

    /// <summary>
    /// 页集合
    /// </summary>
    public class PageCollection : IEnumerable<Page>
    {
        private readonly Document doc;

        internal PageCollection(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// 页数
        /// </summary>
        public int Count
        {
            get { return doc.Pdf.PageCount; }
        }

        /// <summary>
        /// 按页码取页（从 1 开始）
        /// </summary>
        public Page this[int index]
        {
            get { return new Page(doc, index); }
        }

        /// <summary>
        /// 让检索器遍历全部页
        /// </summary>
        public void Accept(Text.TextFragmentAbsorber visitor)
        {
            visitor.Visit(doc);
        }

        public IEnumerator<Page> GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
            {
                yield return new Page(doc, i);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 页
    /// </summary>
    public class Page
    {
        private readonly Document doc;
        private readonly int number;

        internal Page(Document doc, int number)
        {
            this.doc = doc;
            this.number = number;
        }

        /// <summary>
        /// 在本页画水印
        /// </summary>
        public void AddStamp(Stamp stamp)
        {
            PdfSharp.Pdf.PdfPage page = doc.Pdf.Pages[number - 1];
            using (XGraphics gfx = XGraphics.FromPdfPage(page, stamp.Background ? XGraphicsPdfPageOptions.Prepend : XGraphicsPdfPageOptions.Append))
            {
                stamp.Draw(gfx, page.Width.Point, page.Height.Point);
            }
        }
    }

    /// <summary>
    /// 水平对齐
    /// </summary>
    public enum HorizontalAlignment
    {
        None = 0,
        Left = 1,
        Center = 2,
        Right = 3
    }

    /// <summary>
    /// 垂直对齐
    /// </summary>
    public enum VerticalAlignment
    {
        None = 0,
        Top = 1,
        Center = 2,
        Bottom = 3
    }

    /// <summary>
    /// 水印基类
    /// </summary>
    public abstract class Stamp
    {
        /// <summary>
        /// 画在页面内容之下
        /// </summary>
        public bool Background { get; set; }

        /// <summary>
        /// 不透明度 0..1
        /// </summary>
        public double Opacity { get; set; } = 1;

        /// <summary>
        /// 旋转角度（逆时针，度）
        /// </summary>
        public double RotateAngle { get; set; }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }

        public double BottomMargin { get; set; }

        public double RightMargin { get; set; }

        internal abstract XSize Measure(XGraphics gfx);

        internal abstract void DrawAt(XGraphics gfx, XRect rect);

        internal void Draw(XGraphics gfx, double pageWidth, double pageHeight)
        {
            XSize size = Measure(gfx);
            double x = HorizontalAlignment == HorizontalAlignment.Center ? (pageWidth - size.Width) / 2
                : HorizontalAlignment == HorizontalAlignment.Right ? pageWidth - size.Width - RightMargin : 0;
            double y = VerticalAlignment == VerticalAlignment.Center ? (pageHeight - size.Height) / 2
                : VerticalAlignment == VerticalAlignment.Bottom ? pageHeight - size.Height - BottomMargin : 0;
            XRect rect = new XRect(x, y, size.Width, size.Height);
            XGraphicsState state = gfx.Save();
            if (RotateAngle != 0)
            {
                gfx.RotateAtTransform(-RotateAngle, new XPoint(x + size.Width / 2, y + size.Height / 2));
            }
            DrawAt(gfx, rect);
            gfx.Restore(state);
        }
    }

    /// <summary>
    /// 文字水印
    /// </summary>
    public class TextStamp : Stamp
    {
        private readonly FormattedText text;

        public TextStamp(FormattedText formattedText)
        {
            text = formattedText;
        }

        private XFont Font
        {
            get { return new XFont(text.FontName, text.FontSize, XFontStyleEx.Regular); }
        }

        internal override XSize Measure(XGraphics gfx)
        {
            return gfx.MeasureString(text.Text, Font);
        }

        internal override void DrawAt(XGraphics gfx, XRect rect)
        {
            Color c = text.Color;
            XSolidBrush brush = new XSolidBrush(XColor.FromArgb((int)Math.Round(255 * Opacity), c.R, c.G, c.B));
            gfx.DrawString(text.Text, Font, brush, rect, XStringFormats.TopLeft);
        }
    }

    /// <summary>
    /// 图片水印（不透明度先用 System.Drawing 作用到图片的 alpha 上）
    /// </summary>
    public class ImageStamp : Stamp
    {
        private readonly byte[] data;

        public ImageStamp(Stream image)
        {
            MemoryStream ms = new MemoryStream();
            image.Position = 0;
            image.CopyTo(ms);
            data = ms.ToArray();
        }

        /// <summary>
        /// 宽（磅），0 为图片原宽
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// 高（磅），0 为图片原高
        /// </summary>
        public double Height { get; set; }

        private XImage Load()
        {
            MemoryStream png = new MemoryStream();
            using (Bitmap src = new Bitmap(new MemoryStream(data)))
            using (Bitmap dst = new Bitmap(src.Width, src.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(dst))
                using (ImageAttributes attr = new ImageAttributes())
                {
                    ColorMatrix m = new ColorMatrix { Matrix33 = (float)Opacity };
                    attr.SetColorMatrix(m);
                    g.DrawImage(src, new Rectangle(0, 0, src.Width, src.Height), 0, 0, src.Width, src.Height, GraphicsUnit.Pixel, attr);
                }
                dst.Save(png, ImageFormat.Png);
            }
            png.Position = 0;
            return XImage.FromStream(png);
        }

        internal override XSize Measure(XGraphics gfx)
        {
            using (XImage img = Load())
            {
                return new XSize(Width > 0 ? Width : img.PointWidth, Height > 0 ? Height : img.PointHeight);
            }
        }

        internal override void DrawAt(XGraphics gfx, XRect rect)
        {
            using (XImage img = Load())
            {
                gfx.DrawImage(img, rect);
            }
        }
    }
}

namespace Aspose.Pdf.Facades
{
    /// <summary>
    /// 文字编码
    /// </summary>
    public enum EncodingType
    {
        Winansi = 1,
        Identity_h = 5
    }

    /// <summary>
    /// 带格式的文字
    /// </summary>
    public class FormattedText
    {
        public FormattedText(string text, Color color, string fontName, EncodingType encoding, bool embedded, float fontSize)
        {
            Text = text;
            Color = color;
            FontName = fontName;
            Encoding = encoding;
            FontSize = fontSize;
        }

        internal string Text { get; private set; }

        internal Color Color { get; private set; }

        internal string FontName { get; private set; }

        internal EncodingType Encoding { get; private set; }

        internal float FontSize { get; private set; }
    }
}

namespace Aspose.Pdf.Text
{
    /// <summary>
    /// 文字检索器：按正则（或纯文字）统计各页文字中的命中
    /// </summary>
    public class TextFragmentAbsorber
    {
        private readonly string phrase;

        public TextFragmentAbsorber(string phrase)
        {
            this.phrase = phrase;
            TextFragments = new TextFragmentCollection();
        }

        /// <summary>
        /// 检索选项
        /// </summary>
        public TextOptions.TextSearchOptions TextSearchOptions { get; set; }

        /// <summary>
        /// 命中的片段
        /// </summary>
        public TextFragmentCollection TextFragments { get; private set; }

        internal void Visit(Document doc)
        {
            bool regex = TextSearchOptions != null && TextSearchOptions.IsRegularExpressionUsed;
            using (UglyToad.PdfPig.PdfDocument pig = UglyToad.PdfPig.PdfDocument.Open(doc.Original))
            {
                foreach (UglyToad.PdfPig.Content.Page page in pig.GetPages())
                {
                    string text = page.Text;
                    if (regex)
                    {
                        foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(text, phrase))
                        {
                            TextFragments.Add(m.Value);
                        }
                    }
                    else
                    {
                        for (int i = text.IndexOf(phrase, StringComparison.Ordinal); i >= 0 && phrase.Length > 0; i = text.IndexOf(phrase, i + phrase.Length, StringComparison.Ordinal))
                        {
                            TextFragments.Add(phrase);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 命中片段集合
    /// </summary>
    public class TextFragmentCollection : List<string>
    {
    }
}

namespace Aspose.Pdf.Text.TextOptions
{
    /// <summary>
    /// 文字检索选项
    /// </summary>
    public class TextSearchOptions
    {
        public TextSearchOptions(bool isRegularExpressionUsed)
        {
            IsRegularExpressionUsed = isRegularExpressionUsed;
        }

        /// <summary>
        /// 是否按正则检索
        /// </summary>
        public bool IsRegularExpressionUsed { get; set; }
    }
}
