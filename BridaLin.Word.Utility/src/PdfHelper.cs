using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BridaLin.ViewModel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PdfSharp.Pdf.IO;

namespace BridaLin.Common.Utility.PdfMerge
{
    /// <summary>
    /// 投标文件章节的 Word 合并、Word 转 PDF、PDF 合并与表格生成 PDF
    /// </summary>
    public static class PdfHelper
    {
        /// <summary>
        /// 表格 PDF 所用中文字体
        /// </summary>
        private const string ChineseFontFile = "/usr/share/fonts/truetype/droid/DroidSansFallbackFull.ttf";

        /// <summary>
        /// 表格 PDF 中数字与西文所用字体（中文字体不含 ASCII 字形）
        /// </summary>
        private const string LatinFontFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

        /// <summary>
        /// 按章节顺序把各章节 Word 文件合并为一个文档（格式按 outPath 扩展名）
        /// </summary>
        public static void MergeWordFile(List<FileChapterVM> lstChapter, string outPath)
        {
            List<string> files = ExistingFiles(lstChapter);
            if (files.Count == 0)
            {
                return;
            }
            Aspose.Words.Document doc = new Aspose.Words.Document(files[0]);
            for (int i = 1; i < files.Count; i++)
            {
                doc.AppendDocument(new Aspose.Words.Document(files[i]), Aspose.Words.ImportFormatMode.KeepSourceFormatting);
            }
            CreateDir(outPath);
            doc.Save(outPath);
        }

        /// <summary>
        /// Word 文件转为 PDF
        /// </summary>
        public static void Word2PDF(string wordPath, string pdfPath)
        {
            Aspose.Words.Document doc = new Aspose.Words.Document(wordPath);
            CreateDir(pdfPath);
            doc.Save(pdfPath, Aspose.Words.SaveFormat.Pdf);
        }

        /// <summary>
        /// 按章节顺序合并各章节 PDF（iTextSharp）
        /// </summary>
        public static void MergePDFFilesByiTextSharp(List<FileChapterVM> lstChapter, string outPdfPath)
        {
            List<string> files = ExistingFiles(lstChapter);
            if (files.Count == 0)
            {
                return;
            }
            CreateDir(outPdfPath);
            using (FileStream fs = new FileStream(outPdfPath, FileMode.Create))
            {
                Document document = new Document();
                PdfCopy copy = new PdfCopy(document, fs);
                document.Open();
                foreach (string file in files)
                {
                    iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(file);
                    for (int i = 1; i <= reader.NumberOfPages; i++)
                    {
                        copy.AddPage(copy.GetImportedPage(reader, i));
                    }
                    copy.FreeReader(reader);
                    reader.Close();
                }
                document.Close();
            }
        }

        /// <summary>
        /// 按章节顺序合并各章节 PDF（PDFsharp）
        /// </summary>
        public static void MergePDFFiles(List<FileChapterVM> lstChapter, string outPdfPath)
        {
            List<string> files = ExistingFiles(lstChapter);
            if (files.Count == 0)
            {
                return;
            }
            using (PdfSharp.Pdf.PdfDocument output = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (string file in files)
                {
                    using (PdfSharp.Pdf.PdfDocument input = PdfSharp.Pdf.IO.PdfReader.Open(file, PdfDocumentOpenMode.Import))
                    {
                        foreach (PdfSharp.Pdf.PdfPage page in input.Pages)
                        {
                            output.AddPage(page);
                        }
                    }
                }
                CreateDir(outPdfPath);
                output.Save(outPdfPath);
            }
        }

        /// <summary>
        /// 把表格（列标题为 Caption）写成横向 A4 的 PDF 表格，成功返回 true
        /// </summary>
        public static bool ConvertDataTableToPDF(DataTable dt, string pdfPath, int fontSize)
        {
            if (dt == null || dt.Columns.Count == 0)
            {
                return false;
            }
            CreateDir(pdfPath);
            BaseFont baseFont = BaseFont.CreateFont(ChineseFontFile, BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            Font font = new Font(baseFont, fontSize);
            FontSelector selector = new FontSelector();
            selector.AddFont(new Font(BaseFont.CreateFont(LatinFontFile, BaseFont.IDENTITY_H, BaseFont.EMBEDDED), fontSize));
            selector.AddFont(font);
            using (FileStream fs = new FileStream(pdfPath, FileMode.Create))
            {
                Document document = new Document(PageSize.A4.Rotate());
                PdfWriter.GetInstance(document, fs);
                document.Open();
                PdfPTable table = new PdfPTable(dt.Columns.Count);
                table.WidthPercentage = 100;
                foreach (DataColumn column in dt.Columns)
                {
                    table.AddCell(selector.Process(column.Caption));
                }
                foreach (DataRow row in dt.Rows)
                {
                    foreach (DataColumn column in dt.Columns)
                    {
                        table.AddCell(selector.Process(row[column] == null ? "" : row[column].ToString()));
                    }
                }
                document.Add(table);
                document.Close();
            }
            return true;
        }

        /// <summary>
        /// 章节中存在的文件路径（保持章节顺序）
        /// </summary>
        private static List<string> ExistingFiles(List<FileChapterVM> lstChapter)
        {
            if (lstChapter == null)
            {
                return new List<string>();
            }
            return lstChapter.Where(c => !string.IsNullOrEmpty(c.FilePath) && File.Exists(c.FilePath)).Select(c => c.FilePath).ToList();
        }

        private static void CreateDir(string filePath)
        {
            string dir = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }
    }
}
