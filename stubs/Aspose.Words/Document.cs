// 代用品：Aspose.Words.Document（付费库 Aspose.Words 不使用）。.docx 的读写交给 DocumentFormat.OpenXml，
// .doc 读入以及另存为 PDF/HTML/DOC 交给 LibreOffice（见 LibreOffice.cs）。
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Aspose.Words.Saving;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    /// <summary>
    /// Word 文档（内存中的 .docx 包）
    /// </summary>
    public class Document : CompositeNode
    {
        private MemoryStream stream;
        internal WordprocessingDocument Package;

        /// <summary>
        /// 新建空白文档（一节一段，A4）
        /// </summary>
        public Document()
        {
            stream = new MemoryStream();
            Package = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document);
            MainDocumentPart main = Package.AddMainDocumentPart();
            W.SectionProperties sp = new W.SectionProperties(
                new W.PageSize { Width = 11906U, Height = 16838U },
                new W.PageMargin { Top = 1440, Bottom = 1440, Left = 1800U, Right = 1800U, Header = 851U, Footer = 992U, Gutter = 0U });
            main.Document = new W.Document(new W.Body(new W.Paragraph(), sp));
            Init();
        }

        /// <summary>
        /// 打开文件（.docx 直接读取，.doc 等先经 LibreOffice 转为 .docx）
        /// </summary>
        public Document(string fileName)
        {
            Load(File.ReadAllBytes(fileName), Path.GetExtension(fileName));
        }

        /// <summary>
        /// 从流中读取文档
        /// </summary>
        public Document(Stream input)
        {
            MemoryStream ms = new MemoryStream();
            input.CopyTo(ms);
            Load(ms.ToArray(), ".doc");
        }

        private void Load(byte[] data, string ext)
        {
            bool isZip = data.Length > 1 && data[0] == (byte)'P' && data[1] == (byte)'K';
            if (!isZip)
            {
                string dir = Path.Combine(Path.GetTempPath(), "aspose_rd_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                try
                {
                    string src = Path.Combine(dir, "source" + (string.IsNullOrEmpty(ext) ? ".doc" : ext));
                    File.WriteAllBytes(src, data);
                    string docx = LibreOffice.Convert(src, "docx");
                    data = File.ReadAllBytes(docx);
                    Directory.Delete(Path.GetDirectoryName(docx), true);
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            }
            stream = new MemoryStream();
            stream.Write(data, 0, data.Length);
            stream.Position = 0;
            Package = WordprocessingDocument.Open(stream, true);
            Init();
        }

        private void Init()
        {
            Doc = this;
            El = Package.MainDocumentPart.Document.Body;
        }

        internal W.Body BodyElement
        {
            get { return (W.Body)El; }
        }

        /// <summary>
        /// 各节
        /// </summary>
        public SectionCollection Sections
        {
            get { return new SectionCollection(this); }
        }

        /// <summary>
        /// 文档属性
        /// </summary>
        public BuiltInDocumentProperties BuiltInDocumentProperties
        {
            get { return new BuiltInDocumentProperties(Package); }
        }

        /// <summary>
        /// 写保护（“建议只读”）
        /// </summary>
        public WriteProtection WriteProtection
        {
            get { return new WriteProtection(Package); }
        }

        /// <summary>
        /// 文档保护类型（settings.xml 的 documentProtection）
        /// </summary>
        public ProtectionType ProtectionType
        {
            get
            {
                DocumentSettingsPart sp = Package.MainDocumentPart.DocumentSettingsPart;
                W.DocumentProtection dp = sp == null || sp.Settings == null ? null : sp.Settings.GetFirstChild<W.DocumentProtection>();
                if (dp == null || dp.Enforcement == null || !dp.Enforcement.Value || dp.Edit == null)
                {
                    return ProtectionType.NoProtection;
                }
                if (dp.Edit.Value == W.DocumentProtectionValues.ReadOnly)
                {
                    return ProtectionType.ReadOnly;
                }
                if (dp.Edit.Value == W.DocumentProtectionValues.Comments)
                {
                    return ProtectionType.AllowOnlyComments;
                }
                if (dp.Edit.Value == W.DocumentProtectionValues.Forms)
                {
                    return ProtectionType.AllowOnlyFormFields;
                }
                if (dp.Edit.Value == W.DocumentProtectionValues.TrackedChanges)
                {
                    return ProtectionType.AllowOnlyRevisions;
                }
                return ProtectionType.NoProtection;
            }
        }

        /// <summary>
        /// 保护文档（密码按 ECMA-376 以 SHA-512 加盐迭代散列后写入）
        /// </summary>
        public void Protect(ProtectionType type, string password)
        {
            MainDocumentPart main = Package.MainDocumentPart;
            DocumentSettingsPart sp = main.DocumentSettingsPart ?? main.AddNewPart<DocumentSettingsPart>();
            if (sp.Settings == null)
            {
                sp.Settings = new W.Settings();
            }
            W.DocumentProtection old = sp.Settings.GetFirstChild<W.DocumentProtection>();
            if (old != null)
            {
                old.Remove();
            }
            W.DocumentProtection dp = new W.DocumentProtection();
            switch (type)
            {
                case ProtectionType.ReadOnly: dp.Edit = W.DocumentProtectionValues.ReadOnly; break;
                case ProtectionType.AllowOnlyComments: dp.Edit = W.DocumentProtectionValues.Comments; break;
                case ProtectionType.AllowOnlyFormFields: dp.Edit = W.DocumentProtectionValues.Forms; break;
                case ProtectionType.AllowOnlyRevisions: dp.Edit = W.DocumentProtectionValues.TrackedChanges; break;
                default: return;
            }
            dp.Enforcement = OnOffValue.FromBoolean(true);
            if (!string.IsNullOrEmpty(password))
            {
                byte[] salt = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(salt);
                }
                const int spin = 100000;
                using (SHA512 sha = SHA512.Create())
                {
                    byte[] hash = sha.ComputeHash(salt.Concat(Encoding.Unicode.GetBytes(password)).ToArray());
                    for (int i = 0; i < spin; i++)
                    {
                        hash = sha.ComputeHash(hash.Concat(BitConverter.GetBytes(i)).ToArray());
                    }
                    dp.AlgorithmName = "SHA-512";
                    dp.HashValue = System.Convert.ToBase64String(hash);
                    dp.SaltValue = System.Convert.ToBase64String(salt);
                    dp.SpinCount = spin;
                }
            }
            sp.Settings.PrependChild(dp);
        }

        /// <summary>
        /// 把另一文档（节）导入本文档，返回可追加的副本
        /// </summary>
        public Node ImportNode(Node srcNode, bool isImportChildren, ImportFormatMode importFormatMode)
        {
            Section s = srcNode as Section;
            if (s == null)
            {
                throw new NotSupportedException("ImportNode: only sections are imported");
            }
            return s.Detach(this);
        }

        /// <summary>
        /// 追加一节（ImportNode 的结果）
        /// </summary>
        public Node AppendChild(Node newChild)
        {
            Section s = newChild as Section;
            if (s == null)
            {
                throw new NotSupportedException("AppendChild: only sections are appended");
            }
            Section detached = s.Doc == this && s.IsDetached ? s : s.Detach(this);
            AppendSection(detached);
            return detached;
        }

        /// <summary>
        /// 把另一个文档的各节接在本文档之后
        /// </summary>
        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            foreach (Section s in srcDoc.Sections.ToList())
            {
                AppendSection(s.Detach(this));
            }
        }

        /// <summary>
        /// 清空全部内容
        /// </summary>
        public void RemoveAllChildren()
        {
            BodyElement.RemoveAllChildren();
        }

        internal void AppendSection(Section detached)
        {
            W.Body body = BodyElement;
            W.SectionProperties bodySp = body.Elements<W.SectionProperties>().LastOrDefault();
            if (body.ChildElements.Any(e => !(e is W.SectionProperties)))
            {
                // 当前最后一节的节属性移入其末段
                W.SectionProperties closeSp = bodySp != null ? (W.SectionProperties)bodySp.CloneNode(true) : new W.SectionProperties();
                OpenXmlElement last = body.ChildElements.LastOrDefault(e => !(e is W.SectionProperties));
                W.Paragraph lastPara = last as W.Paragraph;
                if (lastPara == null || (lastPara.ParagraphProperties != null && lastPara.ParagraphProperties.SectionProperties != null))
                {
                    lastPara = new W.Paragraph();
                    body.InsertAfter(lastPara, last);
                }
                Nodes.EnsurePPr(lastPara).SectionProperties = closeSp;
            }
            if (bodySp != null)
            {
                bodySp.Remove();
            }
            foreach (OpenXmlElement e in detached.DetachedElements)
            {
                body.AppendChild(e);
            }
            body.AppendChild(detached.DetachedSectPr);
        }

        /// <summary>
        /// 保存（格式按扩展名）
        /// </summary>
        public void Save(string fileName)
        {
            string ext = (Path.GetExtension(fileName) ?? "").ToLowerInvariant();
            SaveFormat format = ext == ".pdf" ? SaveFormat.Pdf
                : ext == ".doc" ? SaveFormat.Doc
                : ext == ".html" || ext == ".htm" ? SaveFormat.Html
                : ext == ".txt" ? SaveFormat.Text
                : SaveFormat.Docx;
            Save(fileName, format);
        }

        /// <summary>
        /// 按 PDF 选项保存
        /// </summary>
        public void Save(string fileName, SaveOptions saveOptions)
        {
            Save(fileName, saveOptions.SaveFormat);
        }

        /// <summary>
        /// 按指定格式保存
        /// </summary>
        public void Save(string fileName, SaveFormat saveFormat)
        {
            byte[] docx = ToDocxBytes();
            switch (saveFormat)
            {
                case SaveFormat.Docx:
                    File.WriteAllBytes(fileName, docx);
                    break;
                case SaveFormat.Text:
                    File.WriteAllText(fileName, GetText().Replace("\r", "\r\n"), Encoding.UTF8);
                    break;
                case SaveFormat.Pdf:
                    LibreOffice.ConvertBytes(docx, ".docx", "pdf", fileName);
                    break;
                case SaveFormat.Html:
                    LibreOffice.ConvertBytes(docx, ".docx", "html", fileName);
                    break;
                case SaveFormat.Doc:
                    LibreOffice.ConvertBytes(docx, ".docx", "doc", fileName);
                    break;
                default:
                    throw new NotSupportedException("SaveFormat " + saveFormat);
            }
        }

        internal byte[] ToDocxBytes()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (OpenXmlPackage copy = Package.Clone(ms))
                {
                    // 克隆不带核心属性，单独复制
                    DocumentFormat.OpenXml.Packaging.IPackageProperties from = Package.PackageProperties, to = copy.PackageProperties;
                    to.Title = from.Title;
                    to.Subject = from.Subject;
                    to.Creator = from.Creator;
                    to.Keywords = from.Keywords;
                    to.Description = from.Description;
                    to.LastModifiedBy = from.LastModifiedBy;
                    to.Created = from.Created;
                    to.Modified = from.Modified;
                }
                return ms.ToArray();
            }
        }
    }

    /// <summary>
    /// 内置文档属性
    /// </summary>
    public class BuiltInDocumentProperties
    {
        private readonly WordprocessingDocument package;

        internal BuiltInDocumentProperties(WordprocessingDocument package)
        {
            this.package = package;
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return package.PackageProperties.Title; }
            set { package.PackageProperties.Title = value; }
        }
    }

    /// <summary>
    /// 写保护设置
    /// </summary>
    public class WriteProtection
    {
        private readonly WordprocessingDocument package;

        internal WriteProtection(WordprocessingDocument package)
        {
            this.package = package;
        }

        /// <summary>
        /// 是否设置了写保护密码
        /// </summary>
        public bool IsWriteProtected
        {
            get
            {
                DocumentSettingsPart sp = package.MainDocumentPart.DocumentSettingsPart;
                return sp != null && sp.Settings != null && sp.Settings.GetFirstChild<W.WriteProtection>() != null;
            }
        }
    }
}
