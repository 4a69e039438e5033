/*
 * Splits Word documents into one .doc and, where asked, one .pdf file per heading-level chapter.
 * It also reads a document's chapter outline, converts documents to PDF, writes DataTables into
 * Word tables, and parses bookmarked tables into view models. The split path runs in this order:
 * SelectTopicStarts collects heading paragraphs up to a level, InsertSectionBreaks makes each of
 * them start its own section, and SavePdfTopics or SaveDocTopics then groups sections into Topic
 * objects and writes each group through SaveWordTopic and SavePdfTopic. GetMaxLeval,
 * MakeTopicFileName, MakeTopicTitle and GetStandardText supply heading levels and cleaned text to
 * these steps. The table parsers find their tables by the bookmarks those tables contain, and two
 * of them also load and save XML through XMLHelp.
 */
using Aspose.Words;
using Aspose.Words.Saving;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.ViewModel;
using BridaLin.ViewModel.AdminWin;

namespace BridaLin.Word.Utility
{
    /// <summary>
    /// Holds no state of its own apart from the ProtectPassword field; the table parsers also read
    /// GlobalVariable for paths and the current user.
    /// </summary>
    public static class OfficeWordHelper
    {
        /// <summary>
        /// pdf 分割
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="outPath"></param>
        /// <param name="HeadLevel"></param>
        /// <returns></returns>
        public static List<FileChapterVM> Split(string FileName, string outPath, int HeadLevel)
        {
            // The list is created outside the try so the catch can return it; a failure while
            // loading or splitting is logged and yields this list, normally still empty.
            List<FileChapterVM> lstFileChapter = new List<FileChapterVM>();
            try
            {
                // FileShare.ReadWrite lets other processes keep the source open for reading and
                // writing while it is read here; the stream is disposed only after every topic
                // file has been written.
                using (FileStream fileStream = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                {
                    Document doc = new Document(fileStream);
                    // Order matters: heading paragraphs are collected first, then
                    // InsertSectionBreaks makes each one the first paragraph of its own section,
                    // which SavePdfTopics relies on when it takes a section's first paragraph as
                    // the topic heading.
                    ArrayList arrayList = SelectTopicStarts(doc, HeadLevel);
                    InsertSectionBreaks(arrayList, doc);
                    // Writes a .doc and a .pdf per topic into outPath and returns the topics in
                    // document order, with the cover topic first when the document opens without a
                    // heading.
                    ArrayList lstTopic = SavePdfTopics(doc, outPath, HeadLevel);
                    int i = 1;
                    // Each topic becomes a chapter with a fresh GUID and a 1-based SortNum in
                    // topic order, e.g. cover 1, first heading chapter 2; the three status strings
                    // are fixed for every new chapter.
                    foreach (Topic topic in lstTopic)
                    {
                        FileChapterVM chapterVM = new FileChapterVM();
                        chapterVM.ChapterID = Guid.NewGuid().ToString();
                        chapterVM.FilePath = topic.FileName;
                        chapterVM.FileChapterType = topic.TopicType;
                        chapterVM.SortNum = i++;
                        chapterVM.ChapterName = topic.Title;
                        chapterVM.IsSign = "未签章";
                        chapterVM.IsCreate = "未生成";
                        chapterVM.IsTransform = "已转换";
                        lstFileChapter.Add(chapterVM);
                    }
                    return lstFileChapter;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteException(ex);
                return lstFileChapter;
            }
        }
        /// <summary>
        /// //pdf拆分 重载
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="outPath"></param>
        /// <param name="HeadLevel"></param>
        /// <returns></returns>
        public static List<FileChapterVM> Split(string FileName, string outPath, int HeadLevel, List<FileChapterVM> inFileChapterVM)
        {
            // Same split as the three-argument Split, but only sections whose title equals a
            // ChapterName in inFileChapterVM become topics, and each keeps that chapter's
            // ChapterID instead of receiving a new one.
            List<FileChapterVM> lstFileChapter = new List<FileChapterVM>();
            try
            {
                // Loads straight from the path instead of through a shared-read stream as the
                // other split methods do.
                Document doc = new Document(FileName);
                ArrayList arrayList = SelectTopicStarts(doc, HeadLevel);
                InsertSectionBreaks(arrayList, doc);
                ArrayList lstTopic = SavePdfTopics(doc, outPath, HeadLevel, inFileChapterVM);
                int i = 1;
                foreach (Topic topic in lstTopic)
                {
                    string chapterID = string.Empty;
                    // The cover topic carries the GUID that SavePdfTopics generated for it; every
                    // other topic already holds the ChapterID of a matching entry in
                    // inFileChapterVM, so the Find below returns that same ID.
                    if (topic.Title == "封面")
                    {
                        chapterID = topic.ChapterID;
                    }
                    else
                    {
                        // Find matches on ChapterID, which SavePdfTopics copied from the first
                        // inFileChapterVM entry whose ChapterName equals the topic title.
                        chapterID = inFileChapterVM.Find(c => c.ChapterID == topic.ChapterID).ChapterID;
                    }

                    FileChapterVM chapterVM = new FileChapterVM();
                    chapterVM.ChapterID = chapterID;
                    chapterVM.FilePath = topic.FileName;
                    chapterVM.FileChapterType = topic.TopicType;
                    // SortNum restarts at 1 and follows the order of sections in the document, not
                    // the order of inFileChapterVM.
                    chapterVM.SortNum = i++;
                    chapterVM.ChapterName = topic.Title;
                    chapterVM.IsSign = "未签章";
                    chapterVM.IsCreate = "未生成";
                    chapterVM.IsTransform = "已转换";
                    lstFileChapter.Add(chapterVM);
                }
                return lstFileChapter;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteException(ex);
                return lstFileChapter;
            }
        }
        /// <summary>
        /// //doc拆分
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="outPath"></param>
        /// <param name="HeadLevel"></param>
        /// <returns></returns>
        public static List<FileChapterVM> SplitDoc(string FileName, string outPath, int HeadLevel)
        {
            // Declared outside the try so the catch can return it after logging.
            List<FileChapterVM> lstFileChapter = new List<FileChapterVM>();
            try
            {
                // Shared read lets other processes keep the file open while it is loaded and
                // split.
                using (FileStream fileStream = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                {
                    Document doc = new Document(fileStream);
                    ArrayList arrayList = SelectTopicStarts(doc, HeadLevel);
                    InsertSectionBreaks(arrayList, doc);
                    // SaveDocTopics writes only .doc files, so FilePath points at the .doc output
                    // of each topic.
                    ArrayList lstTopic = SaveDocTopics(doc, outPath, HeadLevel);
                    int i = 1;
                    foreach (Topic topic in lstTopic)
                    {
                        // Every chapter gets a new GUID except the cover, which keeps the GUID
                        // SaveDocTopics assigned to it.
                        string chapterID = Guid.NewGuid().ToString();
                        if (topic.Title == "封面")
                        {
                            chapterID = topic.ChapterID;
                        }
                        FileChapterVM chapterVM = new FileChapterVM();
                        chapterVM.ChapterID = chapterID;
                        chapterVM.FilePath = topic.FileName;
                        chapterVM.FileChapterType = topic.TopicType;
                        chapterVM.SortNum = i++;
                        chapterVM.ChapterName = topic.Title;
                        chapterVM.IsSign = "未签章";
                        chapterVM.IsCreate = "未生成";
                        chapterVM.IsTransform = "已转换";
                        lstFileChapter.Add(chapterVM);
                    }
                    return lstFileChapter;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteException(ex);
                return lstFileChapter;
            }
        }
        /// <summary>
        /// 将doc文档分割成章节doc文档
        /// </summary>
        /// <param name="mDoc"></param>
        /// <param name="outPath"></param>
        /// <param name="maxLevel"></param>
        /// <returns></returns>
        private static ArrayList SaveDocTopics(Document mDoc, string outPath, int maxLevel)
        {
            //list for storing extracted topics
            ArrayList lstTpoics = new ArrayList();
            // Field-end control character, stripped from file names and titles together with the
            // other control characters.
            string fieldEndChar = "\x15";
            //Save the main part of the document
            int section_index = 0;
            // First pass decides which sections start a topic. section_index is incremented on
            // every path, including skipped sections, so it always equals the section's position
            // in mDoc.Sections; the second pass uses it as the starting index.
            foreach (Section section in mDoc.Sections)
            {
                // Used only to detect empty sections: after trimming, page breaks, line ends and
                // the literal "&#x15;" are removed.
                string sectionText1 = section.GetText().Trim().Replace(ControlChar.PageBreak, "").Replace("\n", "").Replace("\r", "").Replace("&#x15;", "");
                // An empty section never starts a topic, but the second pass can still append it
                // to the topic before it.
                if (string.IsNullOrEmpty(sectionText1))
                {
                    section_index++;
                    continue;
                }
                // Smallest heading identifier in the section, or 10 when none qualifies; a value
                // above maxLevel means the section has no heading at the split level.
                int maxLeval = GetMaxLeval(section);
                // If the first section has no split-level heading, a cover topic is added with
                // sectionIndex -1 and no content, so the second pass fills it from index 0 up to
                // the first heading section. An empty first section is skipped above and so
                // produces no cover.
                if (maxLeval > maxLevel && section_index == 0)
                {
                    Topic topic1 = new Topic("封面", Path.Combine(outPath, "封面.doc"));
                    topic1.ChapterID = Guid.NewGuid().ToString();
                    topic1.TopicType = 0;
                    topic1.sectionIndex = -1;
                    lstTpoics.Add(topic1);
                }
                // Sections without a split-level heading are left for the second pass, which
                // appends them to the preceding topic.
                if (maxLeval > maxLevel)
                {
                    section_index++;
                    continue;
                }

                // PageBreak issue
                if (section.Body.FirstParagraph != null)
                {
                    // Clearing PageBreakBefore and the page-break characters keeps a stray break
                    // out of the heading text and off the top of the saved chapter.
                    if (section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore) { section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore = false; }

                    // Run text is edited in place, so these removals also change the shared
                    // document that the sections are later imported from.
                    foreach (Run run in section.Body.FirstParagraph.Runs)
                    {
                        if (run.Text.Contains(ControlChar.PageBreak))
                            run.Text = run.Text.Replace(ControlChar.PageBreak, string.Empty);
                    }
                    //extract text
                    string paraText = section.Body.FirstParagraph.GetText();

                    // MakeTopicFileName keeps only letters and digits and turns spaces into
                    // underscores, e.g. "1.2 概述\r" becomes "12_概述"; the result is then trimmed.
                    string fileName = MakeTopicFileName(paraText)
                        .Replace("​​", "\x15" + "\x15").Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "").Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
                    // A heading made only of punctuation or control characters yields an empty
                    // name. The fallback depends on position: section 0 gives 封面, section 1 gives
                    // 目录, others give "文档 " plus the index, e.g. "文档 5".
                    if (fileName == "")
                    {//首页 目录 
                        if (section_index == 0)
                        {
                            fileName = "封面";
                        }
                        else if (section_index == 1)
                        {
                            fileName = "目录";
                        }
                        else
                            fileName = "文档 " + section_index;
                    }
                    // Unlike the file name, the title keeps spaces and punctuation; only the final
                    // paragraph mark and control characters are removed.
                    string title = MakeTopicTitle(paraText)
                        .Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "").Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
                    if (title == "")
                    {//首页 目录 
                        if (section_index == 0)
                        {
                            title = "封面";
                        }
                        else if (section_index == 1)
                        {
                            title = "目录";
                        }
                        else
                            title = "文档 " + section_index;
                    }
                    // Every section whose highest heading is level 1 is named 封面, in both title
                    // and file name, whatever its heading says.
                    if (maxLeval == 1)
                    {
                        title = "封面";
                        fileName = "封面";
                    }
                    // outPath is joined here, so topic.FileName holds the full .doc path.
                    fileName = Path.Combine(outPath, fileName + ".doc");

                    Topic topic = new Topic(title, fileName);
                    // The type starts at 0 and the bookmark checks below raise it; each later
                    // check overrides the earlier ones, so the precedence is 4 over 3 over 1 over
                    // 2. A section holding both PO_EvalConform and PO_MaterialList bookmarks ends
                    // as type 4.
                    topic.TopicType = 0;
                    //TopicType 1 开标 2 合规审查 3 投标人资质 4 商务偏差 5 技术偏差 6 算术确认
                    //拆分的章节类型:0 一般类型  1开标一览表  2初步评审(符合性审查) 3投标人资质  4商务偏差 5技术偏差  6算术性误差复核
                    topic.sectionIndex = section_index;
                    // Content starts with the heading section; the second pass appends the
                    // sections that follow it.
                    topic.Content.Add(section);
                    topic.ChapterID = Guid.NewGuid().ToString();
                    // Exact-name lookup that yields null when the section has no such bookmark;
                    // the loops below use Contains, so suffixed names such as PO_BidOpeningList_1
                    // also match.
                    Bookmark mar = section.Body.Range.Bookmarks["PO_EvalConform"];
                    if (mar != null)//合规性审查
                    {
                        topic.TopicType = 2;
                    }
                    foreach (Bookmark bMark in section.Body.Range.Bookmarks)
                    {
                        if (bMark.Name.Contains("PO_BidOpeningList"))//开标一览
                        {
                            topic.TopicType = 1;
                            break;
                        }
                    }
                    foreach (Bookmark bMark in section.Body.Range.Bookmarks)
                    {
                        if (bMark.Name.Contains("PO_BidderStructStart"))//投标人资质
                        {
                            topic.TopicType = 3;
                            break;
                        }
                    }
                    foreach (Bookmark bMark in section.Body.Range.Bookmarks)
                    {
                        if (bMark.Name.Contains("PO_MaterialList"))//商务偏差
                        {
                            topic.TopicType = 4;
                            break;
                        }
                    }


                    // Topics are added in section order, which the second pass and the callers'
                    // SortNum numbering depend on.
                    lstTpoics.Add(topic);
                }
                section_index++;

            }

            //Save rest of topics
            foreach (Topic topic in lstTpoics)
            {
                // Second pass: each topic takes the sections after its start until the next
                // section whose highest heading is within maxLevel. With maxLevel 2 and sections 0
                // (no heading), 1 (no heading), 2 (Heading1), 3 (Heading3 only), the cover (-1)
                // takes sections 0 and 1, and the topic at 2 takes sections 2 and 3.
                for (int i = topic.sectionIndex + 1; i < mDoc.Sections.Count; i++)
                {
                    Section section = mDoc.Sections[i];
                    // GetMaxLeval also strips page-break characters from the runs it scans, so
                    // this call edits the section.
                    int maxLeval = GetMaxLeval(section);
                    if (maxLeval <= maxLevel)
                    {
                        break;
                    }
                    topic.Content.Add(section);
                }
                // topic.FileName already includes outPath; when outPath is absolute, Path.Combine
                // returns the rooted second path unchanged. The .pdf replacement matches nothing
                // here because these names end in .doc.
                string outDocPath = Path.Combine(outPath, topic.FileName.Replace(".pdf", ".doc"));
                // The Section nodes are imported into a new document per topic; mDoc itself is
                // never saved.
                SaveWordTopic(topic.Content, outDocPath, topic.Title);
            }

            return lstTpoics;
        }

        /// <summary>
        /// 找到要分段的开始的段落
        /// select topic's start paragraphs
        /// </summary>
        private static ArrayList SelectTopicStarts(Document mDoc, int HeadLevel)
        {
            //select all paragraphs
            NodeCollection NodList = mDoc.GetChildNodes(NodeType.Paragraph, true);
            // Paragraph nodes in document order, later passed to InsertSectionBreaks.
            ArrayList arrayList = new ArrayList();
            string fieldEndChar = "\x15";
            // The deep search returns paragraphs anywhere in the document, including table cells,
            // headers and footers, so heading-styled paragraphs in those places are also checked.
            foreach (Paragraph para in NodList)
            {
                // Page-break characters are removed from every paragraph in the document, not only
                // from headings, before any section break is inserted.
                foreach (Run run in para.Runs)
                {
                    if (run.Text.Contains(ControlChar.PageBreak))
                    {
                        run.Text = run.Text.Replace(ControlChar.PageBreak, string.Empty);
                    }
                }
                StyleIdentifier paraStyleID = para.ParagraphFormat.StyleIdentifier;

                //select all toc paragraphs having specified style. for example: TOC1, TOC2
                string txt = para.Range.Text
                    .Replace("​​", "\x15" + "\x15")
                    .Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "")
                    .Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
                // A paragraph is chosen when its style identifier, read as a number, is at most
                // HeadLevel and is not Normal, and its cleaned text is not empty. With the
                // built-in Heading1 to Heading9 numbered 1 to 9, HeadLevel 2 selects Heading1 and
                // Heading2 paragraphs. Empty heading paragraphs are skipped, so they never open a
                // section.
                if ((int)paraStyleID <= HeadLevel && paraStyleID != StyleIdentifier.Normal && !string.IsNullOrEmpty(txt))
                {
                    arrayList.Add(para);
                }
            }
            return arrayList;
        }

        /// <summary>
        /// 查找pdf中的索引信息
        /// </summary>
        /// <param name="FilePath">pdf路径</param>
        /// <param name="HeadLevel">等级</param>
        public static List<FileChapterVM> PickupFileChapter(string FilePath, int HeadLevel)
        {
            // Returned empty when the file does not exist or loading fails before any section is
            // read.
            List<FileChapterVM> lstRes = new List<FileChapterVM>();
            ArrayList arrayList = new ArrayList();

            if (File.Exists(FilePath))
            {
                try
                {
                    // All edits below are made in memory only; the file is not saved back.
                    Document doc = new Document(FilePath);
                    NodeCollection NodList = doc.GetChildNodes(NodeType.Paragraph, true);
                    string fieldEndChar = "\x15";

                    // Same selection rule as SelectTopicStarts, written inline.
                    foreach (Paragraph para in NodList)
                    {
                        foreach (Run run in para.Runs)
                        {
                            if (run.Text.Contains(ControlChar.PageBreak))
                            {
                                run.Text = run.Text.Replace(ControlChar.PageBreak, string.Empty);
                            }
                        }

                        var paraStyleID = para.ParagraphFormat.StyleIdentifier;
                        string txt = para.Range.Text
                            .Replace("​​", "\x15" + "\x15")
                            .Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "")
                            .Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
                        if ((int)paraStyleID <= HeadLevel && paraStyleID != StyleIdentifier.Normal && !string.IsNullOrEmpty(txt))
                        {
                            arrayList.Add(para);
                        }
                    }
                    // After this call each selected heading starts its own section, so a section's
                    // first paragraph is its heading.
                    InsertSectionBreaks(arrayList, doc);
                    int sortNum = 0;
                    string pID = string.Empty;
                    for (int i = 0; i < doc.Sections.Count; i++)
                    {
                        Aspose.Words.Section section = doc.Sections[i];
                        if (section.Body.FirstParagraph == null)
                            continue;
                        // extract text
                        string paraText = section.Body.FirstParagraph.GetText();

                        // MakeTopicTitle removes the final paragraph mark before the control
                        // characters are stripped.
                        string title = MakeTopicTitle(paraText)
                         .Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "")
                         .Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
                        // Sections whose first paragraph has no text after cleaning are skipped.
                        if (string.IsNullOrEmpty(title))
                            continue;

                        int maxLeval = GetMaxLeval(section);
                        // Sections with no heading at HeadLevel or above are skipped, so only
                        // heading sections become chapters.
                        if (maxLeval > HeadLevel)
                        {
                            continue;
                        }
                        FileChapterVM chapter = new FileChapterVM();
                        chapter.ChapterID = Guid.NewGuid().ToString();
                        chapter.ChapterName = title;
                        // Level is the highest heading in the section, e.g. 2 for a section
                        // holding Heading2 and Heading3 paragraphs.
                        chapter.Level = maxLeval;
                        // A level-1 section is renamed 封面 and becomes a root: its parent is the
                        // string form of Guid.Empty, and its ID becomes the parent of the chapters
                        // that follow.
                        if (maxLeval == 1)//首页 目录 
                        {
                            chapter.ChapterName = "封面";
                            chapter.ChapterParentID = Guid.Empty.ToString();
                            pID = chapter.ChapterID;
                        }
                        else
                        {
                            // Deeper chapters hang under the latest level-1 chapter, and those
                            // before any level-1 chapter get an empty-string parent. For levels 1,
                            // 2, 2, 1, 3, chapters two and three belong to the first, and chapter
                            // five belongs to the fourth.
                            chapter.ChapterParentID = pID;
                        }


                        // SortNum starts at 0 here, while the Split methods start at 1.
                        chapter.SortNum = sortNum++;
                        lstRes.Add(chapter);
                    }
                    return lstRes;
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteException(ex);

                    // After logging, FileHelp.KillHandleProcess is called with the source path,
                    // and the chapters gathered so far are returned.
                    FileHelp.KillHandleProcess(FilePath);
                }

            }
            return lstRes;
        }

        /// <summary>
        /// 获取整个段落的最大等级
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        private static int GetMaxLeval(Aspose.Words.Section section)
        {
            // Start value for the search, returned when no non-empty, non-Normal paragraph has an
            // identifier of 10 or less; callers treat any result above their level limit as a
            // section without a heading.
            int maxLeval = 10;
            NodeCollection NodList = section.GetChildNodes(NodeType.Paragraph, true);
            foreach (Paragraph para in NodList)
            {
                // Empty-line test: paragraphs holding only whitespace, page breaks, line ends or
                // the literal "&#x15;" are ignored.
                if (para.GetText().Trim().Replace("\x0c", "").Replace("\n", "").Replace("\r", "").Replace("&#x15;", "") == "")//空行
                {
                    continue;
                }
                // Side effect: page-break characters are removed from every paragraph this method
                // scans.
                foreach (Run run in para.Runs)
                {
                    if (run.Text.Contains(ControlChar.PageBreak))
                    {
                        run.Text = run.Text.Replace(ControlChar.PageBreak, string.Empty);
                    }
                }
                StyleIdentifier paraStyleID = para.ParagraphFormat.StyleIdentifier;

                //select all toc paragraphs having specified style. for example: TOC1, TOC2
                if ((int)paraStyleID <= maxLeval && paraStyleID != StyleIdentifier.Normal)
                {
                    maxLeval = (int)paraStyleID;
                }
            }
            return maxLeval;
        }

        /// <summary>
        /// 章节分开
        /// Insert a page break after each paragraph
        /// </summary>
        private static void InsertSectionBreaks(ArrayList topicStartParas, Document mDoc)
        {
            // Preparation pass: every existing section is set to start continuously, and its first
            // and last paragraphs lose their page breaks, so only the breaks inserted below start
            // new pages.
            foreach (Section section in mDoc.Sections)
            {
                //首先清空章节PageBreakBefore
                section.PageSetup.SectionStart = SectionStart.Continuous;
                // Clearing PageBreakBefore on the first paragraph prevents a second page break on
                // top of the new-page section break.
                if (section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore)
                {
                    section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore = false;
                }
                foreach (Run run in section.Body.FirstParagraph.Runs)
                {
                    if (run.Text.Contains(ControlChar.PageBreak))
                        run.Text = run.Text.Replace(ControlChar.PageBreak, string.Empty);
                }

                // The last paragraph is cleaned too, so a trailing break does not leave a blank
                // page before the next chapter.
                foreach (Run run in section.Body.LastParagraph.Runs)
                {
                    if (run.Text.Contains(ControlChar.PageBreak))
                        run.Text = run.Text.Replace(ControlChar.PageBreak, string.Empty);
                }
            }

            //开始章节分开
            DocumentBuilder builder = new DocumentBuilder(mDoc);

            // Each heading that is not already first in its section gets a new-page section break
            // inserted before it, so the heading opens a new section.
            foreach (Paragraph startPara in topicStartParas)
            {
                Section parentSection = startPara.ParentSection;

                // Paragraphs with no parent section, no body or no child nodes are skipped, since
                // the builder needs a child node to move to.
                if (parentSection == null || parentSection.Body == null || startPara.FirstChild == null)
                    continue;

                if (startPara != parentSection.Body.FirstParagraph && startPara.FirstChild != null)
                {
                    // Moving to the first child puts the cursor at the start of the heading text,
                    // so the break lands just before it.
                    builder.MoveTo(startPara.FirstChild);
                    builder.InsertBreak(BreakType.SectionBreakNewPage);
                    // Removes the last paragraph of the section that was captured before the break
                    // was inserted; the null check covers a body left without paragraphs.
                    if (parentSection.Body.LastParagraph != null)
                        parentSection.Body.LastParagraph.Remove();
                }
            }
        }

        /// <summary>
        /// Subdivide documents into subdocuments
        /// </summary>
        private static ArrayList SavePdfTopics(Document mDoc, string outPath, int maxLevel)
        {
            //list for storing extracted topics
            ArrayList lstTpoics = new ArrayList();
            // Field-end control character, stripped from file names and titles.
            string fieldEndChar = "\x15";
            //Save the main part of the document
            int section_index = 0;
            // Same first pass as SaveDocTopics; section_index stays equal to each section's
            // position because every path increments it.
            foreach (Aspose.Words.Section section in mDoc.Sections)
            {
                string sectionText1 = section.GetText().Trim().Replace(ControlChar.PageBreak, "").Replace("\n", "").Replace("\r", "").Replace("&#x15;", "");
                if (string.IsNullOrEmpty(sectionText1))
                {
                    section_index++;
                    continue;
                }
                int maxLeval = GetMaxLeval(section);
                // Same cover rule as SaveDocTopics, but this cover topic gets no ChapterID; the
                // three-argument Split assigns its own GUIDs.
                if (maxLeval > maxLevel && section_index == 0)
                {
                    Topic topic1 = new Topic("封面", Path.Combine(outPath, "封面.pdf"));
                    topic1.TopicType = 0;
                    topic1.sectionIndex = -1;
                    lstTpoics.Add(topic1);
                }
                if (maxLeval > maxLevel)
                {
                    section_index++;
                    continue;
                }

                // PageBreak issue
                if (section.Body.FirstParagraph != null)
                {
                    if (section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore)
                    {
                        section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore = false;
                    }

                    // Runs are edited in place, so the cleaned heading also goes into the saved
                    // .doc and .pdf.
                    foreach (Run run in section.Body.FirstParagraph.Runs)
                    {
                        if (run.Text.Contains(ControlChar.PageBreak))
                        {
                            run.Text = run.Text.Replace(ControlChar.PageBreak, string.Empty);
                        }
                        // Runs containing HYPERLINK are blanked in the document, which removes
                        // hyperlink field-code text from the heading before its text is collected.
                        if (run.Text.Contains("HYPERLINK"))
                        {
                            run.Text = string.Empty;
                        }
                    }
                    // The text is built from runs only, so field start, separator and end nodes,
                    // which are not runs, add nothing, and there is no trailing paragraph mark to
                    // cut off.
                    var array = section.Body.FirstParagraph.Runs.ToArray().Select(item => item.Text).ToArray();
                    string paraText = string.Join("", array);

                    // Letters and digits only, with spaces as underscores; e.g. "第1章 投标函" gives
                    // "第1章_投标函".
                    string fileName = MakeTopicFileName(paraText)
                        .Replace("​​", "\x15" + "\x15")
                        .Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "")
                        .Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
                    // Same position-based fallback as SaveDocTopics: 封面 for section 0, 目录 for
                    // section 1, otherwise "文档 " plus the index.
                    if (fileName == "")
                    {//首页 目录 
                        if (section_index == 0)
                        {
                            fileName = "封面";
                        }
                        else if (section_index == 1)
                        {
                            fileName = "目录";
                        }
                        else
                            fileName = "文档 " + section_index;
                    }
                    // Full .pdf path; the matching .doc path is derived from it in the second
                    // pass.
                    fileName = Path.Combine(outPath, fileName + ".pdf");

                    // Title is the run text with control characters removed and trimmed; spaces
                    // and punctuation are kept.
                    string title = paraText
                        .Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "")
                        .Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
                    if (title == "")
                    {//首页 目录 
                        if (section_index == 0)
                        {
                            title = "封面";
                        }
                        else if (section_index == 1)
                        {
                            title = "目录";
                        }
                        else
                            title = "文档 " + section_index;
                    }

                    // In this variant a level-1 section keeps its own heading text as title and
                    // file name.
                    Topic topic = new Topic(title, fileName);
                    topic.TopicType = 0;
                    //TopicType 1 开标 2 合规审查 3 投标人资质 4 商务偏差 5 技术偏差 6 算术确认
                    //拆分的章节类型:0 一般类型  1开标一览表  2初步评审(符合性审查) 3投标人资质  4商务偏差 5技术偏差  6算术性误差复核
                    topic.sectionIndex = section_index;
                    // Type is set by the same bookmark precedence as in SaveDocTopics: 4 over 3
                    // over 1 over 2.
                    topic.Content.Add(section);
                    Bookmark mar = section.Body.Range.Bookmarks["PO_EvalConform"];
                    if (mar != null)//合规性审查
                    {
                        topic.TopicType = 2;
                    }
                    foreach (Bookmark bMark in section.Body.Range.Bookmarks)
                    {
                        if (bMark.Name.Contains("PO_BidOpeningList"))//开标一览
                        {
                            topic.TopicType = 1;
                            break;
                        }
                    }
                    foreach (Bookmark bMark in section.Body.Range.Bookmarks)
                    {
                        if (bMark.Name.Contains("PO_BidderStructStart"))//投标人资质
                        {
                            topic.TopicType = 3;
                            break;
                        }
                    }
                    foreach (Bookmark bMark in section.Body.Range.Bookmarks)
                    {
                        if (bMark.Name.Contains("PO_MaterialList"))//商务偏差
                        {
                            topic.TopicType = 4;
                            break;
                        }
                    }


                    lstTpoics.Add(topic);
                }
                section_index++;

            }

            //Save rest of topics
            foreach (Topic topic in lstTpoics)
            {
                // Same grouping as SaveDocTopics, except that each appended section also loses
                // PageBreakBefore and page-break characters on its first paragraph, and a section
                // with no first paragraph is left out instead of appended.
                for (int i = topic.sectionIndex + 1; i < mDoc.Sections.Count; i++)
                {
                    Section section = mDoc.Sections[i];
                    int maxLeval = GetMaxLeval(section);
                    if (maxLeval <= maxLevel)
                    {
                        break;
                    }
                    if (section.Body.FirstParagraph == null)
                        continue;

                    // PageBreak issue
                    if (section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore)
                    {
                        section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore = false;
                    }

                    foreach (Run run in section.Body.FirstParagraph.Runs)
                    {
                        if (run.Text.Contains(ControlChar.PageBreak))
                            run.Text = run.Text.Replace(ControlChar.PageBreak, string.Empty);
                    }
                    topic.Content.Add(section);
                }
                // With an absolute outPath this turns, for example, D:\out\第1章.pdf into
                // D:\out\第1章.doc.
                string outDocPath = Path.Combine(outPath, topic.FileName.Replace(".pdf", ".doc"));
                SaveWordTopic(topic.Content, outDocPath, topic.Title);
                // The PDF goes to topic.FileName. SavePdfTopic has no catch, so a failure here
                // ends the loop, and the remaining topics are not written.
                SavePdfTopic(topic.Content, topic);
            }

            return lstTpoics;
        }

        /// <summary>
        /// Subdivide documents into subdocuments
        /// </summary>
        private static ArrayList SavePdfTopics(Document mDoc, string outPath, int maxLevel, List<FileChapterVM> inFileChapterVM)
        {
            //list for storing extracted topics
            ArrayList lstTpoics = new ArrayList();
            // Field-end control character, stripped from file names and titles.
            string fieldEndChar = "\x15";
            //Save the main part of the document
            int section_index = 0;
            foreach (Aspose.Words.Section section in mDoc.Sections)
            {
                string sectionText1 = section.GetText().Trim().Replace(ControlChar.PageBreak, "").Replace("\n", "").Replace("\r", "").Replace("&#x15;", "");
                if (string.IsNullOrEmpty(sectionText1))
                {
                    section_index++;
                    continue;
                }
                int maxLeval = GetMaxLeval(section);
                if (maxLeval > maxLevel && section_index == 0)
                {
                    Topic topic1 = new Topic("封面", Path.Combine(outPath, "封面.pdf"));
                    // Unlike the three-argument variant, the cover gets a GUID here, because the
                    // overloaded Split reads topic.ChapterID for the cover.
                    topic1.ChapterID = Guid.NewGuid().ToString();
                    topic1.TopicType = 0;
                    topic1.sectionIndex = -1;
                    lstTpoics.Add(topic1);
                }
                if (maxLeval > maxLevel)
                {
                    section_index++;
                    continue;
                }

                // PageBreak issue
                if (section.Body.FirstParagraph != null)
                {
                    if (section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore)
                    {
                        section.Body.FirstParagraph.ParagraphFormat.PageBreakBefore = false;
                    }

                    // Page-break characters are removed in place before the heading text is read.
                    foreach (Run run in section.Body.FirstParagraph.Runs)
                    {
                        if (run.Text.Contains(ControlChar.PageBreak))
                            run.Text = run.Text.Replace(ControlChar.PageBreak, string.Empty);
                    }
                    //extract text
                    string paraText = section.Body.FirstParagraph.GetText();

                    // Letters and digits only, with spaces as underscores; the name is independent
                    // of the chapter list.
                    string fileName = MakeTopicFileName(paraText)
                        .Replace("​​", "\x15" + "\x15").Replace("\x0c", "").Trim().Replace("&#x15;", "")
                        .Replace("\t", "").Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
                    if (fileName == "")
                    {//首页 目录 
                        if (section_index == 0)
                        {
                            fileName = "封面";
                        }
                        else if (section_index == 1)
                        {
                            fileName = "目录";
                        }
                        else
                            fileName = "文档 " + section_index;
                    }
                    fileName = Path.Combine(outPath, fileName + ".pdf");

                    // The title comes from MakeTopicTitle over GetText, not from joined runs as in
                    // the three-argument variant; it must match a ChapterName exactly to be kept.
                    string title = MakeTopicTitle(paraText)
                        .Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "").Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
                    // Position fallback as elsewhere: a fallback title such as 目录 is kept only if
                    // inFileChapterVM has a chapter with that name.
                    if (title == "")
                    {//首页 目录 
                        if (section_index == 0)
                        {
                            title = "封面";
                        }
                        else if (section_index == 1)
                        {
                            title = "目录";
                        }
                        else
                            title = "文档 " + section_index;
                    }
                    List<FileChapterVM> chapterThatNeedSplit = new List<FileChapterVM>();
                    // Exact string comparison on ChapterName. A heading section that matches
                    // nothing is skipped; because the second pass stops at any heading section,
                    // that section belongs to no topic and is not written.
                    chapterThatNeedSplit = inFileChapterVM.Where(f => f.ChapterName == title).ToList();
                    if (chapterThatNeedSplit.Count() == 0)
                    {
                        section_index++;
                        continue;//处理含有两章节封面配置不对
                    }

                    Topic topic = new Topic(title, fileName);
                    topic.TopicType = 0;
                    //TopicType 1 开标 2 合规审查 3 投标人资质 4 商务偏差 5 技术偏差 6 算术确认
                    //拆分的章节类型:0 一般类型  1开标一览表  2初步评审(符合性审查) 3投标人资质  4商务偏差 5技术偏差  6算术性误差复核
                    topic.sectionIndex = section_index;
                    topic.Content.Add(section);
                    // When several chapters share a title, the first one's ChapterID is used for
                    // every section with that title.
                    topic.ChapterID = chapterThatNeedSplit.First().ChapterID;
                    Bookmark mar = section.Body.Range.Bookmarks["PO_EvalConform"];
                    if (mar != null)//合规性审查
                    {
                        topic.TopicType = 2;
                    }
                    foreach (Bookmark bMark in section.Body.Range.Bookmarks)
                    {
                        if (bMark.Name.Contains("PO_BidOpeningList"))//开标一览
                        {
                            topic.TopicType = 1;
                            break;
                        }
                    }
                    foreach (Bookmark bMark in section.Body.Range.Bookmarks)
                    {
                        if (bMark.Name.Contains("PO_BidderStructStart"))//投标人资质
                        {
                            topic.TopicType = 3;
                            break;
                        }
                    }
                    foreach (Bookmark bMark in section.Body.Range.Bookmarks)
                    {
                        if (bMark.Name.Contains("PO_MaterialList"))//商务偏差
                        {
                            topic.TopicType = 4;
                            break;
                        }
                    }


                    lstTpoics.Add(topic);
                }
                section_index++;

            }

            //Save rest of topics
            foreach (Topic topic in lstTpoics)
            {
                // Unlike the three-argument variant, appended sections keep their page breaks;
                // only the heading section was cleaned.
                for (int i = topic.sectionIndex + 1; i < mDoc.Sections.Count; i++)
                {
                    Section section = mDoc.Sections[i];
                    int maxLeval = GetMaxLeval(section);
                    if (maxLeval <= maxLevel)
                    {
                        break;
                    }
                    topic.Content.Add(section);
                }
                string outDocPath = Path.Combine(outPath, topic.FileName.Replace(".pdf", ".doc"));
                // Writes the .doc beside the .pdf, then the .pdf itself; both hold the same
                // sections.
                SaveWordTopic(topic.Content, outDocPath, topic.Title);
                SavePdfTopic(topic.Content, topic);
            }

            return lstTpoics;
        }
        /// <summary>
        /// Builds a new Word document from the given sections and saves it as .doc with the
        /// built-in Title property set. Any failure is logged and swallowed, so the caller goes on
        /// with the next topic.
        /// </summary>
        private static void SaveWordTopic(List<Aspose.Words.Section> lstSection, string fileName, string title)
        {
            try
            {
                Document dstDoc = new Document();
                // A new Document comes with a default section; removing all children leaves only
                // the imported sections in the output.
                dstDoc.RemoveAllChildren();
                foreach (Aspose.Words.Section srcSection in lstSection)
                {
                    // ImportNode deep-copies each section into dstDoc, and KeepSourceFormatting
                    // keeps the source styles and formatting on the copy.
                    dstDoc.AppendChild(dstDoc.ImportNode(srcSection, true, ImportFormatMode.KeepSourceFormatting));
                }
                //设置文档标题
                dstDoc.BuiltInDocumentProperties.Title = title;
                // Always written in Doc format, whatever extension fileName has.
                dstDoc.Save(fileName, SaveFormat.Doc);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 把doc转换pdf
        /// </summary>
        /// <param name="DocName"></param>
        public static void SavePdf(string DocName)
        {
            try
            {
                // Blocks until CommonHelper.IsFileInUse returns false, checking repeatedly with
                // nothing done between checks.
                while (CommonHelper.IsFileInUse(DocName))
                {
                }
                Document docPdf = new Document(DocName);
                PdfSaveOptions options = new PdfSaveOptions();
                // Custom document properties are exported as PDF metadata.
                options.ExportCustomPropertiesAsMetadata = true;
                options.SaveFormat = SaveFormat.Pdf;


                // The output sits beside the input with its extension swapped, e.g. C:\bid\a.docx
                // becomes C:\bid\a.pdf.
                string outpdfName = DocName.Replace(Path.GetExtension(DocName), ".pdf");
                docPdf.Save(outpdfName, options);
            }
            catch (System.Exception ex)
            {
                // Any failure is logged only; the caller gets no exception and no result flag.
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 把doc转换pdf
        /// </summary>
        /// <param name="DocName"></param>
        public static void SavePdf(string DocName, string outPdfPath)
        {
            try
            {
                // Same wait as the one-argument SavePdf: checks repeatedly until
                // CommonHelper.IsFileInUse returns false.
                while (CommonHelper.IsFileInUse(DocName))
                {
                }
                Document docPdf = new Document(DocName);
                PdfSaveOptions options = new PdfSaveOptions();
                options.ExportCustomPropertiesAsMetadata = true;
                options.SaveFormat = SaveFormat.Pdf;

                // Writes to the given path instead of beside the input; failures are logged and
                // swallowed.
                docPdf.Save(outPdfPath, options);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// 文件流把doc生成pdf
        /// </summary>
        /// <param name="DocName"></param>
        /// <param name="outPdfPath"></param>
        public static void SavePdfByStream(string DocName, string outPdfPath)
        {
            // A missing input returns silently, without logging.
            if (!File.Exists(DocName))
                return;
            // Shared read lets the file stay open elsewhere; SaveAsPdf handles its own save
            // errors, but a failure while loading propagates to the caller.
            using (FileStream fileStream = new FileStream(DocName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Document docPdf = new Document(fileStream);
                SaveAsPdf(docPdf, outPdfPath);
                fileStream.Close();
            }
        }
        /// <summary>
        /// Loads a document through a shared-read stream and saves a copy in Doc format at
        /// outDocPath; a missing input returns silently, and load or save failures propagate.
        /// </summary>
        public static void SaveDocByStream(string DocName, string outDocPath)
        {
            if (!File.Exists(DocName))
                return;
            using (FileStream fileStream = new FileStream(DocName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Document docPdf = new Document(fileStream);
                // Always written in Doc format, whatever extension outDocPath has.
                docPdf.Save(outDocPath, SaveFormat.Doc);
                fileStream.Close();
            }
        }
        /// <summary>
        /// Resaves DocName, re-applying read-only protection with ProtectPassword when the loaded
        /// file reports read-only protection, then converts it to PDF at outPdfPath.
        /// </summary>
        public static void SavePdfByProtect(string DocName, string outPdfPath)
        {
            bool isProtectPassword = false;
            if (!File.Exists(DocName))
                return;
            // This first load is used only to read the protection type; the document that gets
            // saved is loaded again from the stream below.
            Document doc = new Document(DocName);
            if (doc.ProtectionType == ProtectionType.ReadOnly)
            {
                isProtectPassword = true;
            }
            using (FileStream fileStream = new FileStream(DocName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Document docPdf = new Document(fileStream);
                // The stream is closed right after loading, so this method holds no handle on
                // DocName when Save writes back to the same path.
                fileStream.Close();
                if (isProtectPassword)
                {
                    // Applied only when the first load reported ProtectionType.ReadOnly; other
                    // protection types are not re-applied.
                    docPdf.Protect(ProtectionType.ReadOnly, ProtectPassword);
                }
                // Overwrites DocName, with the format chosen from its extension, before
                // conversion, so the source file on disk is changed.
                docPdf.Save(DocName);
                // SavePdf waits until the file is no longer in use, then reloads it and writes the
                // PDF.
                SavePdf(DocName, outPdfPath);
            }
        }
        //把word文档保存为pdf文件，参数(文档的对象，输出路径)
        public static void SaveAsPdf(Document doc, string outPdfFile)
        {
            // Declared outside the try so the catch can reuse the same options for the retry.
            PdfSaveOptions pdfSave = null;
            try
            {
                // A null document is ignored without logging.
                if (doc != null)
                {
                    pdfSave = new PdfSaveOptions();
                    pdfSave.PrettyFormat = true;
                    // Headings of levels 1 to 3 become entries in the PDF outline.
                    pdfSave.HeadingsOutlineLevels = 3;
                    pdfSave.SaveFormat = SaveFormat.Pdf;
                    pdfSave.ExportCustomPropertiesAsMetadata = true;
                    doc.Save(outPdfFile, pdfSave);
                }
            }
            catch (System.Exception ex)
            {
                // The type test is exact, so only a plain ArithmeticException triggers the single
                // retry; derived exceptions such as OverflowException or DivideByZeroException are
                // only logged.
                if (ex.GetType() == typeof(ArithmeticException))
                {
                    doc.Save(outPdfFile, pdfSave);
                }
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// save as pdf
        /// </summary>
        private static void SavePdfTopic(List<Aspose.Words.Section> lstSection, Topic topic)
        {
            Document dstDoc = new Document();
            // Clears the default section of the new document so it holds only the topic's
            // sections.
            dstDoc.RemoveAllChildren();

            foreach (Aspose.Words.Section srcSection in lstSection)
            {
                // Deep copy with the source formatting kept, the same way SaveWordTopic builds its
                // document.
                dstDoc.AppendChild(dstDoc.ImportNode(srcSection, true, ImportFormatMode.KeepSourceFormatting));
            }
            //设置文档标题
            dstDoc.BuiltInDocumentProperties.Title = topic.Title;
            // Same outline depth as SaveAsPdf, but without exporting custom properties as
            // metadata.
            PdfSaveOptions pdfSave = new PdfSaveOptions();
            pdfSave.PrettyFormat = true;
            pdfSave.HeadingsOutlineLevels = 3;
            pdfSave.SaveFormat = SaveFormat.Pdf;
            // No try here: a save failure propagates through SavePdfTopics to the Split catch.
            dstDoc.Save(topic.FileName, pdfSave);
        }

        /// <summary>
        /// Turns heading text into a file-name stem by keeping letters and digits and replacing
        /// spaces with underscores; every other character is dropped.
        /// </summary>
        private static string MakeTopicFileName(string paraText)
        {
            string fieldEndChar = "\x15";
            // Control characters and the literal "&#x15;" go first; trimming happens before they
            // are removed, so spaces next to them can remain and become underscores.
            paraText = paraText.Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "")
                        .Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "");
            StringBuilder sb = new StringBuilder();
            // char.IsLetterOrDigit also accepts CJK characters, so "第1章 概述" becomes "第1章_概述" while
            // "1.2、概述" becomes "12概述".
            foreach (var c in paraText)
            {
                if (char.IsLetterOrDigit(c))
                    sb.Append(c);
                else if (c == ' ')
                    sb.Append('_');
            }
            return sb.ToString();
        }
        /// <summary>
        /// Normalizes cell and bookmark text for comparison: removes form feeds, tabs, line ends,
        /// field-end and other control characters and the literal "&amp;#x15;", then trims, e.g. "
        /// 报价\r\a" becomes "报价".
        /// </summary>
        public static string GetStandardText(string text)
        {
            string fieldEndChar = "\x15";
            // A null text throws here, so callers pass text from GetText or bookmark Text.
            text = text.Replace("\x0c", "").Trim().Replace("&#x15;", "").Replace("\t", "")
                .Replace("\r", "").Replace(fieldEndChar, "").Replace("\b", "").Replace("\n", "").Replace("\a", "").Replace("\v", "").Trim();
            return text;
        }
        /// <summary>
        /// Drops the last character, which is the paragraph mark when paraText comes from
        /// Paragraph.GetText; e.g. "第1章 概述\r" becomes "第1章 概述". Null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string MakeTopicTitle(string paraText)
        {
            if (!string.IsNullOrEmpty(paraText))
            {
                return paraText.Substring(0, paraText.Length - 1);
            }
            return paraText;
        }
        /// <summary>
        /// Builds a bordered table at the named bookmark, with an optional bold, centered header
        /// row of column names followed by one row per DataRow, and returns the table; DateTime
        /// cells are written as year-month-day.
        /// </summary>
        public static Aspose.Words.Tables.Table ImportTableFromDataTable(DocumentBuilder builder, System.Data.DataTable dataTable, bool importColumnHeadings, string bookMarkName)
        {
            // The table is inserted at the bookmark position; any content already there stays in
            // place.
            builder.MoveToBookmark(bookMarkName);
            Aspose.Words.Tables.Table table = builder.StartTable();

            // Cell format set here applies to every cell the builder inserts afterwards, header
            // and data alike.
            builder.CellFormat.Borders.LineStyle = LineStyle.Single;
            builder.CellFormat.Borders.Color = Color.Black;
            builder.CellFormat.VerticalMerge = Aspose.Words.Tables.CellMerge.First;
            builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Center;
            builder.CellFormat.WrapText = true;

            // Only import the headings for the columns if the user has specified for us to do so.
            if (importColumnHeadings)
            {
                // Store the format to reset it back when we are done importing the headings.
                bool bookTableHeadingFontBold = builder.Font.Bold;
                // Bold and alignment are saved so the header formatting can be undone for the data
                // rows.
                ParagraphAlignment previousHeaderTextAlignment = builder.ParagraphFormat.Alignment;

                builder.Font.Bold = true;
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;

                foreach (DataColumn column in dataTable.Columns)
                {
                    builder.InsertCell();
                    builder.Write(column.ColumnName);
                }
                builder.EndRow();

                // We are done with formatting for the headings, so set the formatting back to what it was before we started.
                builder.Font.Bold = bookTableHeadingFontBold;
                builder.ParagraphFormat.Alignment = previousHeaderTextAlignment;
            }

            // One row per DataRow, one cell per column value, in column order.
            foreach (DataRow row in dataTable.Rows)
            {
                foreach (object item in row.ItemArray)
                {
                    // Bold is reset before every cell, so data cells are never bold, even when the
                    // builder started bold.
                    builder.Font.Bold = false;
                    builder.InsertCell();
                    // Dispatch is by runtime type name, so only DateTime values get date
                    // formatting; DBNull values write an empty string.
                    switch (item.GetType().Name)
                    {
                        case "DateTime":
                            DateTime dt = (DateTime)item;
                            // Date only, e.g. 2020-03-05; the time part is dropped.
                            builder.Write(dt.ToString("yyyy-MM-dd"));
                            break;
                        default:
                            builder.Write(item.ToString());
                            break;
                    }
                }
                builder.EndRow();
            }
            builder.EndTable();
            return table;
        }
        /// <summary>
        /// Same table layout as the bookmark overload, but the table is inserted wherever the
        /// builder's cursor currently is, and DateTime cells include the time.
        /// </summary>
        public static Aspose.Words.Tables.Table ImportTableFromDataTable(DocumentBuilder builder, System.Data.DataTable dataTable, bool importColumnHeadings = true)
        {
            // StartTable begins at the cursor, so the caller positions the builder before the
            // call.
            Aspose.Words.Tables.Table table = builder.StartTable();

            // Cell format set here applies to every cell inserted afterwards.
            builder.CellFormat.Borders.LineStyle = LineStyle.Single;
            builder.CellFormat.Borders.Color = Color.Black;
            builder.CellFormat.VerticalMerge = Aspose.Words.Tables.CellMerge.First;
            builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Center;
            builder.CellFormat.WrapText = true;

            // Only import the headings for the columns if the user has specified for us to do so.
            if (importColumnHeadings)
            {
                // Store the format to reset it back when we are done importing the headings.
                bool bookTableHeadingFontBold = builder.Font.Bold;
                // Saved so the data rows go back to the builder's earlier alignment and bold
                // setting.
                ParagraphAlignment previousHeaderTextAlignment = builder.ParagraphFormat.Alignment;

                builder.Font.Bold = true;
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;

                foreach (DataColumn column in dataTable.Columns)
                {
                    builder.InsertCell();
                    builder.Write(column.ColumnName);
                }
                builder.EndRow();

                // We are done with formatting for the headings, so set the formatting back to what it was before we started.
                builder.Font.Bold = bookTableHeadingFontBold;
                builder.ParagraphFormat.Alignment = previousHeaderTextAlignment;
            }

            foreach (DataRow row in dataTable.Rows)
            {
                foreach (object item in row.ItemArray)
                {
                    // Data cells are never bold.
                    builder.Font.Bold = false;
                    builder.InsertCell();
                    switch (item.GetType().Name)
                    {
                        case "DateTime":
                            DateTime dt = (DateTime)item;
                            // Full timestamp, e.g. 2020-03-05 14:07:09, unlike the date-only
                            // bookmark overload.
                            builder.Write(dt.ToString("yyyy-MM-dd HH:mm:ss"));
                            break;
                        default:
                            builder.Write(item.ToString());
                            break;
                    }
                }
                builder.EndRow();
            }
            builder.EndTable();
            return table;
        }
        /// <summary>
        /// DataTable 导出到Word
        /// </summary>
        /// <param name="dt"></param>
        public static void InsertTableToWord(System.Data.DataTable dt, Aspose.Words.Document doc, string outPath)
        {
            // Any failure is logged and swallowed; nothing signals it to the caller.
            try
            {
                //创建文档
                if (doc == null)
                {
                    // Without a document, a blank one is created, so outPath receives just the
                    // table.
                    doc = new Aspose.Words.Document();
                }
                // A null or row-less table writes nothing, and no file is saved.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // A new builder starts at the beginning of the document, so the table is
                    // inserted before any existing content.
                    DocumentBuilder builder = new DocumentBuilder(doc);
                    ImportTableFromDataTable(builder, dt);
                    // Always saved as Docx, whatever extension outPath has.
                    doc.Save(outPath, SaveFormat.Docx);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// Lists the bookmark name itself, if present, followed by bookmarks named name_N where N
        /// parses as an integer. For name PO_EvalConform, bookmarks PO_EvalConform,
        /// PO_EvalConform_1 and PO_EvalConform_T give PO_EvalConform and PO_EvalConform_1. A null
        /// document gives an empty list.
        /// </summary>
        public static List<string> AsposeGetBookMarkList(Document doc, string name)
        {
            List<string> res = new List<string>();
            if (doc != null)
            {
                // The base name comes first; the suffixed names follow in the order the bookmark
                // collection lists them.
                if (doc.Range.Bookmarks[name] != null)
                    res.Add(name);
                foreach (Bookmark bookMark in doc.Range.Bookmarks)
                {
                    if (bookMark.Name.Contains(name + "_"))
                    {
                        int i;
                        // Removes every occurrence of the prefix, so only names whose remainder is
                        // a whole integer are kept; a title bookmark ending in _T is rejected
                        // here.
                        string suffix = bookMark.Name.Replace(name + "_", "");
                        if (!string.IsNullOrEmpty(suffix) && int.TryParse(suffix, out i))
                        {
                            res.Add(bookMark.Name);
                        }
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Reads the bidder's opening list from the tables bookmarked PO_BidOpeningList and checks
        /// it against the template OpenListBak.xml. On success it saves the field/value pairs to
        /// OpenListResult.xml and returns true; otherwise it sets msg to a user message and returns
        /// false.
        /// </summary>
        public static bool AsposeAnalysisOpenListResult(string FileName, ref string msg)
        {
            string resPath = Path.Combine(CommonHelper.GetDocXmlDir(GlobalVariable.Documentfile), "OpenListResult.xml");
            // The old result file is deleted first, so a failed parse leaves no result file.
            CSharp.Common.IOHelper.DeleteFile(resPath);

            string modelPath = Path.Combine(CommonHelper.GetDocXmlDir(GlobalVariable.Documentfile), "OpenListBak.xml");
            OpeningList modelList = XMLHelp.LoadFromXml<OpeningList>(modelPath);
            // Without the template or its item list there is nothing to check against.
            if (modelList == null || modelList.BidItems == null)
            {
                msg = "开标一览表不存在";
                return false;
            }
            Document doc = new Document(FileName);
            NodeCollection tableList = doc.GetChildNodes(NodeType.Table, true);
            List<OpenListResultVM> resultList = new List<OpenListResultVM>();
            foreach (Aspose.Words.Tables.Table table in tableList)
            {
                // Only tables that contain the opening-list bookmark are parsed; each matching
                // table adds its fields to the same result list.
                if (table.Range.Bookmarks["PO_BidOpeningList"] == null)
                    continue;
                // Rejects tables too small for the template direction; && binds tighter than ||,
                // so the row-count test applies only to horizontal templates and the cell-count
                // test only to vertical ones.
                if (table == null || table.Rows == null || table.Rows.Count == 0 || modelList.Dir == TableStyle.Horizontal && table.Rows.Count < 2 || modelList.Dir == TableStyle.Vertical && table.Rows[0].Cells.Count < 2)
                {
                    msg = "开标一览表解析异常";
                    return false;
                }
                if (modelList.Dir == TableStyle.Horizontal)  //横版表格
                {
                    // Horizontal layout: the header row is the second-to-last row, or row 0 for a
                    // table of two rows or fewer. With 4 rows, names come from row 2 and values
                    // from row 3; with 2 rows, names from row 0 and values from row 1.
                    int rowIndex = table.Rows.Count > 2 ? table.Rows.Count - 2 : 0;
                    for (int j = 0; j < table.Rows[rowIndex].Cells.Count; j++)
                    {
                        Aspose.Words.Tables.Cell cell = table.Rows[rowIndex].Cells[j];
                        OpenListResultVM resultModel = new OpenListResultVM();
                        string fieldName = GetStandardText(cell.GetText());
                        resultModel.FieldID = fieldName;
                        // The value is read from the row below the header row, in the same column.
                        resultModel.Value = GetStandardText(table.Rows[rowIndex + 1].Cells[j].GetText());
                        // BidderID is filled only when a user is signed in.
                        if (GlobalVariable.User != null)
                        {
                            resultModel.BidderID = GlobalVariable.User.UserId;
                        }
                        // A named field with an empty value stops the whole parse with the
                        // request-response message.
                        if (ExtensionMethod.IsNotEmpty(fieldName) && ExtensionMethod.IsNullOrEmpty(resultModel.Value))
                        {
                            msg = "请响应开标一览表";
                            return false;
                        }
                        // Names are compared after Trim and ToDBC on both sides. An empty header
                        // cell also has to match a template item, or the parse fails.
                        BidItem itemModel = modelList.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldName.Trim().ToDBC());
                        if (itemModel == null)
                        {
                            msg = fieldName + "不在开标一览表原始格式中";
                            return false;
                        }
                        // Quote fields must pass IsDecimal; other field types accept any text.
                        if (itemModel.FieldType == FieldType.Quote)
                        {
                            if (!resultModel.Value.IsDecimal())
                            {
                                msg = fieldName + "需要输入数字类型";
                                return false;
                            }
                        }
                        resultList.Add(resultModel);
                    }
                }
                else//竖版表格
                {
                    // Vertical layout: the name column is the second-to-last column of row 0, or
                    // column 0 when row 0 has two cells or fewer. With 3 columns, names come from
                    // column 1 and values from column 2 of every row.
                    int cellIndex = table.Rows[0].Cells.Count - 2 > 0 ? table.Rows[0].Cells.Count - 2 : 0;
                    for (int xW = 0; xW < table.Rows.Count; xW++)//xW行数
                    {
                        Aspose.Words.Tables.Cell cell = table.Rows[xW].Cells[cellIndex];
                        OpenListResultVM resultModel = new OpenListResultVM();
                        string fieldName = GetStandardText(cell.GetText());
                        resultModel.FieldID = fieldName;
                        // The value is the cell to the right of the name cell in the same row.
                        resultModel.Value = GetStandardText(table.Rows[xW].Cells[cellIndex + 1].GetText());
                        if (GlobalVariable.User != null)
                            resultModel.BidderID = GlobalVariable.User.UserId;
                        if (ExtensionMethod.IsNotEmpty(fieldName) && ExtensionMethod.IsNullOrEmpty(resultModel.Value))
                        {
                            msg = "请响应开标一览表";
                            return false;
                        }
                        // Same name matching and type checks as the horizontal branch.
                        BidItem itemModel = modelList.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldName.Trim().ToDBC());
                        if (itemModel == null)
                        {
                            msg = fieldName + "不在开标一览表原始格式中";
                            return false;
                        }
                        if (itemModel.FieldType == FieldType.Quote)
                        {
                            if (!resultModel.Value.IsDecimal())
                            {
                                msg = fieldName + "需要输入数字类型";
                                return false;
                            }
                        }
                        resultList.Add(resultModel);
                    }
                }
            }
            // Reached only when every row passes; with no bookmarked table at all, an empty list
            // is saved and true is returned.
            XMLHelp.SaveToXML(resPath, resultList);

            return true;
        }
        /// <summary>
        /// Reads the first table bookmarked PO_MaterialList into a DataTable and converts it into
        /// lstMaterial. Returns true for the first such table and false when none exists; msg is
        /// never set.
        /// </summary>
        public static bool AsposeAnalysisMaterialListResult(string FileName, ref List<MaterialListVM> lstMaterial, ref string msg)
        {
            Document doc = new Document(FileName);
            NodeCollection tableList = doc.GetChildNodes(NodeType.Table, true);
            List<MaterialListVM> lstMaterialList = new List<MaterialListVM>();
            foreach (Aspose.Words.Tables.Table table in tableList)
            {
                if (table.Range.Bookmarks["PO_MaterialList"] == null)
                    continue;
                //目前只有第一步投标文件检测在处理，故不存在所属行的操作
                DataTable dt = new DataTable();
                // The column order fixes the mapping: cell s of each row goes into the s-th column
                // listed here, so rows hold at most twelve cells.
                List<DataColumn> lstColumn = new List<DataColumn>();
                lstColumn.Add(new DataColumn("MaterialNum"));
                lstColumn.Add(new DataColumn("MaterialCode"));
                lstColumn.Add(new DataColumn("MaterialName"));
                lstColumn.Add(new DataColumn("MaterialBrand"));
                lstColumn.Add(new DataColumn("Specification"));
                lstColumn.Add(new DataColumn("Unit"));
                lstColumn.Add(new DataColumn("Quantity_T"));
                lstColumn.Add(new DataColumn("UnitPrice_T"));
                lstColumn.Add(new DataColumn("OtherAttribute"));
                lstColumn.Add(new DataColumn("DemandSide"));
                lstColumn.Add(new DataColumn("Purpose"));
                lstColumn.Add(new DataColumn("Memo"));

                dt.Columns.AddRange(lstColumn.ToArray());

                // Row 0 is treated as the header and skipped.
                for (var j = 1; j < table.Rows.Count; j++)
                {
                    DataRow dataRow = dt.NewRow();

                    Aspose.Words.Tables.Row rowX = table.Rows[j];
                    for (var s = 0; s < rowX.Cells.Count; s++)
                    {
                        Aspose.Words.Tables.Cell cell = rowX.Cells[s];
                        // Cell content is taken as plain text and trimmed.
                        string value = cell.ToString(SaveFormat.Text).Trim();
                        dataRow[s] = value;
                    }
                    dt.Rows.Add(dataRow);
                }
                // Only the first bookmarked table is used; the method returns right after
                // converting it.
                lstMaterial = ModelToVMHelpers.ConvertToModelList<MaterialListVM>(dt);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Parses the evaluation tables of the document into an EvalMethodVM, saves it to XmlPath
        /// and returns it through methodout. When XmlPath already holds a method, that method's ID
        /// and other fields are reused, its steps are rebuilt from the document, and the settings
        /// of steps with the same name are carried over.
        /// </summary>
        public static bool AsposeAnalysisEvalMethod(string fileName, string XmlPath, ref EvalMethodVM methodout, ref string msg)
        {
            Document doc = new Document(fileName);
            EvalMethodVM method = new EvalMethodVM();
            EvalMethodVM oldMethod = XMLHelp.LoadFromXml<EvalMethodVM>(XmlPath);
            List<EvalStepVM> lsStep = null;
            if (oldMethod != null)
            {
                // Reusing the stored method keeps its ID and PriorityList; only the step list is
                // rebuilt.
                method = oldMethod;
                lsStep = new List<EvalStepVM>();
                // The old steps are copied aside before Clear, because the rebuilt steps are
                // matched against them afterwards.
                lsStep.AddRange(method.EvalStepList);
                method.EvalStepList.Clear();
            }
            else
            {
                method.ID = Guid.NewGuid().ToString();
                // A fresh method gets a new ID and empty step and priority lists.
                method.EvalStepList = new List<EvalStepVM>();
                method.PriorityList = new List<EvalPriorityVM>();
            }
            // Conformance steps are added before technology steps, so that is their order in
            // EvalStepList.
            if (!AnalysisEvalConform(doc, method))
                return false;
            if (!AnalysisEvalTechnology(doc, method))
                return false;
            if (lsStep != null)
            {
                // Old and new steps are matched by StepName. A match takes back the old score
                // settings and StepID, and every item of the step is moved to that StepID, so
                // saved references to a step survive a re-parse.
                method.EvalStepList.ForEach(model =>
                {
                    EvalStepVM stepmodel = lsStep.Find(l => l.StepName == model.StepName);
                    if (stepmodel != null)
                    {
                        model.Score = stepmodel.Score;
                        model.StatisticsType = stepmodel.StatisticsType;
                        model.MeetType = stepmodel.MeetType;
                        model.MeetSumType = stepmodel.MeetSumType;
                        model.StepID = stepmodel.StepID;
                        if (model.ConformItemList != null)
                        {
                            model.ConformItemList.ForEach((item) => { item.StepID = stepmodel.StepID; });
                        }
                        if (model.TechnologyItemList != null)
                        {
                            model.TechnologyItemList.ForEach((item) => { item.StepID = stepmodel.StepID; });
                        }
                    }
                });
            }
            // The rebuilt method overwrites XmlPath.
            XMLHelp.SaveToXML(XmlPath, method);
            methodout = method;
            return true;
        }
        /// <summary>
        /// Builds one conformance step per table that contains a PO_EvalConform or PO_EvalConform_N
        /// bookmark. Row 0 is a header; the last column holds the deviation flag, and the columns
        /// before it form an item tree.
        /// </summary>
        private static bool AnalysisEvalConform(Document doc, EvalMethodVM method)
        {
            // A table holding several listed bookmarks yields one step per bookmark.
            List<string> BookMarkLst = AsposeGetBookMarkList(doc, "PO_EvalConform");
            NodeCollection tableList = doc.GetChildNodes(NodeType.Table, true);
            foreach (Aspose.Words.Tables.Table table in tableList)
            {
                foreach (var name in BookMarkLst)
                {
                    if (table.Range.Bookmarks[name] == null)
                        continue;
                    List<EvalConformItemVM> modelList = new List<EvalConformItemVM>();
                    EvalStepVM evalStep = new EvalStepVM();
                    // The step name is the cleaned text of the bookmark with the same name plus
                    // _T, or empty when there is none.
                    evalStep.StepName = doc.Range.Bookmarks[name + "_T"] == null ? "" : GetStandardText(doc.Range.Bookmarks[name + "_T"].Text);
                    evalStep.EvalMethodID = method.ID;
                    evalStep.StepID = Guid.NewGuid().ToString();
                    evalStep.StepType = (int)StepType.EvalConform;
                    // Rows start at 1 to skip the header; parentModel resets on each row, so every
                    // row builds its path from column 0.
                    for (int n = 1; n < table.Rows.Count; n++)
                    {
                        Aspose.Words.Tables.Row row = table.Rows[n];
                        EvalConformItemVM parentModel = null;
                        // The last column is left out of the tree; it is the deviation flag read
                        // below.
                        for (int col = 0; col < row.Cells.Count - 1; col++)
                        {
                            Aspose.Words.Tables.Cell cell = row.Cells[col];
                            var value = GetStandardText(cell.GetText());
                            // A cell reuses an item with the same text in the same column anywhere
                            // in this step, which lets repeated or merged category cells share one
                            // node. The leaf column (Count-2) is excluded, so every row gets its
                            // own leaf.
                            var queryText = modelList.Where(l => l.ItemName == value && l.ColIndex == col && col != row.Cells.Count - 2);
                            if (queryText != null && queryText.Count() > 0)
                            {
                                // The reused item becomes the parent for the next column of this
                                // row.
                                parentModel = queryText.FirstOrDefault();
                            }
                            else
                            {
                                EvalConformItemVM itemModel = new EvalConformItemVM();
                                itemModel.RowIndex = n;
                                itemModel.ColIndex = col;
                                itemModel.CreateTime = DateTime.Now;
                                itemModel.Creator = "";
                                itemModel.EvalMethodID = evalStep.EvalMethodID;
                                itemModel.ID = Guid.NewGuid().ToString();
                                // Columns before the leaf column are catalog nodes (1); the leaf
                                // column is 0.
                                itemModel.IsCatalog = col < row.Cells.Count - 2 ? 1 : 0;
                                itemModel.ItemName = value;
                                if (string.IsNullOrEmpty(itemModel.ItemName))
                                {
                                    // An empty cell gets the placeholder name, but matching uses
                                    // the raw empty value, so empty cells never merge with each
                                    // other.
                                    itemModel.ItemName = "请输入评审指标";
                                }
                                // The root column gets parent "0"; deeper columns point at the
                                // item from the previous column of this row.
                                itemModel.ItemParentID = parentModel == null ? "0" : parentModel.ID;
                                itemModel.Level = col + 1;
                                itemModel.StepID = evalStep.StepID;
                                itemModel.SortNumber = n;
                                itemModel.DeviationType = (int)DeviationType.Great;
                                // 是 or an empty flag gives Great, 否 gives Little, and any other
                                // text keeps the Great default. Example with columns category,
                                // group, item, flag: rows 资格|证照|营业执照|是 and 资格|证照|税务登记|否 give one
                                // 资格 root, one 证照 child and two leaves, the second with Little.
                                var deviationVal = GetStandardText(row.Cells[row.Cells.Count - 1].GetText());
                                if (string.IsNullOrEmpty(deviationVal) || deviationVal == "是")
                                    itemModel.DeviationType = (int)DeviationType.Great;
                                else if (deviationVal == "否")
                                    itemModel.DeviationType = (int)DeviationType.Little;
                                parentModel = itemModel;
                                modelList.Add(itemModel);
                            }
                        }
                    }
                    // Items are kept as a flat list that is linked by ItemParentID.
                    evalStep.ConformItemList = modelList;
                    method.EvalStepList.Add(evalStep);
                }
            }
            return true;
        }
        /// <summary>
        /// Builds one technology step per table that contains a PO_Technology or PO_Technology_N
        /// bookmark. Row 0 is a header; the last two columns hold a yes/no flag and a score range,
        /// and the columns before them form an item tree.
        /// </summary>
        private static bool AnalysisEvalTechnology(Document doc, EvalMethodVM method)
        {
            List<string> TechBookMarkLst = AsposeGetBookMarkList(doc, "PO_Technology");
            NodeCollection tableList2 = doc.GetChildNodes(NodeType.Table, true);
            foreach (Aspose.Words.Tables.Table table in tableList2)
            {
                foreach (var name in TechBookMarkLst)
                {
                    if (table.Range.Bookmarks[name] == null)
                        continue;

                    List<TechnologyItemVM> modelList = new List<TechnologyItemVM>();
                    EvalStepVM evalStep = new EvalStepVM();
                    // The step name comes from the companion bookmark ending in _T, or is empty
                    // when there is none.
                    evalStep.StepName = doc.Range.Bookmarks[name + "_T"] == null ? "" : GetStandardText(doc.Range.Bookmarks[name + "_T"].Text);
                    evalStep.EvalMethodID = method.ID;
                    evalStep.StepID = Guid.NewGuid().ToString();
                    evalStep.StepType = (int)StepType.Technology;
                    for (int n = 1; n < table.Rows.Count; n++)
                    {
                        Aspose.Words.Tables.Row row = table.Rows[n];
                        TechnologyItemVM parentModel = null;
                        // Only the tree columns are walked; the flag and score columns are read
                        // from the leaf item.
                        for (int col = 0; col < row.Cells.Count - 2; col++)
                        {
                            Aspose.Words.Tables.Cell cell = row.Cells[col];
                            // Same reuse rule as the conformance parser: equal text in the same
                            // column merges, except in the leaf column (Count-3).
                            var queryText = modelList.Where(l => l.ItemName == GetStandardText(cell.GetText()) && l.ColIndex == col && col != row.Cells.Count - 3);
                            if (queryText != null && queryText.Count() > 0)
                            {
                                parentModel = queryText.FirstOrDefault();
                            }
                            else
                            {
                                TechnologyItemVM itemModel = new TechnologyItemVM();
                                itemModel.RowIndex = n;
                                itemModel.ColIndex = col;
                                itemModel.CreateTime = DateTime.Now;
                                itemModel.Creator = "";
                                itemModel.EvalID = evalStep.EvalMethodID;
                                itemModel.ID = Guid.NewGuid().ToString();
                                // Catalog flag is 1 before the leaf column and 0 on the leaf.
                                itemModel.IsCatalog = col < row.Cells.Count - 3 ? 1 : 0;
                                itemModel.ItemName = GetStandardText(cell.GetText());
                                if (string.IsNullOrEmpty(itemModel.ItemName))
                                {
                                    itemModel.ItemName = "请输入评审指标";
                                }
                                // The root column gets parent "0"; deeper columns point at the
                                // previous column's item in this row.
                                itemModel.ItemParentID = parentModel == null ? "0" : parentModel.ID;
                                itemModel.Level = col + 1;
                                itemModel.StepID = evalStep.StepID;
                                itemModel.ScoreRangeType = (int)ScoreRangeType.Interval;
                                // 是 or empty gives Objective, 否 gives Subjective; any other text
                                // leaves TechnologyType at its default.
                                var value = GetStandardText(row.Cells[row.Cells.Count - 2].GetText());
                                if (string.IsNullOrEmpty(value) || value == "是")
                                    itemModel.TechnologyType = (int)TechnologyType.Objective;//实质性
                                else if (value == "否")
                                    itemModel.TechnologyType = (int)TechnologyType.Subjective;//非实质性
                                // True only for the leaf column, so only leaves carry a score
                                // range.
                                if (col + 2 == row.Cells.Count - 1)
                                {
                                    var scoreRange = GetStandardText(row.Cells[row.Cells.Count - 1].GetText());

                                    scoreRange = scoreRange.ToDBC();
                                    // The pattern takes the leading hyphen as a minus sign, so
                                    // "0-10" yields the matches "0" and "-10".
                                    MatchCollection matchs = Regex.Matches(scoreRange, @"(-?\d+)(\.\d+)?", RegexOptions.IgnoreCase);
                                    decimal dcValue;
                                    // With two numbers, the second becomes MaxScore and the first
                                    // MinScore. For "0-10", the hyphen is dropped from "-10"
                                    // because the text has no "--", giving Min 0 and Max 10. For
                                    // "-5--2", the sign is kept, giving Min -5 and Max -2.
                                    if (matchs.Count == 2)
                                    {

                                        string minScore = matchs[1].Value;
                                        if (!scoreRange.Contains("--"))
                                        {
                                            minScore = minScore.Replace("-", "");
                                        }
                                        if (decimal.TryParse(minScore, out dcValue))
                                        {

                                            itemModel.MaxScore = dcValue;
                                        }

                                        if (decimal.TryParse(matchs[0].Value, out dcValue))
                                        {
                                            itemModel.MinScore = dcValue;
                                        }
                                    }
                                    else if (matchs.Count == 1)
                                    {
                                        if (decimal.TryParse(matchs[0].Value, out dcValue))
                                        {
                                            if (dcValue > 0)
                                            {
                                                itemModel.MaxScore = dcValue;
                                                itemModel.MinScore = 0;
                                                scoreRange = "0-" + scoreRange;
                                            }
                                            else
                                            {
                                                itemModel.MaxScore = 0;
                                                itemModel.MinScore = dcValue;
                                                scoreRange = scoreRange + "-0";
                                            }
                                        }
                                    }
                                    // With no number, or more than two, the limits stay unset and
                                    // the range text is stored as read after ToDBC.
                                    itemModel.ScoreRange = scoreRange;
                                    // PriceMemo keeps the cleaned cell text as written, without
                                    // ToDBC and without the "0-" or "-0" additions.
                                    itemModel.PriceMemo = GetStandardText(row.Cells[row.Cells.Count - 1].GetText());
                                }
                                parentModel = itemModel;
                                modelList.Add(itemModel);
                            }
                        }
                    }
                    // Items are kept as a flat list linked by ItemParentID.
                    evalStep.TechnologyItemList = modelList;
                    method.EvalStepList.Add(evalStep);
                }
            }
            return true;
        }

        /// <summary>
        /// Password passed to Protect when SavePdfByProtect re-applies read-only protection.
        /// </summary>
        private static string ProtectPassword = "PROTECT_PASSWORD_PLACEHOLDER";
    }
}
