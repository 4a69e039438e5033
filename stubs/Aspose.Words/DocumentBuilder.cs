// 代用品：Aspose.Words.DocumentBuilder（光标式写入：书签定位、文字、表格、分节、整页图片），写入 DocumentFormat.OpenXml 元素。
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    /// <summary>
    /// 文档构建器
    /// </summary>
    public class DocumentBuilder
    {
        private readonly Document doc;
        private W.Paragraph curPara;
        private OpenXmlElement curBefore;
        private W.Table table;
        private W.TableRow row;
        private W.Paragraph afterTable;
        private OpenXmlElement afterTableBefore;
        internal ParagraphAlignment Alignment;

        public DocumentBuilder(Document doc)
        {
            this.doc = doc;
            Font = new Font();
            CellFormat = new CellFormat();
            W.Paragraph first = doc.BodyElement.Descendants<W.Paragraph>().FirstOrDefault();
            if (first == null)
            {
                first = new W.Paragraph();
                W.SectionProperties sp = doc.BodyElement.Elements<W.SectionProperties>().LastOrDefault();
                if (sp != null)
                {
                    sp.InsertBeforeSelf(first);
                }
                else
                {
                    doc.BodyElement.AppendChild(first);
                }
            }
            curPara = first;
            curBefore = null;
        }

        /// <summary>
        /// 当前文字格式
        /// </summary>
        public Font Font { get; private set; }

        /// <summary>
        /// 当前单元格格式
        /// </summary>
        public CellFormat CellFormat { get; private set; }

        /// <summary>
        /// 当前段落格式
        /// </summary>
        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(doc, () => curPara, this); }
        }

        /// <summary>
        /// 光标所在节的页面设置
        /// </summary>
        public PageSetup PageSetup
        {
            get
            {
                Section s = new Paragraph(doc, curPara).ParentSection;
                return s != null ? s.PageSetup : new Section(doc, curPara).PageSetup;
            }
        }

        /// <summary>
        /// 移到书签开始之后
        /// </summary>
        public bool MoveToBookmark(string bookmarkName)
        {
            return MoveToBookmark(bookmarkName, true, true);
        }

        /// <summary>
        /// 移到书签的开始或结束处
        /// </summary>
        public bool MoveToBookmark(string bookmarkName, bool isStart, bool isAfter)
        {
            Bookmark b = doc.Range.Bookmarks[bookmarkName];
            if (b == null)
            {
                return false;
            }
            OpenXmlElement mark = isStart ? (OpenXmlElement)b.Start : b.End;
            if (mark == null)
            {
                return false;
            }
            if (mark.Parent is W.Paragraph)
            {
                curPara = (W.Paragraph)mark.Parent;
                curBefore = isAfter ? mark.NextSibling() : mark;
            }
            else
            {
                curPara = mark.ElementsAfter().OfType<W.Paragraph>().FirstOrDefault()
                    ?? mark.ElementsAfter().SelectMany(x => x.Descendants<W.Paragraph>()).FirstOrDefault()
                    ?? curPara;
                curBefore = curPara.ChildElements.FirstOrDefault(c => !(c is W.ParagraphProperties));
            }
            return true;
        }

        /// <summary>
        /// 移到节点处（之前）
        /// </summary>
        public void MoveTo(Node node)
        {
            if (node.El is W.Paragraph)
            {
                curPara = (W.Paragraph)node.El;
                curBefore = curPara.ChildElements.FirstOrDefault(c => !(c is W.ParagraphProperties));
            }
            else
            {
                curPara = node.El.Ancestors<W.Paragraph>().First();
                OpenXmlElement top = node.El;
                while (top.Parent != curPara)
                {
                    top = top.Parent;
                }
                curBefore = top;
            }
        }

        private void Insert(OpenXmlElement e)
        {
            if (curBefore != null && curBefore.Parent == curPara)
            {
                curPara.InsertBefore(e, curBefore);
            }
            else
            {
                curPara.AppendChild(e);
                curBefore = null;
            }
        }

        private W.Run NewRun()
        {
            W.Run run = new W.Run();
            W.RunProperties rPr = new W.RunProperties();
            if (Font.Bold)
            {
                rPr.AppendChild(new W.Bold());
            }
            if (!Font.Color.IsEmpty)
            {
                rPr.AppendChild(new W.Color { Val = string.Format("{0:X2}{1:X2}{2:X2}", Font.Color.R, Font.Color.G, Font.Color.B) });
            }
            if (rPr.HasChildren)
            {
                run.AppendChild(rPr);
            }
            return run;
        }

        /// <summary>
        /// 在光标处写文字
        /// </summary>
        public void Write(string text)
        {
            W.Run run = NewRun();
            Nodes.AppendRunText(run, text ?? "");
            Insert(run);
        }

        /// <summary>
        /// 写文字并换段
        /// </summary>
        public void Writeln(string text)
        {
            Write(text);
            SplitParagraph();
        }

        /// <summary>
        /// 在光标处断开段落，光标移到后一段开头，返回后一段
        /// </summary>
        private W.Paragraph SplitParagraph()
        {
            W.Paragraph next = new W.Paragraph();
            if (curPara.ParagraphProperties != null)
            {
                W.ParagraphProperties pPr = (W.ParagraphProperties)curPara.ParagraphProperties.CloneNode(true);
                pPr.SectionProperties = null;
                pPr.PageBreakBefore = null;
                next.AppendChild(pPr);
            }
            if (curBefore != null && curBefore.Parent == curPara)
            {
                foreach (OpenXmlElement c in new[] { curBefore }.Concat(curBefore.ElementsAfter()).ToList())
                {
                    c.Remove();
                    next.AppendChild(c);
                }
            }
            curPara.InsertAfterSelf(next);
            W.SectionProperties sp = Nodes.SectPrOf(curPara);
            if (sp != null)
            {
                sp.Remove();
                Nodes.EnsurePPr(next).SectionProperties = sp;
            }
            curPara = next;
            curBefore = next.ChildElements.FirstOrDefault(c => !(c is W.ParagraphProperties));
            return next;
        }

        /// <summary>
        /// 插入分隔符
        /// </summary>
        public void InsertBreak(BreakType breakType)
        {
            if (breakType == BreakType.PageBreak)
            {
                W.Run run = new W.Run(new W.Break { Type = W.BreakValues.Page });
                Insert(run);
                return;
            }
            if (breakType == BreakType.ParagraphBreak)
            {
                SplitParagraph();
                return;
            }
            Section section = new Paragraph(doc, curPara).ParentSection;
            W.SectionProperties secSp = section != null ? section.SectPr : new W.SectionProperties();
            bool atStart = curBefore != null && curBefore == curPara.ChildElements.FirstOrDefault(c => !(c is W.ParagraphProperties));
            if (atStart && curPara.Parent is W.Body)
            {
                // 光标在段首：在本段前插入一个承载节属性的空段
                W.Paragraph holder = new W.Paragraph();
                if (curPara.ParagraphProperties != null)
                {
                    W.ParagraphProperties pPr = (W.ParagraphProperties)curPara.ParagraphProperties.CloneNode(true);
                    pPr.SectionProperties = null;
                    pPr.PageBreakBefore = null;
                    holder.AppendChild(pPr);
                }
                W.SectionProperties copy = (W.SectionProperties)secSp.CloneNode(true);
                SetNextPage(copy);
                Nodes.EnsurePPr(holder).SectionProperties = copy;
                curPara.InsertBeforeSelf(holder);
                return;
            }
            W.Paragraph before = curPara;
            SplitParagraph();
            W.SectionProperties closing = (W.SectionProperties)secSp.CloneNode(true);
            SetNextPage(closing);
            Nodes.EnsurePPr(before).SectionProperties = closing;
        }

        private static void SetNextPage(W.SectionProperties sp)
        {
            W.SectionType t = sp.GetFirstChild<W.SectionType>();
            if (t != null)
            {
                t.Remove();
            }
            sp.PrependChild(new W.SectionType { Val = W.SectionMarkValues.NextPage });
        }

        /// <summary>
        /// 开始一个表格（插在光标所在段之前）
        /// </summary>
        public Table StartTable()
        {
            bool atStart = curBefore == null
                ? !curPara.ChildElements.Any(c => !(c is W.ParagraphProperties))
                : curBefore == curPara.ChildElements.FirstOrDefault(c => !(c is W.ParagraphProperties));
            if (!atStart)
            {
                SplitParagraph();
            }
            afterTable = curPara;
            afterTableBefore = curBefore;
            table = new W.Table(new W.TableProperties(
                new W.TableWidth { Type = W.TableWidthUnitValues.Auto, Width = "0" },
                new W.TableLayout { Type = W.TableLayoutValues.Autofit }));
            afterTable.InsertBeforeSelf(table);
            row = null;
            return new Table(doc, table);
        }

        /// <summary>
        /// 插入单元格，光标移入其中
        /// </summary>
        public Cell InsertCell()
        {
            if (row == null)
            {
                row = new W.TableRow();
                table.AppendChild(row);
            }
            W.TableCellProperties tcPr = new W.TableCellProperties();
            CellFormat.Current = tcPr;
            if (CellFormat.Width > 0)
            {
                tcPr.AppendChild(new W.TableCellWidth { Type = W.TableWidthUnitValues.Dxa, Width = ((int)Math.Round(CellFormat.Width * 20)).ToString() });
            }
            if (CellFormat.VerticalMerge == CellMerge.First)
            {
                tcPr.AppendChild(new W.VerticalMerge { Val = W.MergedCellValues.Restart });
            }
            else if (CellFormat.VerticalMerge == CellMerge.Previous)
            {
                tcPr.AppendChild(new W.VerticalMerge());
            }
            if (CellFormat.Borders.LineStyle != LineStyle.None)
            {
                Color c = CellFormat.Borders.Color;
                string hex = c.IsEmpty ? "auto" : string.Format("{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
                tcPr.AppendChild(new W.TableCellBorders(
                    new W.TopBorder { Val = W.BorderValues.Single, Size = 4U, Color = hex },
                    new W.LeftBorder { Val = W.BorderValues.Single, Size = 4U, Color = hex },
                    new W.BottomBorder { Val = W.BorderValues.Single, Size = 4U, Color = hex },
                    new W.RightBorder { Val = W.BorderValues.Single, Size = 4U, Color = hex }));
            }
            if (!CellFormat.WrapText)
            {
                tcPr.AppendChild(new W.NoWrap());
            }
            tcPr.AppendChild(new W.TableCellVerticalAlignment
            {
                Val = CellFormat.VerticalAlignment == CellVerticalAlignment.Center ? W.TableVerticalAlignmentValues.Center
                    : CellFormat.VerticalAlignment == CellVerticalAlignment.Bottom ? W.TableVerticalAlignmentValues.Bottom
                    : W.TableVerticalAlignmentValues.Top
            });
            W.Paragraph p = new W.Paragraph(new W.ParagraphProperties(new W.Justification { Val = Nodes.ToJc(Alignment) }));
            W.TableCell cell = new W.TableCell(tcPr, p);
            row.AppendChild(cell);
            curPara = p;
            curBefore = null;
            return new Cell(doc, cell);
        }

        /// <summary>
        /// 结束当前行
        /// </summary>
        public Row EndRow()
        {
            W.TableRow done = row;
            row = null;
            CellFormat.Current = null;
            return done == null ? null : new Row(doc, done);
        }

        /// <summary>
        /// 结束表格，光标回到表格后的段落
        /// </summary>
        public Table EndTable()
        {
            W.Table done = table;
            table = null;
            row = null;
            CellFormat.Current = null;
            curPara = afterTable;
            curBefore = afterTableBefore;
            // 表格网格取首行各单元格的宽度（Word 按网格排版；缺网格时 LibreOffice 把表格压到版心宽）
            W.TableCellWidth[] widths = done.Elements<W.TableRow>().Take(1).SelectMany(r => r.Elements<W.TableCell>())
                .Select(c => c.TableCellProperties.TableCellWidth).ToArray();
            if (widths.Length > 0 && widths.All(w => w != null))
            {
                done.GetFirstChild<W.TableProperties>().InsertAfterSelf(new W.TableGrid(widths.Select(w => new W.GridColumn { Width = w.Width.Value })));
            }
            return new Table(doc, done);
        }

        /// <summary>
        /// 插入浮动图片（位置、大小以磅为单位）
        /// </summary>
        public void InsertImage(Image image, RelativeHorizontalPosition horzPos, double left, RelativeVerticalPosition vertPos,
            double top, double width, double height, WrapType wrapType)
        {
            MainDocumentPart main = doc.Package.MainDocumentPart;
            ImagePart part = main.AddImagePart(ImagePartType.Png);
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                part.FeedData(ms);
            }
            string rid = main.GetIdOfPart(part);
            long cx = (long)(width * 12700), cy = (long)(height * 12700), x = (long)(left * 12700), y = (long)(top * 12700);
            uint id = (uint)(main.Document.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>().Count() + 1);
            string h = horzPos == RelativeHorizontalPosition.Page ? "page" : "margin";
            string v = vertPos == RelativeVerticalPosition.Page ? "page" : "margin";
            string xml =
                "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
                + "<wp:anchor distT=\"0\" distB=\"0\" distL=\"0\" distR=\"0\" simplePos=\"0\" relativeHeight=\"" + id + "\" behindDoc=\"0\" locked=\"0\" layoutInCell=\"1\" allowOverlap=\"1\">"
                + "<wp:simplePos x=\"0\" y=\"0\"/>"
                + "<wp:positionH relativeFrom=\"" + h + "\"><wp:posOffset>" + x + "</wp:posOffset></wp:positionH>"
                + "<wp:positionV relativeFrom=\"" + v + "\"><wp:posOffset>" + y + "</wp:posOffset></wp:positionV>"
                + "<wp:extent cx=\"" + cx + "\" cy=\"" + cy + "\"/><wp:effectExtent l=\"0\" t=\"0\" r=\"0\" b=\"0\"/>"
                + (wrapType == WrapType.None ? "<wp:wrapNone/>" : "<wp:wrapSquare wrapText=\"bothSides\"/>")
                + "<wp:docPr id=\"" + id + "\" name=\"Picture " + id + "\"/><wp:cNvGraphicFramePr/>"
                + "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic>"
                + "<pic:nvPicPr><pic:cNvPr id=\"" + id + "\" name=\"image" + id + ".png\"/><pic:cNvPicPr/></pic:nvPicPr>"
                + "<pic:blipFill><a:blip r:embed=\"" + rid + "\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>"
                + "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"" + cx + "\" cy=\"" + cy + "\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr>"
                + "</pic:pic></a:graphicData></a:graphic></wp:anchor></w:drawing>";
            Insert(new W.Run(new W.Drawing(xml)));
        }
    }

    /// <summary>
    /// 构建器的文字格式
    /// </summary>
    public class Font
    {
        /// <summary>
        /// 加粗
        /// </summary>
        public bool Bold { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color { get; set; }
    }

    /// <summary>
    /// 构建器的单元格格式
    /// </summary>
    public class CellFormat
    {
        public CellFormat()
        {
            Borders = new BorderCollection();
            WrapText = true;
        }

        /// <summary>
        /// 边框
        /// </summary>
        public BorderCollection Borders { get; private set; }

        private double width;

        /// <summary>
        /// 光标所在单元格的属性（构建器的单元格格式即当前单元格的格式）
        /// </summary>
        internal W.TableCellProperties Current;

        /// <summary>
        /// 宽度（磅）：插入单元格后再设，也写入当前单元格，其后的单元格沿用
        /// </summary>
        public double Width
        {
            get { return width; }
            set
            {
                width = value;
                if (Current != null)
                {
                    Current.TableCellWidth = new W.TableCellWidth { Type = W.TableWidthUnitValues.Dxa, Width = ((int)Math.Round(value * 20)).ToString() };
                }
            }
        }

        /// <summary>
        /// 纵向合并
        /// </summary>
        public CellMerge VerticalMerge { get; set; }

        /// <summary>
        /// 纵向对齐
        /// </summary>
        public CellVerticalAlignment VerticalAlignment { get; set; }

        /// <summary>
        /// 自动换行
        /// </summary>
        public bool WrapText { get; set; }
    }

    /// <summary>
    /// 单元格四边边框
    /// </summary>
    public class BorderCollection
    {
        /// <summary>
        /// 线型
        /// </summary>
        public LineStyle LineStyle { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color { get; set; }
    }
}
