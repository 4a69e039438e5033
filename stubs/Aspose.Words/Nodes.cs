// 代用品：Aspose.Words 的节点模型（Node/Section/Paragraph/Run/Range/Bookmark…），包装 DocumentFormat.OpenXml 的 Wordprocessing 元素。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;

namespace Aspose.Words
{
    /// <summary>
    /// 节点基类
    /// </summary>
    public class Node
    {
        internal Document Doc;
        internal OpenXmlElement El;

        internal Node()
        {
        }

        internal Node(Document doc, OpenXmlElement el)
        {
            Doc = doc;
            El = el;
        }

        internal virtual IList<OpenXmlElement> RangeElements()
        {
            return new List<OpenXmlElement> { El };
        }

        /// <summary>
        /// 节点文本（段落以 \r 结束，单元格以 \a 结束）
        /// </summary>
        public virtual string GetText()
        {
            StringBuilder sb = new StringBuilder();
            foreach (OpenXmlElement e in RangeElements())
            {
                Nodes.AppendText(e, sb);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 按格式取文本
        /// </summary>
        public string ToString(SaveFormat saveFormat)
        {
            string text = GetText().Replace("\a", "\r").Replace(ControlChar.PageBreak, "");
            return saveFormat == SaveFormat.Text ? text.Replace("\r", "\r\n") : text;
        }

        /// <summary>
        /// 节点的范围
        /// </summary>
        public Range Range
        {
            get { return new Range(this); }
        }

        /// <summary>
        /// 从文档中删除本节点
        /// </summary>
        public virtual void Remove()
        {
            El.Remove();
        }
    }

    /// <summary>
    /// 含子节点的节点
    /// </summary>
    public class CompositeNode : Node
    {
        internal CompositeNode()
        {
        }

        internal CompositeNode(Document doc, OpenXmlElement el) : base(doc, el)
        {
        }

        internal override IList<OpenXmlElement> RangeElements()
        {
            if (El is W.Body)
            {
                return El.ChildElements.Where(e => !(e is W.SectionProperties)).ToList();
            }
            return base.RangeElements();
        }

        /// <summary>
        /// 取指定类型的子节点
        /// </summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            List<Node> list = new List<Node>();
            foreach (OpenXmlElement e in RangeElements())
            {
                IEnumerable<OpenXmlElement> candidates = isDeep ? new[] { e }.Concat(e.Descendants()) : new[] { e };
                foreach (OpenXmlElement c in candidates)
                {
                    if ((nodeType == NodeType.Paragraph && c is W.Paragraph)
                        || (nodeType == NodeType.Table && c is W.Table)
                        || (nodeType == NodeType.Run && c is W.Run))
                    {
                        list.Add(Nodes.Wrap(Doc, c));
                    }
                }
            }
            return new NodeCollection(list);
        }

        /// <summary>
        /// 第一个子节点
        /// </summary>
        public Node FirstChild
        {
            get
            {
                OpenXmlElement first = El.ChildElements.FirstOrDefault(e => !(e is W.ParagraphProperties));
                return first == null ? null : Nodes.Wrap(Doc, first);
            }
        }
    }

    /// <summary>
    /// 节点集合
    /// </summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly List<Node> items;

        internal NodeCollection(List<Node> items)
        {
            this.items = items;
        }

        /// <summary>
        /// 数量
        /// </summary>
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// 按序号取节点
        /// </summary>
        public Node this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 节（OpenXml 中以带 sectPr 的段落结束的一串正文元素）
    /// </summary>
    public class Section : CompositeNode
    {
        internal List<OpenXmlElement> DetachedElements;
        internal W.SectionProperties DetachedSectPr;

        internal Section(Document doc, OpenXmlElement start) : base(doc, start)
        {
        }

        internal bool IsDetached
        {
            get { return DetachedElements != null; }
        }

        internal override IList<OpenXmlElement> RangeElements()
        {
            if (IsDetached)
            {
                return DetachedElements;
            }
            List<OpenXmlElement> list = new List<OpenXmlElement>();
            for (OpenXmlElement e = El; e != null && !(e is W.SectionProperties); e = e.NextSibling())
            {
                list.Add(e);
                if (Nodes.SectPrOf(e) != null)
                {
                    break;
                }
            }
            return list;
        }

        internal W.SectionProperties SectPr
        {
            get
            {
                if (IsDetached)
                {
                    return DetachedSectPr;
                }
                W.SectionProperties sp = Nodes.SectPrOf(RangeElements().LastOrDefault());
                if (sp == null)
                {
                    sp = Doc.BodyElement.Elements<W.SectionProperties>().LastOrDefault();
                    if (sp == null)
                    {
                        sp = new W.SectionProperties();
                        Doc.BodyElement.AppendChild(sp);
                    }
                }
                return sp;
            }
        }

        /// <summary>
        /// 节的正文
        /// </summary>
        public Body Body
        {
            get { return new Body(this); }
        }

        /// <summary>
        /// 页面设置
        /// </summary>
        public PageSetup PageSetup
        {
            get { return new PageSetup(SectPr); }
        }

        /// <summary>
        /// 复制本节（连同图片、样式）供 target 文档追加
        /// </summary>
        internal Section Detach(Document target)
        {
            List<OpenXmlElement> clones = RangeElements().Select(e => Nodes.Import(e, Doc, target)).ToList();
            W.SectionProperties sp = null;
            W.Paragraph last = clones.LastOrDefault() as W.Paragraph;
            if (last != null && Nodes.SectPrOf(last) != null)
            {
                sp = Nodes.SectPrOf(last);
                sp.Remove();
            }
            else
            {
                sp = (W.SectionProperties)Nodes.Import(SectPr, Doc, target);
            }
            Section s = new Section(target, null);
            s.DetachedElements = clones;
            s.DetachedSectPr = sp;
            return s;
        }
    }

    /// <summary>
    /// 节集合
    /// </summary>
    public class SectionCollection : IEnumerable<Section>
    {
        private readonly List<Section> items = new List<Section>();

        internal SectionCollection(Document doc)
        {
            bool startNew = true;
            foreach (OpenXmlElement e in doc.BodyElement.ChildElements)
            {
                if (e is W.SectionProperties)
                {
                    continue;
                }
                if (startNew)
                {
                    items.Add(new Section(doc, e));
                    startNew = false;
                }
                if (Nodes.SectPrOf(e) != null)
                {
                    startNew = true;
                }
            }
        }

        /// <summary>
        /// 节数
        /// </summary>
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// 按序号取节
        /// </summary>
        public Section this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator<Section> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 节的正文
    /// </summary>
    public class Body : CompositeNode
    {
        private readonly Section section;

        internal Body(Section section) : base(section.Doc, section.El)
        {
            this.section = section;
        }

        internal override IList<OpenXmlElement> RangeElements()
        {
            return section.RangeElements();
        }

        /// <summary>
        /// 第一段
        /// </summary>
        public Paragraph FirstParagraph
        {
            get
            {
                W.Paragraph p = RangeElements().OfType<W.Paragraph>().FirstOrDefault();
                return p == null ? null : new Paragraph(Doc, p);
            }
        }

        /// <summary>
        /// 最后一段
        /// </summary>
        public Paragraph LastParagraph
        {
            get
            {
                W.Paragraph p = RangeElements().OfType<W.Paragraph>().LastOrDefault();
                return p == null ? null : new Paragraph(Doc, p);
            }
        }
    }

    /// <summary>
    /// 段落
    /// </summary>
    public class Paragraph : CompositeNode
    {
        internal Paragraph(Document doc, OpenXmlElement el) : base(doc, el)
        {
        }

        internal W.Paragraph P
        {
            get { return (W.Paragraph)El; }
        }

        /// <summary>
        /// 段落中的文字块
        /// </summary>
        public RunCollection Runs
        {
            get { return new RunCollection(P.Elements<W.Run>().Select(r => new Run(Doc, r)).ToList()); }
        }

        /// <summary>
        /// 段落格式
        /// </summary>
        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(Doc, () => P, null); }
        }

        /// <summary>
        /// 所在的节
        /// </summary>
        public Section ParentSection
        {
            get
            {
                OpenXmlElement top = El;
                while (top != null && !(top.Parent is W.Body))
                {
                    top = top.Parent;
                }
                if (top == null)
                {
                    return null;
                }
                return Doc.Sections.FirstOrDefault(s => s.RangeElements().Contains(top));
            }
        }

        /// <summary>
        /// 删除段落；若段落带节属性，节属性移到前一段，节不因此合并
        /// </summary>
        public override void Remove()
        {
            W.SectionProperties sp = Nodes.SectPrOf(P);
            if (sp != null)
            {
                W.Paragraph prev = P.PreviousSibling() as W.Paragraph;
                if (prev == null || Nodes.SectPrOf(prev) != null)
                {
                    foreach (OpenXmlElement c in P.ChildElements.Where(c => !(c is W.ParagraphProperties)).ToList())
                    {
                        c.Remove();
                    }
                    return;
                }
                sp.Remove();
                Nodes.EnsurePPr(prev).SectionProperties = sp;
            }
            P.Remove();
        }
    }

    /// <summary>
    /// 文字块
    /// </summary>
    public class Run : Node
    {
        internal Run(Document doc, OpenXmlElement el) : base(doc, el)
        {
        }

        /// <summary>
        /// 文字（分页符为 \f）
        /// </summary>
        public string Text
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                Nodes.AppendText(El, sb);
                return sb.ToString();
            }
            set
            {
                foreach (OpenXmlElement c in El.ChildElements.Where(c => c is W.Text || c is W.TabChar || c is W.Break || c is W.CarriageReturn).ToList())
                {
                    c.Remove();
                }
                Nodes.AppendRunText(El, value ?? "");
            }
        }
    }

    /// <summary>
    /// 文字块集合
    /// </summary>
    public class RunCollection : IEnumerable<Run>
    {
        private readonly List<Run> items;

        internal RunCollection(List<Run> items)
        {
            this.items = items;
        }

        /// <summary>
        /// 数量
        /// </summary>
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// 按序号取
        /// </summary>
        public Run this[int index]
        {
            get { return items[index]; }
        }

        /// <summary>
        /// 转为数组
        /// </summary>
        public Run[] ToArray()
        {
            return items.ToArray();
        }

        public IEnumerator<Run> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 节点的范围
    /// </summary>
    public class Range
    {
        private readonly Node node;

        internal Range(Node node)
        {
            this.node = node;
        }

        /// <summary>
        /// 范围内文本
        /// </summary>
        public string Text
        {
            get { return node.GetText(); }
        }

        /// <summary>
        /// 范围内的书签
        /// </summary>
        public BookmarkCollection Bookmarks
        {
            get
            {
                List<Bookmark> list = new List<Bookmark>();
                foreach (OpenXmlElement e in node.RangeElements())
                {
                    foreach (W.BookmarkStart bs in new[] { e }.Concat(e.Descendants()).OfType<W.BookmarkStart>())
                    {
                        if (bs.Name != null && bs.Name.Value != "_GoBack")
                        {
                            list.Add(new Bookmark(node.Doc, bs));
                        }
                    }
                }
                return new BookmarkCollection(list);
            }
        }
    }

    /// <summary>
    /// 书签集合
    /// </summary>
    public class BookmarkCollection : IEnumerable<Bookmark>
    {
        private readonly List<Bookmark> items;

        internal BookmarkCollection(List<Bookmark> items)
        {
            this.items = items;
        }

        /// <summary>
        /// 数量
        /// </summary>
        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// 按名称取书签（不区分大小写），没有时为 null
        /// </summary>
        public Bookmark this[string name]
        {
            get { return items.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>
        /// 按序号取书签
        /// </summary>
        public Bookmark this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator<Bookmark> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// 书签
    /// </summary>
    public class Bookmark
    {
        private readonly Document doc;
        internal readonly W.BookmarkStart Start;

        internal Bookmark(Document doc, W.BookmarkStart start)
        {
            this.doc = doc;
            Start = start;
        }

        /// <summary>
        /// 书签名
        /// </summary>
        public string Name
        {
            get { return Start.Name == null ? "" : Start.Name.Value; }
        }

        internal W.BookmarkEnd End
        {
            get
            {
                return doc.BodyElement.Descendants<W.BookmarkEnd>().FirstOrDefault(e => e.Id != null && Start.Id != null && e.Id.Value == Start.Id.Value);
            }
        }

        private List<OpenXmlElement> Inside()
        {
            List<OpenXmlElement> all = doc.BodyElement.Descendants().ToList();
            int s = all.IndexOf(Start);
            W.BookmarkEnd end = End;
            int e = end == null ? s : all.IndexOf(end);
            return s < 0 || e <= s ? new List<OpenXmlElement>() : all.GetRange(s + 1, e - s - 1);
        }

        /// <summary>
        /// 书签内文字；赋值时以新文字替换书签内的全部文字块
        /// </summary>
        public string Text
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                W.Paragraph lastPara = null;
                foreach (OpenXmlElement e in Inside().Where(x => x is W.Text || x is W.TabChar || x is W.Break))
                {
                    W.Paragraph p = e.Ancestors<W.Paragraph>().FirstOrDefault();
                    if (lastPara != null && p != lastPara)
                    {
                        sb.Append('\r');
                    }
                    lastPara = p;
                    Nodes.AppendText(e, sb);
                }
                return sb.ToString();
            }
            set
            {
                List<W.Run> runs = Inside().OfType<W.Run>().ToList();
                W.RunProperties rPr = null;
                W.Run model = runs.FirstOrDefault() ?? Start.PreviousSibling<W.Run>();
                if (model != null && model.RunProperties != null)
                {
                    rPr = (W.RunProperties)model.RunProperties.CloneNode(true);
                }
                foreach (W.Run r in runs)
                {
                    r.Remove();
                }
                W.Run run = new W.Run();
                if (rPr != null)
                {
                    run.AppendChild(rPr);
                }
                Nodes.AppendRunText(run, value ?? "");
                if (Start.Parent is W.Paragraph)
                {
                    Start.InsertAfterSelf(run);
                }
                else
                {
                    W.Paragraph p = Start.ElementsAfter().OfType<W.Paragraph>().FirstOrDefault()
                        ?? Start.ElementsAfter().SelectMany(x => x.Descendants<W.Paragraph>()).FirstOrDefault();
                    if (p != null)
                    {
                        Nodes.InsertAtStart(p, run);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 段落格式
    /// </summary>
    public class ParagraphFormat
    {
        private readonly Document doc;
        private readonly Func<W.Paragraph> para;
        private readonly DocumentBuilder builder;

        internal ParagraphFormat(Document doc, Func<W.Paragraph> para, DocumentBuilder builder)
        {
            this.doc = doc;
            this.para = para;
            this.builder = builder;
        }

        /// <summary>
        /// 段前分页
        /// </summary>
        public bool PageBreakBefore
        {
            get
            {
                W.ParagraphProperties pPr = para().ParagraphProperties;
                W.PageBreakBefore pb = pPr == null ? null : pPr.PageBreakBefore;
                return pb != null && (pb.Val == null || pb.Val.Value);
            }
            set
            {
                W.ParagraphProperties pPr = Nodes.EnsurePPr(para());
                pPr.PageBreakBefore = value ? new W.PageBreakBefore() : null;
            }
        }

        /// <summary>
        /// 段落样式（按样式名 Normal / heading 1..9 识别）
        /// </summary>
        public StyleIdentifier StyleIdentifier
        {
            get
            {
                W.ParagraphProperties pPr = para().ParagraphProperties;
                string id = pPr == null || pPr.ParagraphStyleId == null ? null : pPr.ParagraphStyleId.Val;
                StyleDefinitionsPart part = doc.Package.MainDocumentPart.StyleDefinitionsPart;
                W.Style style = part == null || part.Styles == null ? null
                    : part.Styles.Elements<W.Style>().FirstOrDefault(s => id == null
                        ? s.Type != null && s.Type.Value == W.StyleValues.Paragraph && s.Default != null && s.Default.Value
                        : s.StyleId == id);
                if (style == null)
                {
                    return id == null ? StyleIdentifier.Normal : StyleIdentifier.User;
                }
                string name = style.StyleName == null ? "" : (style.StyleName.Val == null ? "" : style.StyleName.Val.Value ?? "").ToLowerInvariant();
                if (name == "normal")
                {
                    return StyleIdentifier.Normal;
                }
                int level;
                if (name.StartsWith("heading ") && int.TryParse(name.Substring(8), out level) && level >= 1 && level <= 9)
                {
                    return (StyleIdentifier)level;
                }
                return StyleIdentifier.User;
            }
        }

        /// <summary>
        /// 对齐方式
        /// </summary>
        public ParagraphAlignment Alignment
        {
            get
            {
                if (builder != null)
                {
                    return builder.Alignment;
                }
                W.ParagraphProperties pPr = para().ParagraphProperties;
                return pPr == null || pPr.Justification == null ? ParagraphAlignment.Left : Nodes.FromJc(pPr.Justification.Val.Value);
            }
            set
            {
                if (builder != null)
                {
                    builder.Alignment = value;
                }
                Nodes.EnsurePPr(para()).Justification = new W.Justification { Val = Nodes.ToJc(value) };
            }
        }
    }

    /// <summary>
    /// 页面设置（以磅为单位）
    /// </summary>
    public class PageSetup
    {
        private readonly W.SectionProperties sectPr;

        internal PageSetup(W.SectionProperties sectPr)
        {
            this.sectPr = sectPr;
        }

        private W.PageSize Size
        {
            get
            {
                W.PageSize ps = sectPr.GetFirstChild<W.PageSize>();
                if (ps == null)
                {
                    ps = new W.PageSize { Width = 11906U, Height = 16838U };
                    sectPr.PrependChild(ps);
                }
                return ps;
            }
        }

        /// <summary>
        /// 页宽（磅）
        /// </summary>
        public double PageWidth
        {
            get { return Size.Width.Value / 20.0; }
            set { Size.Width = (uint)Math.Round(value * 20); }
        }

        /// <summary>
        /// 页高（磅）
        /// </summary>
        public double PageHeight
        {
            get { return Size.Height.Value / 20.0; }
            set { Size.Height = (uint)Math.Round(value * 20); }
        }

        /// <summary>
        /// 节的起始方式
        /// </summary>
        public SectionStart SectionStart
        {
            get
            {
                W.SectionType t = sectPr.GetFirstChild<W.SectionType>();
                return t != null && t.Val != null && t.Val.Value == W.SectionMarkValues.Continuous ? SectionStart.Continuous : SectionStart.NewPage;
            }
            set
            {
                W.SectionType t = sectPr.GetFirstChild<W.SectionType>();
                if (t == null)
                {
                    t = new W.SectionType();
                    sectPr.PrependChild(t);
                }
                t.Val = value == SectionStart.Continuous ? W.SectionMarkValues.Continuous : W.SectionMarkValues.NextPage;
            }
        }
    }

    /// <summary>
    /// OpenXml 辅助方法
    /// </summary>
    internal static class Nodes
    {
        public static Node Wrap(Document doc, OpenXmlElement e)
        {
            if (e is W.Paragraph)
            {
                return new Paragraph(doc, e);
            }
            if (e is W.Table)
            {
                return new Tables.Table(doc, e);
            }
            if (e is W.Run)
            {
                return new Run(doc, e);
            }
            return new Node(doc, e);
        }

        public static W.SectionProperties SectPrOf(OpenXmlElement e)
        {
            W.Paragraph p = e as W.Paragraph;
            return p == null || p.ParagraphProperties == null ? null : p.ParagraphProperties.SectionProperties;
        }

        public static W.ParagraphProperties EnsurePPr(W.Paragraph p)
        {
            if (p.ParagraphProperties == null)
            {
                p.PrependChild(new W.ParagraphProperties());
            }
            return p.ParagraphProperties;
        }

        public static void InsertAtStart(W.Paragraph p, OpenXmlElement child)
        {
            if (p.ParagraphProperties != null)
            {
                p.ParagraphProperties.InsertAfterSelf(child);
            }
            else
            {
                p.PrependChild(child);
            }
        }

        public static void AppendText(OpenXmlElement e, StringBuilder sb)
        {
            if (e is W.Text)
            {
                sb.Append(((W.Text)e).Text);
            }
            else if (e is W.TabChar)
            {
                sb.Append('\t');
            }
            else if (e is W.Break)
            {
                W.Break b = (W.Break)e;
                sb.Append(b.Type != null && b.Type.Value == W.BreakValues.Page ? ControlChar.PageBreak : "\v");
            }
            else if (e is W.CarriageReturn)
            {
                sb.Append('\v');
            }
            else if (e is W.ParagraphProperties || e is W.RunProperties || e is W.SectionProperties || e is W.DeletedText || e is W.FieldCode)
            {
            }
            else
            {
                foreach (OpenXmlElement c in e.ChildElements)
                {
                    AppendText(c, sb);
                }
                if (e is W.Paragraph)
                {
                    sb.Append('\r');
                }
                else if (e is W.TableCell)
                {
                    if (sb.Length > 0 && sb[sb.Length - 1] == '\r')
                    {
                        sb.Length--;
                    }
                    sb.Append('\a');
                }
                else if (e is W.TableRow)
                {
                    sb.Append('\a');
                }
            }
        }

        public static void AppendRunText(OpenXmlElement run, string value)
        {
            string[] pages = value.Split(new[] { ControlChar.PageBreak }, StringSplitOptions.None);
            for (int i = 0; i < pages.Length; i++)
            {
                if (i > 0)
                {
                    run.AppendChild(new W.Break { Type = W.BreakValues.Page });
                }
                string[] lines = pages[i].Replace("\r\n", "\n").Split('\n', '\r', '\v');
                for (int j = 0; j < lines.Length; j++)
                {
                    if (j > 0)
                    {
                        run.AppendChild(new W.Break());
                    }
                    if (lines[j].Length > 0)
                    {
                        run.AppendChild(new W.Text(lines[j]) { Space = SpaceProcessingModeValues.Preserve });
                    }
                }
            }
        }

        public static ParagraphAlignment FromJc(W.JustificationValues v)
        {
            if (v == W.JustificationValues.Center)
            {
                return ParagraphAlignment.Center;
            }
            if (v == W.JustificationValues.Right || v == W.JustificationValues.End)
            {
                return ParagraphAlignment.Right;
            }
            if (v == W.JustificationValues.Both)
            {
                return ParagraphAlignment.Justify;
            }
            return ParagraphAlignment.Left;
        }

        public static W.JustificationValues ToJc(ParagraphAlignment a)
        {
            switch (a)
            {
                case ParagraphAlignment.Center: return W.JustificationValues.Center;
                case ParagraphAlignment.Right: return W.JustificationValues.Right;
                case ParagraphAlignment.Justify: return W.JustificationValues.Both;
                default: return W.JustificationValues.Left;
            }
        }

        /// <summary>
        /// 复制元素到 target 文档：图片、超链接、页眉页脚部件与样式一并带过去
        /// </summary>
        public static OpenXmlElement Import(OpenXmlElement e, Document src, Document target)
        {
            OpenXmlElement c = e.CloneNode(true);
            if (src == target || src == null)
            {
                return c;
            }
            MainDocumentPart from = src.Package.MainDocumentPart;
            MainDocumentPart to = target.Package.MainDocumentPart;
            foreach (A.Blip blip in c.Descendants<A.Blip>())
            {
                if (blip.Embed != null)
                {
                    blip.Embed = to.GetIdOfPart(to.AddPart(from.GetPartById(blip.Embed.Value)));
                }
            }
            foreach (DocumentFormat.OpenXml.Vml.ImageData img in c.Descendants<DocumentFormat.OpenXml.Vml.ImageData>())
            {
                if (img.RelationshipId != null)
                {
                    img.RelationshipId = to.GetIdOfPart(to.AddPart(from.GetPartById(img.RelationshipId.Value)));
                }
            }
            foreach (W.Hyperlink h in c.Descendants<W.Hyperlink>())
            {
                HyperlinkRelationship rel = h.Id == null ? null : from.HyperlinkRelationships.FirstOrDefault(r => r.Id == h.Id.Value);
                if (rel != null)
                {
                    h.Id = to.AddHyperlinkRelationship(rel.Uri, rel.IsExternal).Id;
                }
            }
            foreach (W.HeaderFooterReferenceType r in new[] { c }.Concat(c.Descendants()).OfType<W.HeaderFooterReferenceType>())
            {
                if (r.Id != null)
                {
                    r.Id = to.GetIdOfPart(to.AddPart(from.GetPartById(r.Id.Value)));
                }
            }
            if (c.Descendants<W.NumberingId>().Any() && to.NumberingDefinitionsPart == null && from.NumberingDefinitionsPart != null)
            {
                to.AddPart(from.NumberingDefinitionsPart);
            }
            CopyStyles(c, from, to);
            return c;
        }

        private static void CopyStyles(OpenXmlElement c, MainDocumentPart from, MainDocumentPart to)
        {
            if (from.StyleDefinitionsPart == null || from.StyleDefinitionsPart.Styles == null)
            {
                return;
            }
            if (to.StyleDefinitionsPart == null)
            {
                to.AddNewPart<StyleDefinitionsPart>().Styles = (W.Styles)from.StyleDefinitionsPart.Styles.CloneNode(true);
                return;
            }
            W.Styles toStyles = to.StyleDefinitionsPart.Styles;
            IEnumerable<string> ids = c.Descendants<W.ParagraphStyleId>().Select(s => s.Val.Value)
                .Concat(c.Descendants<W.RunStyle>().Select(s => s.Val.Value))
                .Concat(c.Descendants<W.TableStyle>().Select(s => s.Val.Value));
            Queue<string> todo = new Queue<string>(ids.Distinct());
            while (todo.Count > 0)
            {
                string id = todo.Dequeue();
                if (toStyles.Elements<W.Style>().Any(s => s.StyleId == id))
                {
                    continue;
                }
                W.Style st = from.StyleDefinitionsPart.Styles.Elements<W.Style>().FirstOrDefault(s => s.StyleId == id);
                if (st != null)
                {
                    toStyles.AppendChild(st.CloneNode(true));
                    if (st.BasedOn != null)
                    {
                        todo.Enqueue(st.BasedOn.Val.Value);
                    }
                }
            }
        }
    }
}
