/*
 * Bundles static helpers for preparing and checking tender documents in Word. It covers process
 * and file-lock probes, a registry lookup of the installed Word folder, and parsers that turn
 * bookmarked Word tables into opening-list and evaluation-method models saved as XML. Tables are
 * read in one of two ways: live through GlobalVariable.Office, or by saving the document to HTML
 * with Aspose.Words and splitting that HTML with regular expressions in HtmlToWords, ReadHtml and
 * ToTable. Evaluation tables are hierarchical: each row's leading cells become a chain of parent
 * and child items linked by ItemParentID. The Produce, Export and To*Table methods flatten such
 * trees back into DataTables, and the Import methods rebuild them. Shared state lives in
 * GlobalVariable (document path, Office wrapper, current user), so the opening-list and evaluation
 * parsers expect a document to be loaded first.
 */
using CSharp.Common;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using BridaLin.Common.Utility;
using System;
using BridaLin.ViewModel;
using System.Collections.Generic;
using BridaLin.Model.Word;
using BridaLin.Model;
using System.Linq;
using System.Data;
namespace BridaLin.Word.Utility
{

    /// <summary>
    /// 操作Word的帮助类
    /// </summary>
    public class CommonHelper
    {

        /// <summary>
        /// 打开指定的文件
        /// </summary>
        /// <param name="lpPathName"></param>
        /// <param name="iReadWrite"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        /// <summary>
        /// 关闭句柄
        /// </summary>
        /// <param name="hObject"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        static extern Boolean CloseHandle(IntPtr hObject);
        /// <summary>
        /// Win32 reports a failed _lopen with this handle value, so FileIsOpen compares against it
        /// to detect a file it cannot open.
        /// </summary>
        static readonly IntPtr HFILE_ERROR = new IntPtr(-1);//用来判断文件是否被打开的一个常量
        /// <summary>
        /// Read-write access flag for _lopen; FileIsOpen ORs it with the share flag, giving 0x42.
        /// </summary>
        const int OF_READWRITE = 2;
        /// <summary>
        /// With no sharing denied by this call, a failed open reflects restrictions held by other
        /// handles or the file's access rights rather than this call's own share mode.
        /// </summary>
        const int OF_SHARE_DENY_NONE = 0x40;

        #region 判断Word是否打开
        /// <summary>
        /// 判断Word是否打开
        /// </summary>
        public static bool ExsitWord()
        {
            //获取当前系统中所有 winword进程
            Process[] p = Process.GetProcesses();
            // Scans every running process; ProcessName carries no extension, so the comparison is
            // against the bare executable name, case-sensitively, and the first hit returns true.
            foreach (var item in p)
            {
                if (item.ProcessName == "WINWORD")
                {
                    return true;
                }
            }
            // Reached only when no running process has exactly that name.
            return false;
        }
        #endregion

        #region 杀死所有进程 注意在MicroSoft.Office.Core空间下的静态方法中不推荐这样做，所以这里我用WinWord进程来检查word是否打开
        /// <summary>
        /// 杀死所有进程 注意在MicroSoft.Office.Core空间下的静态方法中不推荐这样做，所以这里我用WinWord进程来检查word是否打开
        /// </summary>
        public static void KillWord()
        {
            //获取当前系统中所有 winword进程
            Process[] p = Process.GetProcesses();
            foreach (var item in p)
            {
                if (item.ProcessName == "WINWORD")
                {
                    // Every matching process is killed with no prompt to save open documents; an
                    // exception thrown by Kill for one process ends the loop and reaches the
                    // caller, leaving later matches running.
                    item.Kill();
                }
            }
        }
        #endregion

        #region 判断一个文件是否已经打开
        /// <summary>
        /// 判断一个文件是否已经打开
        /// </summary>
        /// <param name="fileName">文件绝对路径名</param>
        /// <returns>true:打开,false:未打开</returns>
        public static bool IsFileInUse(string fileName)
        {
            // Starts from "in use" so any failure to open counts as locked; the two early returns
            // below treat an empty path or a missing file as not in use.
            bool isInUse = true;
            if (string.IsNullOrEmpty(fileName))
                return false;
            FileStream fileStream = null;
            if (!File.Exists(fileName))
                return false;
            try
            {


                //尝试的打开这个文档的流
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                // Opening read-write with FileShare.None succeeds only when no other handle holds
                // the file, so reaching this line means the file is free.
                isInUse = false;//文件没有打开
            }
            catch (Exception)
            {
                // Any exception, whether a sharing violation or denied access, is reported as in
                // use; fileStream is still null here because the constructor is what threw.
                isInUse = true;//文件打开
                if (fileStream != null)
                {
                    fileStream.Flush();
                    fileStream.Close();
                }
            }
            finally
            {
                // Releases the probe stream at once so the check itself does not keep the file
                // locked.
                if (fileStream != null)
                {
                    fileStream.Flush();
                    fileStream.Close();
                }
            }
            return isInUse;
        }
        #endregion

        #region 检测电脑上Word的版本
        /// <summary>
        /// 检测电脑上Word的版本。
        /// </summary>
        /// <returns>返回版本的字符类型。</returns>

        public static string DetectWordVersion()
        {

            try
            {
                //从注册表中检测Word版本。
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Winword.exe");
                // The App Paths key for Winword.exe is absent when Word is not registered, and the
                // method then returns the message text instead of digits, so callers get either a
                // number string or a sentence from the same return value.
                if (key != null)
                {
                    // GetValue returns null when the key has no Path value, ToString then throws,
                    // and the catch below passes that exception on.
                    string strPath = key.GetValue("Path").ToString();
                    // Drops everything from the last backslash. For a Path value ending in a
                    // backslash, such as C:\...\OFFICE16\, this removes only the trailing
                    // separator and leaves the Office folder as the final segment.
                    strPath = strPath.Substring(0, strPath.LastIndexOf('\\'));
                    // Takes the final folder name and upper-cases it, so for the path above strDir
                    // is OFFICE16.
                    string strDir = strPath.Substring(strPath.LastIndexOf('\\') + 1).ToUpper();
                    const string strPattern = @"^OFFICE(?'number'\d+)";
                    Regex objExp = new Regex(strPattern, RegexOptions.IgnoreCase);
                    // The named group holds the digits after OFFICE, giving 16 in that example;
                    // when the folder name does not start with OFFICE the match fails and Value is
                    // the empty string.
                    string strValue = objExp.Match(strDir).Groups["number"].Value;
                    return strValue;
                }
                return "没有检测到word,请安装2007以上版本的Word！";

            }
            catch (Exception)
            {
                // Rethrows with the original stack, so registry and parsing errors reach the
                // caller unchanged.
                throw;
            }

        }

        #endregion
        /// <summary>
        /// 判断指定的文件是否已在别的程序中打开
        /// </summary>
        /// <param name="fileFullName">文件绝对路径</param>
        /// <returns>0  - 未打开 1  - 打开 -1 – 不存在</returns>
        public static int FileIsOpen(string fileFullName)
        {
            // A missing file is reported as -1 before any handle is requested.
            if (!File.Exists(fileFullName))//如果文件不存在
                return -1;
            // Opens through the Win32 _lopen call in read-write mode without denying sharing;
            // whether it succeeds depends on locks other processes already hold.
            IntPtr vHandle = _lopen(fileFullName, OF_READWRITE | OF_SHARE_DENY_NONE);
            // Any failure yields HFILE_ERROR, and every such failure is reported as 1, whatever
            // its cause.
            if (vHandle == HFILE_ERROR)
                return 1;//文件被打开
            // The handle was only needed for the probe, so it is closed before 0 is returned.
            CloseHandle(vHandle);
            return 0; //文件未被打开
        }

        #region 获取word生成的xml目录存储路径
        /// <summary>
        /// 获取word生成的xml目录存储路径
        /// </summary>
        /// <returns>路径</returns>
        public static string GetDocXmlDir(string file)
        {
            // Stays empty when file is null or empty. Directory.Exists then returns false and
            // CreateDirectory throws on the empty path, so the catch logs it and the method
            // returns an empty string.
            string folder = "";
            try
            {
                if (!String.IsNullOrEmpty(file))
                {
                    // Combines GlobalVariable.Document, GlobalVariable.Xmls and the file's base
                    // name; for Bid.docx the last segment is Bid, so files that differ only in
                    // extension or folder map to the same directory.
                    folder = System.IO.Path.Combine(GlobalVariable.Document, GlobalVariable.Xmls);
                    folder = System.IO.Path.Combine(folder, System.IO.Path.GetFileNameWithoutExtension(file));
                }
                // The directory is created on demand, so callers can write into the returned path
                // right away.
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                return folder;
            }
            catch (Exception ex)
            {
                // Any failure is logged and turned into an empty string, which callers such as the
                // live opening-list parser then combine with a file name.
                LogHelper.WriteException(ex);
                return "";
            }
        }
        #endregion
        #region 解析发起开标
        /// <summary>
        /// Rebuilds OpenList.xml, stored beside GlobalVariable.Documentfile, from the header cells
        /// of the live PO_BidOpeningList table. Every header becomes a BidItem, and items whose
        /// names match an old entry keep that entry's FieldID and FieldType. Nothing is written
        /// when the old XML or its BidItems is missing, or when the table has no rows.
        /// </summary>
        public static void AnalysisOpenList()
        {
            string path1 = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(GlobalVariable.Documentfile), "OpenList.xml");
            // The previous list supplies the layout direction, the ItemID and the per-field
            // settings to carry over.
            OpeningList bakoldlist = XMLHelp.LoadFromXml<OpeningList>(path1);
            if (bakoldlist == null || bakoldlist.BidItems == null)
                return;
            string msg = "";
            // 表格值
            WdTable table = GlobalVariable.Office.GetBookWordTable("PO_BidOpeningList", ref msg);

            //选定开标书签,在选定写入第一行的表格头
            GlobalVariable.Office.LocationBookMark("PO_BidOpeningList");

            // Checked only after LocationBookMark has run, so the bookmark is located even when
            // the method then returns without saving.
            if (table == null || table.Rows == null || table.Rows.Count == 0) return;
            OpeningList newlist = new OpeningList();
            newlist.BidItems = new List<BidItem>();
            // In a horizontal list the field names run across one row; in a vertical list they run
            // down one column.
            if (bakoldlist.Dir == TableStyle.Horizontal)
            {
                //获取开标一览表模板的表头，

                WdTableRow fieldrow = table.Rows[table.Rows.Count > 2 ? table.Rows.Count - 2 : 0];

                // The header row chosen above is the second-to-last row when there are more than
                // two rows, otherwise row 0. For four rows that is row 2; for two rows it is row
                // 0, the row just above the last.
                for (int i = 0; i < fieldrow.Cells.Count; i++)
                {
                    WdTableCell fieldcell = fieldrow.Cells[i];
                    BidItem item = new BidItem();
                    // A fresh GUID is the default identity, replaced below when a field of the
                    // same name existed before.
                    item.FieldID = Guid.NewGuid().ToString();
                    item.FieldName = fieldcell.Value;
                    item.FieldType = FieldType.Description;
                    // 开标默认有效期字段
                    BidItem item2 = bakoldlist.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldcell.Value.Trim().ToDBC());
                    // Names are compared after Trim and ToDBC on both sides, and List.Find returns
                    // the first match, so repeated names all link to the earliest stored field.
                    if (item2 != null)
                    {
                        item.FieldType = item2.FieldType;
                        item.FieldID = item2.FieldID;
                    }
                    newlist.BidItems.Add(item);
                }
            }
            else
            {
                // Column of field names for the vertical layout: the second-to-last cell of the
                // first row, or column 0 when that row has two or fewer cells. With three cells k
                // is 1 and the values sit in column 2.
                int k = table.Rows[0].Cells.Count - 2 > 0 ? table.Rows[0].Cells.Count - 2 : 0;

                // Every row, starting from the first, contributes one field name taken from column
                // k.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    WdTableCell fieldcell = table.Rows[i].Cells[k];
                    BidItem item = new BidItem();
                    item.FieldID = Guid.NewGuid().ToString();
                    item.FieldName = fieldcell.Value;
                    item.FieldType = FieldType.Description;
                    // 开标默认有效期字段
                    BidItem item2 = bakoldlist.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldcell.Value.Trim().ToDBC());
                    if (item2 != null)
                    {
                        item.FieldType = item2.FieldType;
                        item.FieldID = item2.FieldID;
                    }
                    newlist.BidItems.Add(item);
                }

            }

            //保存开标一览表资料
            newlist.Dir = bakoldlist.Dir;
            newlist.ItemID = bakoldlist.ItemID;
            newlist.ItemName = "开标一览表";
            newlist.BookMarkID = "PO_BidOpeningList";
            // ItemCount is the number of fields for a horizontal list and 1 for a vertical one.
            newlist.ItemCount = newlist.Dir == TableStyle.Horizontal ? newlist.BidItems.Count : 1;
            // Overwrites the same OpenList.xml that was read at the start.
            XMLHelp.SaveToXML(path1, newlist);

        }
        #endregion
        #region 解析开标结果
        /// <summary>
        /// 解析开标结果
        /// </summary>
        /// <param name="docPath">要解析的word文档</param>
        /// <param name="openListXML">开标一览表XML文件路径</param>
        /// <param name="OpenListResultPath">存储解析的开标结果的XML路径</param>
        /// <param name="msg">返回的消息</param>
        /// <returns>true成功,false不成功</returns>
        public static bool AnalysisOpenListResult(string docPath, string openListXML, string OpenListResultPath, ref string msg)
        {
            try
            {

                OpeningList listbak = XMLHelp.LoadFromXml<OpeningList>(openListXML);
                // The previous result file is removed before any check, so a failed validation
                // leaves no stale OpenListResult behind for later steps to read.
                IOHelper.DeleteFile(OpenListResultPath);
                if (listbak == null || listbak.BidItems == null)
                {
                    msg = "开标一览表不存在！";
                    return false;
                }
                // Derives the HTML path by swapping the extension text. The first Replace turns
                // a.docx into a.html. For a.doc the second Replace makes the change, and in the
                // .docx case it finds nothing left to replace.
                string strhtml = docPath.Replace(".docx", ".html").Replace(".doc", ".html");
                System.Threading.Thread.Sleep(100);
                // Aspose.Words loads the document and writes an HTML copy beside it, which
                // HtmlToWords then parses with regular expressions instead of walking the document
                // model.
                var wordDoc = new Aspose.Words.Document(docPath);
                wordDoc.Save(strhtml, Aspose.Words.SaveFormat.Html);
                // Passes the stored bookmark id; HtmlToWords names only tables whose HTML contains
                // that id, and it may write to msg, which a later error message here overwrites.
                var tables = HtmlToWords(strhtml, listbak.BookMarkID, ref msg);
                // An empty list covers both an HTML file without tables and a read failure inside
                // ReadHtml, which yields empty text.
                if (!(tables.Count > 0))
                {
                    msg = "未找到开标一览表表格！";
                    return false;
                }
                var table = tables.Where(l => l.Name == listbak.BookMarkID).FirstOrDefault();
                // Shape checks before indexing: a horizontal list needs a header row and a value
                // row, and a vertical list needs a name column and a value column in its first
                // row. Without them the Rows and Cells lookups below would go out of range.
                if (table == null || table.Rows == null || table.Rows.Count == 0 || (listbak.Dir == TableStyle.Horizontal && table.Rows.Count < 2) || (listbak.Dir == TableStyle.Vertical && table.Rows[0].Cells.Count < 2))
                {
                    msg = "开标一览表解析异常";
                    return false;
                }


                List<OpenListResultVM> listResult = new List<OpenListResultVM>();
                if (listbak.Dir == TableStyle.Horizontal)
                {
                    //获取开标一览表模板的表头，

                    WdTableRow fieldrow = table.Rows[table.Rows.Count > 2 ? table.Rows.Count - 2 : 0];

                    // Produces one result per header cell, with the value taken from the same
                    // column of the last row; a table [header, values] with two columns yields two
                    // results.
                    for (int i = 0; i < fieldrow.Cells.Count; i++)
                    {
                        WdTableCell fieldcell = fieldrow.Cells[i];
                        OpenListResultVM vm = new OpenListResultVM();
                        // FieldID holds the visible field name from the document, while
                        // RealFieldID, set further down, carries the stored identifier.
                        vm.FieldID = fieldcell.Value;
                        // Rows.Count - 2 + 1 is the last row. Removing "&#xa0;" makes a cell
                        // holding only a non-breaking space count as empty.
                        vm.Value = table.Rows[table.Rows.Count - 2 + 1].Cells[i].Value.Trim().Replace("&#xa0;", "");
                        // Without a logged-in user BidderID is left unset rather than causing a
                        // failure.
                        if (GlobalVariable.User != null)
                        {
                            vm.BidderID = GlobalVariable.User.UserId;
                        }
                        // A field with a name but no value stops the whole parse, so a partially
                        // filled list is never saved.
                        if (ExtensionMethod.IsNotEmpty(fieldcell.Value) && ExtensionMethod.IsNullOrEmpty(vm.Value))
                        {
                            msg = "开标一览表信息不完整，请完善（若不响应则填写无）";
                            return false;
                        }
                        // 判断是否被篡改
                        BidItem item = listbak.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldcell.Value.Trim().ToDBC());
                        // A header that matches no stored field name after Trim and ToDBC means
                        // the template column was edited, and the parse is refused.
                        if (item == null)
                        {
                            msg = fieldcell.Value + "不能修改原始的开标字段";
                            return false;
                        }
                        // 数字字段类型判断
                        if (item.FieldType == FieldType.Quote)
                        {
                            // Only fields typed Quote must hold a number, judged by IsDecimal on
                            // the cleaned value; other types accept any non-empty text.
                            if (!vm.Value.IsDecimal())
                            {
                                msg = fieldcell.Value + "需要输入数字类型";
                                return false;
                            }
                        }
                        // Links the result to the stored field's FieldID, which AnalysisOpenList
                        // keeps across template rebuilds for matching names.
                        vm.RealFieldID = item.FieldID;
                        listResult.Add(vm);
                    }

                }
                else
                {
                    // Name column for the vertical layout, computed as in AnalysisOpenList; values
                    // are read from the column just to its right.
                    int k = table.Rows[0].Cells.Count - 2 > 0 ? table.Rows[0].Cells.Count - 2 : 0;
                    // A vertical list must keep exactly one row per stored field, so added or
                    // deleted rows are rejected before any value is read.
                    if (listbak.BidItems.Count != table.Rows.Count)
                    {
                        msg = "表格字段数量被篡改！";
                        return false;
                    }
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        WdTableCell fieldcell = table.Rows[i].Cells[k];
                        OpenListResultVM vm = new OpenListResultVM();
                        vm.FieldID = fieldcell.Value;
                        // The value cell sits to the right of the name cell and is cleaned the
                        // same way as in the horizontal case.
                        vm.Value = table.Rows[i].Cells[k + 1].Value.Trim().Replace("&#xa0;", "");
                        if (GlobalVariable.User != null)
                            vm.BidderID = GlobalVariable.User.UserId;
                        if (ExtensionMethod.IsNotEmpty(fieldcell.Value) && ExtensionMethod.IsNullOrEmpty(vm.Value))
                        {
                            msg = "开标一览表信息不完整，请完善（若不响应则填写无）";
                            return false;
                        }
                        // 判断是否被篡改
                        BidItem item = listbak.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldcell.Value.Trim().ToDBC());
                        if (item == null)
                        {
                            msg = fieldcell.Value + "不能修改原始的开标字段！";
                            return false;
                        }
                        // 数字字段类型判断
                        if (item.FieldType == FieldType.Quote)
                        {
                            if (!vm.Value.IsDecimal())
                            {
                                msg = fieldcell.Value + "需要输入数字类型！";
                                return false;
                            }
                        }
                        vm.RealFieldID = item.FieldID;
                        listResult.Add(vm);
                    }


                }


                //保存开标一览表数据
                XMLHelp.SaveToXML(OpenListResultPath, listResult);
                // Reached only when every field passed; the result file was written just before.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from loading, conversion or parsing are logged and reported as false,
                // with msg left as it was at that point.
                LogHelper.WriteException(ex);
                return false;
            }
        }
        #endregion

        #region 解析检查开标一览表xml
        /// <summary>
        /// 解析检查开标一览表xml
        /// </summary>
        /// <param name="docPath">要解析的docx</param>
        /// <param name="openListXML">开标一览表xml</param>
        /// <param name="msg">返回消息</param>
        /// <returns>true成功 false不成功</returns>
        public static bool CheckOpenList(string docPath, string openListXML, ref string msg)
        {
            try
            {

                OpeningList listbak = XMLHelp.LoadFromXml<OpeningList>(openListXML);
                if (listbak == null || listbak.BidItems == null)
                {
                    msg = "开标一览表不存在！";
                    return false;
                }
                // Same extension swap as in AnalysisOpenListResult; here the HTML copy is only
                // temporary.
                string strhtml = docPath.Replace(".docx", ".html").Replace(".doc", ".html");
                System.Threading.Thread.Sleep(100);
                var wordDoc = new Aspose.Words.Document(docPath);
                wordDoc.Save(strhtml, Aspose.Words.SaveFormat.Html);
                // An empty bookmark id would match no table, so the standard opening-list bookmark
                // is used; this change stays in memory and is not saved back.
                if (string.IsNullOrEmpty(listbak.BookMarkID))
                {
                    listbak.BookMarkID = "PO_BidOpeningList";
                }
                var tables = HtmlToWords(strhtml, listbak.BookMarkID, ref msg);
                // The HTML copy is deleted right after parsing and before any result check, so it
                // is removed on every path that gets this far.
                if (System.IO.File.Exists(strhtml))
                {
                    System.IO.File.Delete(strhtml);
                }
                if (!(tables.Count > 0))
                {
                    msg = "未找到开标一览表表格！";
                    return false;
                }
                var table = tables.Where(l => l.Name == listbak.BookMarkID).FirstOrDefault();
                // Same shape checks as the result parser, so both methods accept and reject the
                // same table layouts.
                if (table == null || table.Rows == null || table.Rows.Count == 0 || (listbak.Dir == TableStyle.Horizontal && table.Rows.Count < 2) || (listbak.Dir == TableStyle.Vertical && table.Rows[0].Cells.Count < 2))
                {
                    msg = "开标一览表解析异常";
                    return false;
                }


                // Horizontal check: only the header names are compared with the stored fields;
                // values are not read and the number of columns is not compared.
                if (listbak.Dir == TableStyle.Horizontal)
                {
                    //获取开标一览表模板的表头，

                    WdTableRow fieldrow = table.Rows[table.Rows.Count > 2 ? table.Rows.Count - 2 : 0];
                    // 表格已经添加了填写完整提示就不用判断是否填写完整
                    for (int i = 0; i < fieldrow.Cells.Count; i++)
                    {
                        WdTableCell fieldcell = fieldrow.Cells[i];
                        // 判断是否被篡改
                        BidItem item = listbak.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldcell.Value.Trim().ToDBC());
                        if (item == null)
                        {
                            msg = fieldcell.Value + "不能修改原始的开标字段";
                            return false;
                        }

                    }

                }
                else
                {
                    // The vertical check mirrors the result parser: it uses the same name column
                    // and requires the row count to equal the stored field count.
                    int k = table.Rows[0].Cells.Count - 2 > 0 ? table.Rows[0].Cells.Count - 2 : 0;
                    if (listbak.BidItems.Count != table.Rows.Count)
                    {
                        msg = "检查开标一览表数据项和导入的开标一览表数据项是否一致,请重新编辑！";
                        return false;
                    }
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        WdTableCell fieldcell = table.Rows[i].Cells[k];
                        // 表格以及填写完整提示，不用判断是否填写完整

                        // 判断是否被篡改
                        BidItem item = listbak.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldcell.Value.Trim().ToDBC());
                        if (item == null)
                        {
                            msg = fieldcell.Value + "不能修改原始的开标字段,请检查开标一览表数据项！";
                            return false;
                        }

                    }


                }


                // true means every field name still matches a stored field; this method does not
                // validate values.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and becomes false; msg keeps whatever HtmlToWords or the
                // checks set earlier.
                LogHelper.WriteException(ex);
                return false;
            }
        }
        #endregion

        #region 解析开标结果
        /// <summary>
        /// 解析开标结果
        /// </summary>
        /// <returns></returns>
        public static bool AnalysisOpenListResult(ref string msg)
        {
            // 获取开标一览表结果xml的路径
            string path = System.IO.Path.Combine(GetDocXmlDir(GlobalVariable.Documentfile), "OpenListResult.xml");
            // Removes the old result first so that a failed parse cannot leave a previous
            // OpenListResult.xml in place.
            IOHelper.DeleteFile(path);
            // 获取原始的开标一张表结xml路径
            string bakpath = System.IO.Path.Combine(GetDocXmlDir(GlobalVariable.Documentfile), "OpenListBak.xml");
            // Reads OpenListBak.xml from the per-document XML folder rather than OpenList.xml
            // beside the document.
            OpeningList listbak = XMLHelp.LoadFromXml<OpeningList>(bakpath);
            if (listbak == null || listbak.BidItems == null)
            {
                msg = "开标一览表不存在";
                return false;
            }
            // 表格值
            WdTable table = GlobalVariable.Office.GetBookWordTable("PO_BidOpeningList", ref msg);
            // Same shape requirements as the HTML-based parser, applied to the table read live
            // from the PO_BidOpeningList bookmark.
            if (table == null || table.Rows == null || table.Rows.Count == 0 || (listbak.Dir == TableStyle.Horizontal && table.Rows.Count < 2) || (listbak.Dir == TableStyle.Vertical && table.Rows[0].Cells.Count < 2))
            {
                msg = "开标一览表解析异常";
                return false;
            }

            List<OpenListResultVM> listResult = new List<OpenListResultVM>();
            // Unlike the HTML-based overload, results here get no RealFieldID, and the vertical
            // branch does not compare the row count with the field count.
            if (listbak.Dir == TableStyle.Horizontal)
            {
                //获取开标一览表模板的表头，

                WdTableRow fieldrow = table.Rows[table.Rows.Count > 2 ? table.Rows.Count - 2 : 0];

                for (int i = 0; i < fieldrow.Cells.Count; i++)
                {
                    WdTableCell fieldcell = fieldrow.Cells[i];
                    OpenListResultVM vm = new OpenListResultVM();
                    vm.FieldID = fieldcell.Value;
                    // Values are taken without Trim or removal of "&#xa0;", so a cell holding only
                    // spacing is not treated as empty here.
                    vm.Value = table.Rows[table.Rows.Count - 2 + 1].Cells[i].Value;
                    if (GlobalVariable.User != null)
                    {
                        vm.BidderID = GlobalVariable.User.UserId;
                    }
                    // An empty value for a named field rejects the whole list with a prompt to
                    // respond.
                    if (ExtensionMethod.IsNotEmpty(fieldcell.Value) && ExtensionMethod.IsNullOrEmpty(vm.Value))
                    {
                        msg = "请响应开标一览表";
                        return false;
                    }
                    // 判断是否被篡改
                    BidItem item = listbak.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldcell.Value.Trim().ToDBC());
                    if (item == null)
                    {
                        msg = fieldcell.Value + "不在开标一览表原始格式中";
                        return false;
                    }
                    // 数字字段类型判断
                    if (item.FieldType == FieldType.Quote)
                    {
                        // IsDecimal runs on the raw cell text, so surrounding spaces stay part of
                        // the tested value.
                        if (!vm.Value.IsDecimal())
                        {
                            msg = fieldcell.Value + "需要输入数字类型";
                            return false;
                        }
                    }
                    listResult.Add(vm);
                }

            }
            else
            {
                // Name column as in the other parsers; with a three-cell first row, names come
                // from column 1 and values from column 2.
                int k = table.Rows[0].Cells.Count - 2 > 0 ? table.Rows[0].Cells.Count - 2 : 0;

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    WdTableCell fieldcell = table.Rows[i].Cells[k];
                    OpenListResultVM vm = new OpenListResultVM();
                    vm.FieldID = fieldcell.Value;
                    vm.Value = table.Rows[i].Cells[k + 1].Value;
                    if (GlobalVariable.User != null)
                        vm.BidderID = GlobalVariable.User.UserId;
                    if (ExtensionMethod.IsNotEmpty(fieldcell.Value) && ExtensionMethod.IsNullOrEmpty(vm.Value))
                    {
                        msg = "请响应开标一览表";
                        return false;
                    }
                    // 判断是否被篡改
                    BidItem item = listbak.BidItems.Find(l => l.FieldName.Trim().ToDBC() == fieldcell.Value.Trim().ToDBC());
                    if (item == null)
                    {
                        msg = fieldcell.Value + "不在开标一览表原始格式中";
                        return false;
                    }
                    // 数字字段类型判断
                    if (item.FieldType == FieldType.Quote)
                    {
                        if (!vm.Value.IsDecimal())
                        {
                            msg = fieldcell.Value + "需要输入数字类型";
                            return false;
                        }
                    }
                    listResult.Add(vm);
                }


            }


            //保存开标一览表数据
            XMLHelp.SaveToXML(path, listResult);
            // true only after every row passed and the result list was saved.
            return true;
        }
        #endregion


        #region 解析评标办法

        /// <summary>
        /// 解析评标办法
        /// </summary>
        /// <returns></returns>
        public static bool AnalysisEvalMethod(ref EvalMethodVM methodout, ref string msg)
        {
            // Starts from a blank method, which is replaced by the saved one when EvalMethod.xml
            // exists.
            EvalMethodVM method = new EvalMethodVM();
            // EvalMethod.xml sits beside the current document and is both read and rewritten by
            // this method.
            string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(GlobalVariable.Documentfile), "EvalMethod.xml");
            EvalMethodVM method2 = XMLHelp.LoadFromXml<EvalMethodVM>(path);
            List<EvalStepVM> lsStep = null;
            // An existing method keeps its ID and its price-evaluation steps, while all other
            // steps are rebuilt from the document.
            if (method2 != null)
            {
                method = method2;
                // lsStep holds a separate list of the old steps so their settings can be copied
                // onto the rebuilt ones after parsing.
                lsStep = new List<EvalStepVM>();
                lsStep.AddRange(method.EvalStepList);
                if (method.EvalStepList != null)
                {
                    //移除需要重新解析的步骤
                    List<EvalStepVM> lst = lsStep.Where(s => s.StepType != ExtensionMethod.ToInt32(StepType.EvalPrice)).ToList();
                    // Removes every non-price step from the method; the step objects themselves
                    // stay reachable through lsStep. When the saved method holds only price steps,
                    // nothing is removed.
                    if (lst != null && lst.Count > 0)
                    {
                        lst.ForEach(step => { method.EvalStepList.Remove(step); });
                    }
                }
            }
            else
            {
                // A new method gets a fresh ID and empty lists so the parsers below can append
                // steps to it.
                method.ID = Guid.NewGuid().ToString();
                method.EvalStepList = new List<EvalStepVM>();
                method.PriorityList = new List<EvalPriorityVM>();
            }

            // 解析符合性审查
            if (!AnalysisEvalConform(method, ref msg))
                return false;
            // 解析技术性评审
            if (!AnalysisEvalTechnology(method, ref msg))
                return false;

            //判断数据是否有变化，替换相关数据
            if (lsStep != null)
            {
                // Carries settings over by step name. Each step, kept price steps included, looks
                // for an old non-price step with the same name and copies its score, statistic and
                // meet settings, StepID and SortNumber. A renamed step matches nothing and keeps
                // the new GUID and the defaults from parsing.
                method.EvalStepList.ForEach(model =>
                {
                    EvalStepVM vm = lsStep.Find(l => l.StepName == model.StepName && l.StepType != ExtensionMethod.ToInt32(StepType.EvalPrice));
                    if (vm != null)
                    {
                        model.Score = vm.Score;
                        model.StatisticsType = vm.StatisticsType;
                        model.MeetType = vm.MeetType;
                        model.MeetSumType = vm.MeetSumType;
                        // Reusing the old StepID keeps a step's identity stable across re-parsing;
                        // its items are repointed below because they were created with the new
                        // GUID.
                        model.StepID = vm.StepID;
                        model.SortNumber = vm.SortNumber;
                        if (model.ConformItemList != null)
                        {
                            model.ConformItemList.ForEach(item =>
                            {
                                item.StepID = vm.StepID;
                            });

                        }
                        if (model.TechnologyItemList != null)
                        {
                            model.TechnologyItemList.ForEach(item =>
                            {
                                item.StepID = vm.StepID;
                            });
                        }
                    }
                });
            }

            // Saved only when both parsers succeeded; an early false return leaves EvalMethod.xml
            // and methodout untouched.
            XMLHelp.SaveToXML(path, method);
            methodout = method;
            return true;
        }

        /// <summary>
        /// 解析符合性审查
        /// </summary>
        /// <param name="method">要解析的方法</param>
        /// <param name="msg">消息</param>
        /// <returns></returns>
        private static bool AnalysisEvalConform(EvalMethodVM method, ref string msg)
        {
            //符合性审查属性
            List<string> strConforms = GlobalVariable.Office.GetBookMarkList("PO_EvalConform");
            // Each bookmark returned for PO_EvalConform becomes one conformity step, whose title
            // is read from a companion bookmark named with an _T suffix.
            foreach (string item in strConforms)
            {
                WdTable table = GlobalVariable.Office.GetBookWordTable(item, ref msg);

                // An unreadable table, or any text left in msg after reading it, stops the whole
                // evaluation parse; steps added for earlier bookmarks remain in
                // method.EvalStepList.
                if (table == null || table.Rows == null || table.Rows.Count == 0 || ExtensionMethod.IsNotEmpty(msg))
                    return false;

                List<EvalConformItemVM> listConform = new List<EvalConformItemVM>();
                EvalStepVM step = new EvalStepVM()
                {
                    StepName = GlobalVariable.Office.GetBookMarkValue(item + "_T"),
                    EvalMethodID = method.ID,
                    StepID = Guid.NewGuid().ToString(),
                    StepType = (int)StepType.EvalConform,
                    BookMarkID = item
                };
                // Row 0 is the header and is skipped, so RowIndex and SortNumber start at 1.
                for (int i = 1; i < table.Rows.Count; i++)
                {
                    WdTableRow row = table.Rows[i];
                    EvalConformItemVM parentVm = null;

                    // All cells but the last are item names, and the last cell is the deviation
                    // flag. With four cells, columns 0 and 1 are categories and column 2 is the
                    // leaf.
                    for (int j = 0; j < row.Cells.Count - 1; j++)
                    {
                        WdTableCell cell = row.Cells[j];
                        // A category cell whose text and column equal an item already created
                        // counts as the same node, so a category repeated down several rows
                        // becomes one parent. Leaf cells are never merged, and the match ignores
                        // which parent the earlier item had.
                        var llEval = listConform.Where(l => l.ItemName == cell.Value && l.ColIndex == j && j != row.Cells.Count - 2);
                        if (llEval != null && llEval.Count() > 0)
                        {
                            // The reused item becomes the parent of the next cell in this row, and
                            // no new item is created for this cell.
                            parentVm = llEval.FirstOrDefault();
                            continue;
                        }

                        EvalConformItemVM vm = new EvalConformItemVM();
                        vm.RowIndex = i;
                        vm.ColIndex = j;
                        vm.CreateTime = DateTime.Now;
                        vm.Creator = "";
                        vm.EvalMethodID = step.EvalMethodID;
                        vm.ID = Guid.NewGuid().ToString();

                        // IsCatalog is 1 for category columns and 0 for the leaf column, the cell
                        // just before the deviation flag.
                        vm.IsCatalog = j < row.Cells.Count - 2 ? 1 : 0;
                        vm.ItemName = cell.Value;
                        if (string.IsNullOrEmpty(vm.ItemName))
                        {
                            vm.ItemName = "请输入评审指标";
                        }
                        // 父ID
                        vm.ItemParentID = parentVm == null ? "0" : parentVm.ID;
                        // Level is one-based from the column, so a leaf's level equals the number
                        // of name columns; the table builders rely on leaves having the highest
                        // level.
                        vm.Level = j + 1;
                        vm.StepID = step.StepID;
                        vm.SortNumber = i;
                        vm.DeviationType = (int)DeviationType.Great;
                        // The deviation flag is read once per row and applied to every item
                        // created from that row, categories included.
                        string strDeviation = row.Cells[row.Cells.Count - 1].Value.Trim();
                        // Empty or 是 means a major deviation and 否 a minor one; any other text
                        // keeps the Great value set just before.
                        if (string.IsNullOrEmpty(strDeviation) || strDeviation == "是")
                            vm.DeviationType = (int)DeviationType.Great;
                        else if (strDeviation == "否")
                            vm.DeviationType = (int)DeviationType.Little;

                        // Every new item becomes the parent for the next column, building a chain
                        // from the first category to the leaf. Rows [A,B,是] and [A,C,否] give A
                        // with children B (Great) and C (Little).
                        parentVm = vm;
                        listConform.Add(vm);
                    }
                }
                step.ConformItemList = listConform;
                // Steps are appended in bookmark order after any price steps that
                // AnalysisEvalMethod kept.
                method.EvalStepList.Add(step);
            }
            return true;
        }

        /// <summary>
        /// 把符合性审查评审项目转换成一个table
        /// </summary>
        /// <param name="ls"></param>
        /// <returns></returns>
        public static DataTable ToEvalConformTable(List<EvalConformItemVM> ls, bool bID = false)
        {
            // Returns null, not an empty table, for a null or empty list.
            if (ls == null || ls.Count == 0)
                return null;

            // The deepest level sets the number of 评审项 columns; when no item has a level of 1 or
            // more, the result is null.
            int maxLevel = ls.Max(l => l.Level);
            if (maxLevel < 1)
                return null;

            // 获取最大树的深度
            DataTable dtTemp = new DataTable();
            // 加载表头
            for (int i = 0; i < maxLevel; i++)
            {

                dtTemp.Columns.Add("评审项" + (i + 1));

            }
            dtTemp.Columns.Add("重大偏差");
            if (bID)
                dtTemp.Columns.Add("ID");

            // Only items at the deepest level become rows, ordered by SortNumber, so a leaf at a
            // shallower level gets no row of its own.
            List<EvalConformItemVM> temp = ls.OrderBy(item => item.SortNumber).ToList().FindAll(l => l.Level == maxLevel);
            //C#DataTable将数据循环的增加到里面
            temp.ForEach(vm =>
            {
                DataRow dr = dtTemp.NewRow();
                // Fills columns from right to left: for maxLevel 3 the leaf goes to column 2, its
                // parent to column 1 and the top category to column 0.
                int itemp = maxLevel - 1;
                dr["重大偏差"] = vm.DeviationType == (int)DeviationType.Great ? "是" : "否";
                if (bID)
                    dr["ID"] = vm.ID;
                EvalConformItemVM ParentVm = vm;
                while (itemp >= 0)
                {
                    dr[itemp] = ParentVm.ItemName;

                    // Climbs one level per step through ItemParentID; the loop runs exactly
                    // maxLevel times, so each row needs a complete chain of ancestors.
                    ParentVm = ls.Find(l => l.ID == ParentVm.ItemParentID);
                    itemp--;

                }
                dtTemp.Rows.Add(dr);
            });
            return dtTemp;
        }
        #endregion

        #region 解析技术

        /// <summary>
        /// 解析技术
        /// </summary>
        /// <param name="method">要解析的方法</param>
        /// <param name="msg">消息</param>
        /// <returns></returns>
        private static bool AnalysisEvalTechnology(EvalMethodVM method, ref string msg)
        {
            //技术性评审属性
            List<string> technologyBookMarks = GlobalVariable.Office.GetBookMarkList("PO_Technology");
            // Each PO_Technology bookmark becomes one technology step, titled from its _T
            // companion bookmark, as in the conformity parser.
            foreach (string item in technologyBookMarks)
            {
                WdTable table = GlobalVariable.Office.GetBookWordTable(item, ref msg);

                // Same stop rule as the conformity parser: a missing table or any text in msg ends
                // the whole evaluation parse.
                if (table == null || table.Rows == null || table.Rows.Count == 0 || ExtensionMethod.IsNotEmpty(msg))
                    return false;

                List<TechnologyItemVM> items = new List<TechnologyItemVM>();
                EvalStepVM step = new EvalStepVM()
                {
                    StepName = GlobalVariable.Office.GetBookMarkValue(item + "_T"),
                    EvalMethodID = method.ID,
                    StepID = Guid.NewGuid().ToString(),
                    StepType = (int)StepType.Technology,
                    BookMarkID = item
                };
                // The header row is skipped, as in the conformity parser.
                for (int i = 1; i < table.Rows.Count; i++)
                {
                    WdTableRow row = table.Rows[i];

                    TechnologyItemVM parentVm = null;

                    // The last two cells are the objective flag and the score, and the rest are
                    // item names. With five cells, columns 0 and 1 are categories, column 2 is the
                    // leaf, column 3 the flag and column 4 the score.
                    for (int j = 0; j < row.Cells.Count - 2; j++)
                    {
                        WdTableCell cell = row.Cells[j];
                        // Repeated category text in the same column is merged into one node, as in
                        // the conformity parser; the leaf column, Count-3, is never merged.
                        var llEval = items.Where(l => l.ItemName == cell.Value && l.ColIndex == j && j != row.Cells.Count - 3);
                        if (llEval != null && llEval.Count() > 0)
                        {
                            parentVm = llEval.FirstOrDefault();
                            continue;
                        }
                        TechnologyItemVM vm = new TechnologyItemVM();
                        vm.RowIndex = i;
                        vm.ColIndex = j;

                        vm.CreateTime = DateTime.Now;
                        vm.Creator = "";
                        vm.EvalID = step.EvalMethodID;
                        vm.ID = Guid.NewGuid().ToString();

                        // Category columns get IsCatalog 1 and the leaf column gets 0.
                        vm.IsCatalog = j < row.Cells.Count - 3 ? 1 : 0;
                        vm.ItemName = cell.Value;
                        if (string.IsNullOrEmpty(vm.ItemName))
                        {
                            vm.ItemName = "请输入评审指标";
                        }
                        // 父ID
                        vm.ItemParentID = parentVm == null ? "0" : parentVm.ID;
                        vm.Level = j + 1;
                        vm.StepID = step.StepID;

                        // Every item is marked Fixed; score formats differ only in the parsed
                        // limits and the ScoreRange text.
                        vm.ScoreRangeType = (int)ScoreRangeType.Fixed;
                        // Empty or 是 makes the item objective and 否 subjective; any other text
                        // leaves TechnologyType at the value a new item starts with. The flag is
                        // applied to categories as well.
                        string strType = row.Cells[row.Cells.Count - 2].Value.Trim();
                        if (string.IsNullOrEmpty(strType) || strType == "是")
                            vm.TechnologyType = (int)TechnologyType.Objective;
                        else if (strType == "否")
                            vm.TechnologyType = (int)TechnologyType.Subjective;

                        // j + 2 equals the last index only for the leaf column, so scores are
                        // parsed for leaves alone; categories get no MaxScore, MinScore or
                        // ScoreRange from this method.
                        if (j + 2 == row.Cells.Count - 1) //这个地方是检查分值范围
                        {
                            decimal tempValue;
                            // Drops the 分 unit so that 10分 is read as 10.
                            string strScore = row.Cells[row.Cells.Count - 1].Value.Replace("分", "");

                            // Maps full-width comma, minus, full stop and parentheses to ASCII, so
                            // the patterns below need only the ASCII forms.
                            strScore = strScore.Replace("，", ",").Replace("－", "-").Replace("，", ",").Replace("．", ".").Replace("（", "(").Replace("）", ")");
                            //不要随意更换分数范围判断标准（目前生产线使用的是第二个判断(-?\d+)(\.\d+)?-(-?\d+)(\.\d+)?）
                            //如果检查发现0.85-1.2此种形式的格式解析不了那么有可能原word模本中存在异常字符

                            if (Regex.IsMatch(strScore, "^(-?\\d+)(\\.\\d+)?$") && !Regex.IsMatch(strScore, ","))  //程序提订满分(0分以上的)
                            {
                                // A single number is a fixed full score: 10 gives MaxScore 10 and
                                // MinScore 0, and -3 gives MaxScore -3 and MinScore 0.
                                Match mc = Regex.Match(strScore, "^(-?\\d+)(\\.\\d+)?$");
                                if (decimal.TryParse(mc.Value, out tempValue))
                                {
                                    vm.MaxScore = tempValue;
                                    vm.MinScore = 0;
                                }
                            }
                            else if (Regex.IsMatch(strScore, "^(-?\\d+)(\\.\\d+)?-(-?\\d+)(\\.\\d+)?$") && !Regex.IsMatch(strScore, ",")) //最小值-最大值(大于等于小于等于的数学判断)
                            {
                                // "5-12"
                                //"-5-12
                                MatchCollection mcs = Regex.Matches(strScore, "(-?\\d+)(\\.\\d+)?", RegexOptions.IgnoreCase);
                                // With two numbers, the second match carries the separating dash
                                // as its sign. For 5-12 the matches are 5 and -12, and stripping
                                // the dash gives Max 12, Min 5; for -5-12 they are -5 and -12,
                                // giving Max 12, Min -5.
                                if (mcs.Count == 2)
                                {
                                    // strValue = "12"
                                    // strValue = "-5"
                                    // strValue = "2" (5--3的时候出错)
                                    string strValue = mcs[1].Value;
                                    // A double dash marks a negative upper bound, so its sign is
                                    // kept: 5--3 matches 5 and -3 and yields Max -3, Min 5.
                                    if (!strScore.Contains("--"))  //非负数使用负数解析输入(当前版本(5.2.0.2008)输入-5-12无法识别)
                                    {
                                        strValue = strValue.Replace("-", "");
                                    }
                                    if (decimal.TryParse(strValue, out tempValue))
                                    {
                                        vm.MaxScore = tempValue;
                                    }
                                    // The first match keeps its own sign and becomes the minimum.
                                    if (decimal.TryParse(mcs[0].Value, out tempValue))
                                    {
                                        vm.MinScore = tempValue;
                                    }
                                }
                                else if (mcs.Count == 1)
                                {
                                    // A single match becomes a range to or from zero, and strScore
                                    // is widened to match: 8 becomes 0-8 with Max 8, and -4
                                    // becomes -4-0 with Min -4.
                                    if (decimal.TryParse(mcs[0].Value, out tempValue))
                                    {
                                        //正向范围
                                        if (tempValue > 0)
                                        {
                                            vm.MaxScore = tempValue;
                                            vm.MinScore = 0;
                                            strScore = "0-" + strScore;
                                        }
                                        else //负向范围
                                        {
                                            vm.MaxScore = 0;
                                            vm.MinScore = tempValue;
                                            strScore = strScore + "-0";
                                        }
                                    }
                                }
                            }
                            // Comma list without parentheses, such as 1,2,3; the earlier branches
                            // reject any text containing a comma, so only this branch sets scores
                            // for such text.
                            if (strScore.Contains(",") && !strScore.Contains("("))  //多项满分(模板5.2新增)
                            {
                                // 1,2,3
                                if (Regex.IsMatch(strScore, "^(-?\\d+)(\\.\\d+)?,(-?\\d+)(\\.\\d+)?"))
                                {
                                    // Walks the items from left to right and stops at the first
                                    // one that is not a number. The first item sets both limits,
                                    // and each later item that is larger raises the maximum: 1,2,3
                                    // ends with Min 1, Max 3, while 3,1,2 ends with Min 3, Max 3.
                                    string[] arrscore = strScore.Split(',');
                                    int scoreIndex = 1;
                                    foreach (string m in arrscore)
                                    {
                                        //如果不是数字则停止
                                        if (!Regex.IsMatch(m, "^(-?\\d+)(\\.\\d+)?$"))
                                            break;
                                        // For the first item, the comparison is against whatever
                                        // maximum the item held before, and the assignment just
                                        // below overrides it either way.
                                        if (vm.MaxScore < decimal.Parse(m))
                                        {
                                            if (decimal.TryParse(m, out tempValue))
                                            {
                                                vm.MaxScore = tempValue;
                                            }
                                        }
                                        //只有第一个分数有意义
                                        if (scoreIndex == 1)
                                        {
                                            vm.MinScore = decimal.Parse(m);
                                            vm.MaxScore = decimal.Parse(m);
                                        }
                                        scoreIndex++;
                                    }
                                }
                            }
                            // Comma list of parenthesised ranges, such as (0-5),(1-3). Each valid
                            // piece overwrites both limits, so the last valid piece before a stop
                            // decides: that example ends with Min 1, Max 3.
                            if (strScore.Contains(",") && strScore.Contains("(")) //多项满分(模板5.2新增)
                            {
                                // (12-3),(4-1),(2-0)
                                if (Regex.IsMatch(strScore, "^\\((-?\\d+)(\\.\\d+)?-(-?\\d+)(\\.\\d+)?\\),"))
                                {
                                    string[] arrscore = strScore.Split(',');
                                    foreach (string m in arrscore)
                                    {
                                        // A piece that contains no (a-b) range ends the walk,
                                        // keeping the limits set by earlier pieces.
                                        if (!Regex.IsMatch(m, "\\((-?\\d+)(\\.\\d+)?-(-?\\d+)(\\.\\d+)?\\)"))
                                            break;
                                        // Within a piece, the second match carries the dash, which
                                        // is stripped as in the single-range case unless the whole
                                        // text contains a double dash.
                                        MatchCollection mcs = Regex.Matches(m, "(-?\\d+)(\\.\\d+)?", RegexOptions.IgnoreCase); // 5-12 to 12,5
                                        if (mcs.Count == 2)
                                        {
                                            string strValue = mcs[1].Value;
                                            if (!strScore.Contains("--"))
                                            {
                                                strValue = strValue.Replace("-", "");
                                            }
                                            // A piece whose lower bound exceeds its upper bound
                                            // ends the walk: (12-3) compares 12 with 3 and stops
                                            // before changing any limit.
                                            if (decimal.Parse(mcs[0].Value) > decimal.Parse(strValue)) //重大项目遍历改进，这个地方不加break或continue程序会异常
                                            {
                                                break;
                                            }
                                            if (decimal.TryParse(strValue, out tempValue))
                                            {
                                                vm.MaxScore = tempValue;
                                            }
                                            if (decimal.TryParse(mcs[0].Value, out tempValue))
                                            {
                                                vm.MinScore = tempValue;
                                            }
                                        }
                                    }
                                }
                            }
                            // ScoreRange keeps the normalised text, including any 0- prefix or -0
                            // suffix added above, and the table builders show this text.
                            vm.ScoreRange = strScore;
                        }

                        parentVm = vm;
                        items.Add(vm);
                    }
                }
                step.TechnologyItemList = items;
                method.EvalStepList.Add(step);
            }
            return true;
        }

        /// <summary>
        /// 把评审项目转换成一个table
        /// </summary>
        /// <param name="ls"></param>
        /// <returns></returns>
        public static DataTable ToEvalTechnologyTable(List<TechnologyItemVM> ls, bool bID = false)
        {
            // Null or empty input yields null, as in ToEvalConformTable.
            if (ls == null || ls.Count == 0)
                return null;

            int maxLevel = ls.Max(l => l.Level);
            if (maxLevel < 1)
                return null;

            // 获取最大树的深度
            DataTable dtTemp = new DataTable();
            // 加载表头
            for (int i = 0; i < maxLevel; i++)
            {

                dtTemp.Columns.Add("评审项" + (i + 1));

            }
            dtTemp.Columns.Add("是否客观");
            dtTemp.Columns.Add("分值");
            if (bID)
                dtTemp.Columns.Add("ID");

            // OrderBy is stable, so items with equal SortNumber keep their list order;
            // AnalysisEvalTechnology never assigns SortNumber, while ImportTechnologyTable numbers
            // items in creation order.
            List<TechnologyItemVM> temp = ls.OrderBy(item => item.SortNumber).ToList().FindAll(l => l.Level == maxLevel);
            //C#DataTable将数据循环的增加到里面
            temp.ForEach(vm =>
            {
                DataRow dr = dtTemp.NewRow();
                int itemp = maxLevel - 1;
                // Objective items show 是 and every other type shows 否; 分值 shows the stored range
                // text rather than the parsed limits.
                dr["是否客观"] = vm.TechnologyType == (int)TechnologyType.Objective ? "是" : "否";
                dr["分值"] = vm.ScoreRange;
                if (bID)
                    dr["ID"] = vm.ID;
                TechnologyItemVM ParentVm = vm;
                while (itemp >= 0)
                {
                    dr[itemp] = ParentVm.ItemName;

                    // Same right-to-left ancestor walk as ToEvalConformTable, filling columns
                    // maxLevel-1 down to 0.
                    ParentVm = ls.Find(l => l.ID == ParentVm.ItemParentID);
                    itemp--;

                }
                dtTemp.Rows.Add(dr);
            });
            return dtTemp;
        }
        #endregion

        #region 符合性评审
        /// <summary>
        /// 把符合性实体转换成一个可显示的Table
        /// </summary>
        /// <param name="listEvalConformItems">符合性验证项目</param>
        /// <returns></returns>
        public static DataTable ProduceConformTable(
            List<EvalConformItemVM> listEvalConformItems, bool bID = false, bool IsShowDeviation = false)
        {
            // Unlike ToEvalConformTable, an empty list returns an empty DataTable with no columns
            // instead of null.
            int maxLevel = 0;
            if (listEvalConformItems.Count() > 0)
            {
                // The highest Level is found by sorting in descending order; it sizes the
                // indicator columns and selects the leaves.
                maxLevel = listEvalConformItems.OrderByDescending(s => s.Level).FirstOrDefault().Level;
            }
            // 生成DataTable
            DataTable dtTemp = new DataTable();
            if (maxLevel > 0)
            {
                //加载列头
                if (bID)
                {
                    // ID, when requested, is the first column, ahead of the 评审指标 columns.
                    dtTemp.Columns.Add("ID");
                }
                for (int i = 1; i <= maxLevel; i++)
                {
                    dtTemp.Columns.Add("评审指标" + i);
                }
                // 是否显示偏差
                if (IsShowDeviation)
                {
                    dtTemp.Columns.Add("是否重大偏差");
                }
                //绑定数据
                var enumLeef = listEvalConformItems.Where(l => l.Level == maxLevel);
                // Leaves are taken in list order without sorting, so row order follows the input
                // list.
                foreach (EvalConformItemVM info in enumLeef) //将树状关系转换成二维表结构
                {
                    DataRow dr = dtTemp.NewRow();
                    //中间的多级合并
                    dr["评审指标" + maxLevel] = info.ItemName;
                    if (dtTemp.Columns.Contains("ID"))
                        dr["ID"] = info.ID;
                    if (dtTemp.Columns.Contains("是否重大偏差"))
                    {
                        dr["是否重大偏差"] = info.DeviationType == (int)DeviationType.Great ? "是" : "否";
                    }
                    //左侧关联起来一级一级展开的
                    EvalConformItemVM parentVm = info;
                    // Fills columns maxLevel-1 down to 1 from the ancestor chain. When a parent is
                    // missing, its column stays empty and parentVm does not move, so the same
                    // lookup repeats and every column further left stays empty too.
                    for (int i = maxLevel - 1; i >= 1; i--)
                    {
                        EvalConformItemVM parentInfo = listEvalConformItems.Where(l => l.ID == parentVm.ItemParentID).
                            FirstOrDefault();
                        if (parentInfo != null)
                        {
                            dr["评审指标" + i] = parentInfo.ItemName;
                            parentVm = parentInfo;
                        }
                    }
                    dtTemp.Rows.Add(dr);
                }
            }
            return dtTemp;
        }

        /// <summary>
        /// 符合性评定预览
        /// </summary>
        /// <param name="listEvalConformItems">符合性验证项目</param>
        /// <returns></returns>
        public static DataTable ExportConformTable(
            List<EvalConformItemVM> listEvalConformItems, bool bID = false, bool IsShowDeviation = false)
        {
            // Same layout as ProduceConformTable, with a 说明 column after 是否重大偏差 when deviations
            // are shown.
            int maxLevel = 0;
            if (listEvalConformItems.Count() > 0)
            {
                maxLevel = listEvalConformItems.OrderByDescending(s => s.Level).FirstOrDefault().Level;
            }
            // 生成DataTable
            DataTable dtTemp = new DataTable();
            if (maxLevel > 0)
            {
                //加载列头
                if (bID)
                {
                    dtTemp.Columns.Add("ID");
                }
                for (int i = 1; i <= maxLevel; i++)
                {
                    dtTemp.Columns.Add("评审指标" + i);
                }
                // 是否显示偏差
                if (IsShowDeviation)
                {
                    dtTemp.Columns.Add("是否重大偏差");
                    // With no ID column, 说明 lands right after the deviation column, at the
                    // position ImportConformTable reads the description from.
                    dtTemp.Columns.Add("说明");
                }
                var enumLeef = listEvalConformItems.Where(l => l.Level == maxLevel);
                foreach (EvalConformItemVM info in enumLeef) //将树状关系转换成二维表结构
                {
                    DataRow dr = dtTemp.NewRow();
                    //中间的多级合并
                    dr["评审指标" + maxLevel] = info.ItemName;
                    if (dtTemp.Columns.Contains("ID"))
                        dr["ID"] = info.ID;
                    if (dtTemp.Columns.Contains("是否重大偏差"))
                    {
                        dr["是否重大偏差"] = info.DeviationType == (int)DeviationType.Great ? "是" : "否";
                    }
                    if (dtTemp.Columns.Contains("说明"))
                    {
                        dr["说明"] = info.Description;
                    }
                    //左侧关联起来一级一级展开的
                    EvalConformItemVM parentVm = info;
                    for (int i = maxLevel - 1; i >= 1; i--)
                    {
                        EvalConformItemVM parentInfo = listEvalConformItems.Where(l => l.ID == parentVm.ItemParentID).
                            FirstOrDefault();
                        if (parentInfo != null)
                        {
                            dr["评审指标" + i] = parentInfo.ItemName;
                            parentVm = parentInfo;
                        }
                    }
                    dtTemp.Rows.Add(dr);
                }
            }
            return dtTemp;
        }

        /// <summary>
        /// 导入符合性评审表格
        /// </summary>
        /// <param name="dtImport">要导入的DataTable数据</param>
        /// <param name="evalStep">评审步骤实体</param>
        /// <returns></returns>
        public static void ImportConformTable(DataTable dtImport, EvalStepVM evalStep,
            out List<EvalConformItemVM> listEvalConformItems)
        {
            // The out list is created first, so callers get an empty list when the table has no
            // rows.
            listEvalConformItems = new List<EvalConformItemVM>();
            if (dtImport.Rows.Count == 0) return;
            // Row 0 holds the column titles as data, as the export writes them, and real items
            // start at row 1.
            DataRow drTitle = dtImport.Rows[0];
            List<string> listTitle = new List<string>();
            for (var i = 0; i <= dtImport.Columns.Count - 1; i++)
            {
                listTitle.Add(drTitle[i].ToString());
            }
            int EvalItemLength = 0, iSort = 0;
            // Counts the titles that contain 评审指标. Those columns must come first, because item
            // names are read by position from 0 up to that count, the deviation flag right after
            // them and the description one position further.
            EvalItemLength = listTitle.Where(l => l.IndexOf("评审指标") >= 0).Count();
            for (int i = 1; i < dtImport.Rows.Count; i++)
            {
                DataRow rowTemp = dtImport.Rows[i];
                // Placeholder parent id that is never used as a parent: column 0 uses "0" and then
                // always sets strParentID before any deeper column reads it.
                string strParentID = Guid.NewGuid().ToString();
                for (int j = 0; j < EvalItemLength; j++)
                {
                    EvalConformItemVM vm = new EvalConformItemVM();
                    // 第一层指向结构自身ID,第n层必须指向第n-1层的ID
                    if (listEvalConformItems.Where(t => t.ItemName == rowTemp[j].ToString()).Count() == 0)
                    {
                        // A name seen for the first time creates a node; a known name is reused as
                        // the parent for the next column. Names are matched across the whole list,
                        // not per parent or per level.
                        string newID = Guid.NewGuid().ToString();
                        if (j == 0)
                        {
                            // Top-level items use "0" as the root parent id, the same value the
                            // document parsers assign.
                            vm.ItemParentID = "0";
                        }
                        else
                        {
                            vm.ItemParentID = strParentID;
                        }
                        vm.ID = newID;
                        vm.Level = j + 1;
                        // 第一层只有一个值，特殊赋值
                        vm.ItemName = rowTemp[j].ToString();
                        // 把评审方法和评审步骤ID带上
                        vm.EvalMethodID = evalStep.EvalMethodID;
                        vm.StepID = evalStep.StepID;
                        // 最后一项的设置成重要偏差
                        if (EvalItemLength == j +
                            1)
                        {
                            // Only the leaf carries the deviation flag and the description; 是 maps
                            // to Great and any other text stores 0.
                            int deviationType = rowTemp[EvalItemLength].ToString() == "是" ?
                                (int)BridaLin.Model.DeviationType.Great :
                                0;
                            vm.DeviationType = deviationType;
                            vm.Description = rowTemp[EvalItemLength + 1].ToString();
                            vm.IsCatalog = 0;
                        }
                        else
                        {
                            vm.IsCatalog = 1;
                        }
                        // 记录原始顺序(与导出时指定的顺序保持一致)
                        vm.SortNumber = iSort;
                        // iSort counts created items across all rows, so SortNumber follows first
                        // appearance. Rows [A,B,是,x] and [A,C,否,] create A=0, B=1 and C=2, with B
                        // and C both under A.
                        listEvalConformItems.Add(vm);
                        iSort++;
                        // The new item becomes the parent for the next column of this row.
                        strParentID = newID;
                    }
                    else
                    {
                        EvalConformItemVM rootVm = listEvalConformItems.Where(t =>
                            t.ItemName == rowTemp[j].ToString()).First();
                        // The existing node's ID becomes the parent for the next column, so rows
                        // sharing a category attach under one node.
                        strParentID = rootVm.ID;
                    }
                }
            }
        }
        #endregion

        #region 技术性评审
        /// <summary>
        /// 把技术性实体转换成一个可显示的Table
        /// </summary>
        /// <param name="listTechnologyItem">技术性验证项目</param>
        /// <returns></returns>
        public static DataTable ProduceTechnologyTable(List<TechnologyItemVM> listTechnologyItem,
            bool bID = false, bool IsShowScore = false)
        {
            // Same flattening as ProduceConformTable, with the score columns added only when
            // IsShowScore is set.
            int maxLevel = 0;
            if (listTechnologyItem.Count() > 0)
            {
                maxLevel = listTechnologyItem.OrderByDescending(s => s.Level).FirstOrDefault().Level;
            }
            // 生成DataTable
            DataTable dtTemp = new DataTable();
            if (maxLevel > 0)
            {
                //加载列头
                if (bID)
                {
                    dtTemp.Columns.Add("ID");
                }
                for (int i = 1; i <= maxLevel; i++)
                {
                    dtTemp.Columns.Add("评审指标" + i);
                }
                // 是否显示分值
                if (IsShowScore)
                {
                    dtTemp.Columns.Add("是否客观分");
                    dtTemp.Columns.Add("分值范围");
                }
                //绑定数据
                var enumLeef = listTechnologyItem.Where(l => l.Level == maxLevel);
                foreach (TechnologyItemVM info in enumLeef) //将树状关系转换成二维表结构
                {
                    DataRow dr = dtTemp.NewRow();
                    //中间的多级合并
                    dr["评审指标" + maxLevel] = info.ItemName;
                    if (dtTemp.Columns.Contains("ID"))
                        dr["ID"] = info.ID;
                    if (IsShowScore)
                    {
                        // Shows 是 for objective items and 否 otherwise, next to the stored range
                        // text.
                        dr["是否客观分"] = info.TechnologyType == (int)TechnologyType.Objective ? "是" : "否";
                        dr["分值范围"] = info.ScoreRange;
                    }
                    //左侧关联起来一级一级展开的
                    TechnologyItemVM parentVm = info;
                    // Same ancestor walk as ProduceConformTable; a missing parent leaves its
                    // column and every column to its left empty.
                    for (int i = maxLevel - 1; i >= 1; i--)
                    {
                        TechnologyItemVM parentInfo = listTechnologyItem.Where(l =>
                            l.ID == parentVm.ItemParentID).FirstOrDefault();
                        if (parentInfo != null)
                        {
                            dr["评审指标" + i] = parentInfo.ItemName;
                            parentVm = parentInfo;
                        }
                    }
                    dtTemp.Rows.Add(dr);
                }
            }
            return dtTemp;
        }

        /// <summary>
        /// 技术性评定导出
        /// </summary>
        /// <param name="listTechnologyItem">技术性验证项目</param>
        /// <returns></returns>
        public static DataTable ExportTechnologyTable(List<TechnologyItemVM> listTechnologyItem,
            bool bID = false, bool IsShowScore = false)
        {
            // Export layout: an optional ID, the 评审指标 columns, then 是否客观分, 最大分值, 分值范围 and 说明, the
            // order ImportTechnologyTable reads after the name columns.
            int maxLevel = 0;
            if (listTechnologyItem.Count() > 0)
            {
                maxLevel = listTechnologyItem.OrderByDescending(s => s.Level).FirstOrDefault().Level;
            }
            // 生成DataTable
            DataTable dtTemp = new DataTable();
            if (maxLevel > 0)
            {
                //加载列头
                if (bID)
                {
                    dtTemp.Columns.Add("ID");
                }
                for (int i = 1; i <= maxLevel; i++)
                {
                    dtTemp.Columns.Add("评审指标" + i);
                }
                // 是否显示分值
                if (IsShowScore)
                {
                    dtTemp.Columns.Add("是否客观分");
                    dtTemp.Columns.Add("最大分值");
                    dtTemp.Columns.Add("分值范围");
                    dtTemp.Columns.Add("说明");
                }
                //绑定数据
                var enumLeef = listTechnologyItem.Where(l => l.Level == maxLevel);
                foreach (TechnologyItemVM info in enumLeef) //将树状关系转换成二维表结构
                {
                    DataRow dr = dtTemp.NewRow();
                    //中间的多级合并
                    dr["评审指标" + maxLevel] = info.ItemName;
                    if (dtTemp.Columns.Contains("ID"))
                        dr["ID"] = info.ID;
                    if (IsShowScore)
                    {
                        dr["是否客观分"] = info.TechnologyType == (int)TechnologyType.Objective ? "是" : "否";
                        // 最大分值 holds the parsed MaxScore, so a leaf's range text and its numeric
                        // maximum are exported as separate columns.
                        dr["最大分值"] = info.MaxScore;
                        dr["分值范围"] = info.ScoreRange;
                        dr["说明"] = info.Description;
                    }
                    //左侧关联起来一级一级展开的
                    TechnologyItemVM parentVm = info;
                    for (int i = maxLevel - 1; i >= 1; i--)
                    {
                        TechnologyItemVM parentInfo = listTechnologyItem.Where(l =>
                            l.ID == parentVm.ItemParentID).FirstOrDefault();
                        if (parentInfo != null)
                        {
                            dr["评审指标" + i] = parentInfo.ItemName;
                            parentVm = parentInfo;
                        }
                    }
                    dtTemp.Rows.Add(dr);
                }
            }
            return dtTemp;
        }

        /// <summary>
        /// 导入技术评审
        /// </summary>
        /// <param name="dtImport">要导入的DataTable数据</param>
        /// <param name="evalStep">评审步骤实体</param>
        /// <returns></returns>
        public static void ImportTechnologyTable(DataTable dtImport, EvalStepVM evalStep,
            out List<TechnologyItemVM> listTechnologyItem)
        {
            // The out list is created first, so callers get an empty list when the table has no
            // rows.
            listTechnologyItem = new List<TechnologyItemVM>();
            if (dtImport.Rows.Count == 0) return;
            DataRow drTitle = dtImport.Rows[0];
            List<string> listTitle = new List<string>();
            for (var i = 0; i <= dtImport.Columns.Count - 1; i++)
            {
                listTitle.Add(drTitle[i].ToString());
            }
            int EvalItemLength = 0, iSort = 0;
            // The number of 评审指标 titles fixes where the score columns start: the objective flag at
            // that index, the maximum score one after, the range text two after and the
            // description three after.
            EvalItemLength = listTitle.Where(l => l.IndexOf("评审指标") >= 0).Count();
            for (int i = 1; i < dtImport.Rows.Count; i++)
            {
                DataRow rowTemp = dtImport.Rows[i];
                string strParentID = Guid.NewGuid().ToString();
                for (int j = 0; j < EvalItemLength; j++)
                {
                    TechnologyItemVM vm = new TechnologyItemVM();
                    // 第一层指向结构自身ID,第n层必须指向第n-1层的ID
                    if (listTechnologyItem.Where(t => t.ItemName == rowTemp[j].ToString()).Count() == 0)
                    {
                        string newID = Guid.NewGuid().ToString();
                        if (j == 0)
                        {
                            vm.ItemParentID = "0";
                        }
                        else
                        {
                            vm.ItemParentID = strParentID;
                        }
                        vm.ID = newID;
                        vm.Level = j + 1;
                        // 第一层只有一个值，特殊赋值
                        vm.ItemName = rowTemp[j].ToString();
                        // 把评审方法和评审步骤ID带上
                        vm.EvalID = evalStep.EvalMethodID;
                        vm.StepID = evalStep.StepID;
                        // 最后一项设置分值
                        if (EvalItemLength == j +
                            1)
                        {
                            // Leaf fields come from the columns after the names; a maximum that
                            // does not parse becomes 0.
                            vm.ScoreRange = rowTemp[EvalItemLength + 2].ToString();
                            decimal dTemp = 0M;
                            decimal.TryParse(rowTemp[EvalItemLength + 1].ToString(), out dTemp);
                            vm.MaxScore = dTemp;
                            vm.Description = rowTemp[EvalItemLength + 3].ToString();
                            // 是 marks an objective item; any other text, including an empty cell,
                            // makes it subjective.
                            int technologyType = rowTemp[EvalItemLength].ToString() == "是" ?
                                (int)BridaLin.Model.TechnologyType.Objective :
                                (int)BridaLin.Model.TechnologyType.Subjective;
                            vm.TechnologyType = technologyType;

                            vm.IsCatalog = 0;
                        }
                        else
                        {
                            // Categories get neutral values here, and their MaxScore is filled in
                            // later from their children.
                            vm.IsCatalog = 1;
                            vm.ScoreRange = string.Empty;
                            vm.MaxScore = 0M;
                            vm.Description = string.Empty;
                            vm.TechnologyType = (int)BridaLin.Model.TechnologyType.Subjective;

                        }
                        // 记录原始顺序(与导出时指定的顺序保持一致)
                        vm.SortNumber = iSort;
                        listTechnologyItem.Add(vm);
                        iSort++;
                        strParentID = newID;
                    }
                    else
                    {
                        TechnologyItemVM rootVm = listTechnologyItem.Where(t =>
                            t.ItemName == rowTemp[j].ToString()).First();
                        strParentID = rootVm.ID;
                    }
                }
            }

            //更新分数
            for (int i = EvalItemLength; i > 0; i--)
            {
                // 倒数第二层
                List<TechnologyItemVM> listTechTwo = listTechnologyItem.Where(t => t.Level == ((i - 1))).ToList();
                // Runs from the deepest parent level upward, so each parent sums children that
                // were already updated. With leaves B=5 and C=3 under A, and A under top category
                // T, A becomes 8 and then T becomes 8. The pass with i equal to 1 looks at level
                // 0, which holds no items.
                foreach (var item in listTechTwo)
                {
                    // The sum over no children is 0, so a category without children ends with
                    // MaxScore 0.
                    item.MaxScore = listTechnologyItem.Where(tchild => tchild.ItemParentID == item.ID).Sum(tchild => tchild.MaxScore);
                }
            }
        }

        #endregion



        #region 词典
        /// <summary>
        /// 从html中读取表格信息
        /// </summary>
        /// <param name="htmlPath">HTML文件路径</param>
        /// <param name="bookMarkid">要读取的书签id</param>
        /// <param name="msg">消息</param>
        /// <param name="tableName">表格名称</param>
        /// <returns>word中的表格</returns>
        public static List<WdTable> HtmlToWords(string htmlPath, string bookMarkid, ref string msg, string tableName = "")
        {
            // The list is returned even on failure, holding any tables completed before an
            // exception.
            List<WdTable> tables = new List<WdTable>();
            try
            {
                // ReadHtml returns an empty string on any read error, which matches no tables and
                // yields an empty list.
                string str = ReadHtml(htmlPath);

                // The lazy match ends each table at the first closing table tag after it, so a
                // table nested inside another ends the outer match early.
                MatchCollection mcs = Regex.Matches(str, "<table[\\s\\S]*?>[\\s\\S]+?</table>", RegexOptions.IgnoreCase);

                if (mcs.Count == 0)
                    return tables;

                for (int i = 0; i < mcs.Count; i++)
                {
                    WdTable table = new WdTable();
                    List<WdTableRow> ls = new List<WdTableRow>();
                    str = mcs[i].Groups[0].Value; //获取一个table值
                    // bookMarkid is used as a regular-expression pattern against the whole table
                    // HTML, so any table containing that text, in attributes or content, gets Name
                    // set; tables that do not match keep an unset Name and are still returned.
                    if (Regex.IsMatch(str, bookMarkid))
                    {
                        table.Name = bookMarkid;
                    }
                    // ToTable strips every tag other than table, tr, td and th but keeps their
                    // attributes, so colspan, rowspan and id can still be read below.
                    str = ToTable(str, true);
                    str = Regex.Replace(str, @"<span[\s\S]*?>|<style[\s\S]*?>|<a[\s\S]*?>|<class[\s\S]*?>|<p[\s\S]*?>", "", RegexOptions.IgnoreCase);
                    // Rows are found by their tr pairs; the cell pattern further down matches only
                    // td, so cells written as th contribute nothing.
                    MatchCollection rowmc = Regex.Matches(str, @"<tr[\s\S]*?</tr>", RegexOptions.IgnoreCase);
                    //生成一个空的table，至于table里面的行和行里面的列取决于这个HTML文件
                    for (int j = 0; j <= rowmc.Count - 1; j++)
                    {
                        // Every row is created before any cell is read, so a rowspan in an earlier
                        // row can add cells to rows further down.
                        WdTableRow row = new WdTableRow();
                        row.Index = j;
                        List<WdTableCell> cells = new List<WdTableCell>();
                        row.Cells = cells;
                        ls.Add(row);
                    }
                    for (int j = 0; j <= rowmc.Count - 1; j++)
                    {
                        // Group 1 is the content between the opening and closing td tags.
                        MatchCollection cellmc = Regex.Matches(rowmc[j].Groups[0].Value, @"<td[\s\S]*?>([\s\S]*?)</td>", RegexOptions.IgnoreCase);
                        for (int k = 0; k <= cellmc.Count - 1; k++)//单元格
                        {
                            WdTableCell cell = new WdTableCell();
                            string strValue = cellmc[k].Groups[1].Value.Trim();
                            strValue = Regex.Replace(strValue, @"<span[\s\S]*?>|<style[\s\S]*?>|<a[\s\S]*?>|<class[\s\S]*?>|<p[\s\S]*?>", "", RegexOptions.IgnoreCase);
                            cell.Value = strValue;
                            // Finds the lowest column index not yet used in this row, since
                            // earlier rowspans may have taken some. If a cell spanning two rows
                            // put A at index 0 of this row, the first td here gets index 1.
                            int itemp = 0;
                            bool bFind = true;
                            while (bFind)
                            {
                                WdTableCell cellitem = ls[j].Cells.Find(l => l.Index == itemp);
                                if (cellitem == null)
                                {
                                    bFind = false;
                                }
                                else
                                {
                                    itemp++;
                                }
                            }
                            cell.Index = itemp;

                            //寻找TableCell ID前缀
                            Match matchIndex = Regex.Match(cellmc[k].Groups[0].Value, @"<td[\s\S]*?id=(\d+)>", RegexOptions.IgnoreCase);
                            // An id attribute written as digits directly before the closing
                            // bracket becomes the cell ID; other id forms leave ID unset.
                            if (matchIndex.Success)
                            {
                                cell.ID = matchIndex.Groups[1].Value;
                            }

                            ls[j].Cells.Add(cell);

                            //设置横向合并单元格
                            Match mchecol = Regex.Match(cellmc[k].Groups[0].Value, "colspan[\\s\\S]*?(\\d+)[\\s\\S]*?>", RegexOptions.IgnoreCase);
                            // colspan n adds n-1 copies of the text at the following indices, so
                            // each row gets one cell per grid column. msg is set to 存在合并列 while
                            // parsing continues, so callers can see a non-empty msg after a
                            // successful parse.
                            if (mchecol.Success)
                            {
                                msg = "存在合并列";
                                int iCol = int.Parse(mchecol.Groups[1].Value) - 1; //横向合并的单元格数量
                                while (iCol > 0)
                                {
                                    itemp++;
                                    cell = new WdTableCell();
                                    cell.Value = strValue.Trim();
                                    cell.Index = itemp;
                                    ls[j].Cells.Add(cell);
                                    iCol--;
                                }
                            }
                            //设置纵向合并单元格
                            Match mcerow = Regex.Match(cellmc[k].Groups[0].Value, "rowspan[\\s\\S]*?(\\d+)[\\s\\S]*?>", RegexOptions.IgnoreCase);
                            // rowspan n copies the text into the next n-1 rows at the index
                            // reached so far; after a colspan that is the last spanned index, not
                            // the first.
                            if (mcerow.Success)
                            {
                                int irow = int.Parse(mcerow.Groups[1].Value) - 1; //纵向合并的单元格数量
                                while (irow > 0)
                                {
                                    cell = new WdTableCell();
                                    cell.Value = strValue.Trim();
                                    cell.Index = itemp;
                                    // A rowspan running past the last row throws here, and the
                                    // catch then ends parsing for this and every later table.
                                    ls[j + irow].Cells.Add(cell);
                                    irow--;
                                }
                            }
                        }
                    }
                    //去除一个多余的空的列名
                    bool bRemove = true;
                    // Rebuilds each row with its cells sorted by Index, because rowspan copies
                    // were appended out of order.
                    List<WdTableRow> rows1 = new List<WdTableRow>();
                    foreach (WdTableRow r in ls)
                    {
                        var wc = r.Cells.OrderBy(l => l.Index);
                        WdTableRow rr = new WdTableRow();
                        foreach (WdTableCell wt in wc)
                        {
                            rr.Cells.Add(wt);
                        }
                        rows1.Add(rr);
                        // If the last cell of every row is empty, that trailing column is dropped
                        // from all rows, while one non-empty last cell keeps the column
                        // everywhere. A row with no cells throws at this index and ends parsing
                        // through the catch.
                        if (rr.Cells[rr.Cells.Count - 1].Value != "")
                        {
                            bRemove = false;
                        }
                    }
                    if (bRemove)
                    {
                        foreach (WdTableRow r in rows1)
                        {
                            r.Cells.RemoveAt(r.Cells.Count - 1);
                        }
                    }
                    // The rebuilt rows replace the parsed ones; they keep the cells but not the
                    // row Index set earlier.
                    table.Rows = rows1;
                    tables.Add(table);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and described in msg, and the tables completed so far are
                // returned instead of throwing.
                LogHelper.WriteException(ex);
                msg = "表格解析异常：" + ex.Message;
                return tables;
            }

            return tables;
        }
        #endregion

        #region tool methods
        /// <summary>
        /// 读取文本信息
        /// </summary>
        /// <param name="filePath">路径</param>
        /// <returns></returns>
        private static string ReadHtml(string filePath)
        {
            // 初始化一个StreamReader类的新实例，为指定的流采用默认的编码和初始缓冲区大小

            string str = string.Empty;
            FileStream fs = null;
            StreamReader sr = null;
            // An empty path skips reading and returns the empty string.
            try
            {
                //解决访问拒绝问题
                if (!string.IsNullOrEmpty(filePath))
                {
                    // FileShare.ReadWrite lets the read go ahead while another process still has
                    // the file open for writing.
                    fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    // Decodes as UTF-8 regardless of any charset declared inside the HTML.
                    sr = new StreamReader(fs, Encoding.UTF8);
                    str = sr.ReadToEnd();
                    sr.Close();
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception)
            {
                // On failure the reader and stream are closed if they were created, and the empty
                // string is returned, so callers cannot tell a failed read from an empty file.
                if (sr != null)
                    sr.Close();
                if (fs != null)
                    fs.Close();

                return string.Empty;
            }
            return str;
        }

        /// <summary>
        /// 转换成表
        /// </summary>
        /// <param name="html"></param>
        /// <param name="isReplaceWhite"></param>
        /// <returns></returns>
        private static string ToTable(string html, bool isReplaceWhite = true)
        {
            // A > that follows a closing bracket, possibly after spaces, becomes &gt; so that
            // later tag patterns do not treat it as part of a tag.
            html = Regex.Replace(html, ">\\s*>", ">&gt;");
            // A < followed by a digit, or by spaces and then a digit, becomes &lt;, so text such
            // as <5 stays content instead of being removed by the tag-stripping step below.
            html = Regex.Replace(html, @"<\s*(?=\d)", "&lt;");
            // Removes empty attribute-less rows so they do not become rows without cells; the next
            // step deletes every tag whose name does not begin with td, tr, th or table.
            html = Regex.Replace(html, "<tr>\\s*</tr>", string.Empty, RegexOptions.IgnoreCase);
            //匹配非tr、td、th、table的其余标签                
            html = Regex.Replace(html, @"<(?!(?:td|tr|th|table|/td|/tr|/th|/table)[^>]*?>).*?>", "", RegexOptions.IgnoreCase);
            // Only tabs, form feeds, vertical tabs, carriage returns and &nbsp; entities are
            // removed. Spaces and newlines remain, and the numeric &#xa0; entity survives into
            // cell values, where the HTML-based opening-list result parser strips it.
            if (isReplaceWhite)
                html = Regex.Replace(html, "[\t\f\v\r]+|&nbsp;", "");
            // A cell holding only a dash, with no attributes, becomes an empty cell.
            html = Regex.Replace(html, @"<td>\s*-\s*</td>", @"<td></td>", RegexOptions.IgnoreCase);
            //去掉空的td
            html = Regex.Replace(html, @"<td>\s*<td>", "<td></td><td>", RegexOptions.IgnoreCase);
            // Full-width parentheses, percent sign and em dash become ASCII, so cell text compared
            // later uses those forms.
            html = html.Replace("（", "(").Replace("）", ")").Replace("％", "%").Replace("—", "-");
            return html;
        }

        #endregion

    }
}
