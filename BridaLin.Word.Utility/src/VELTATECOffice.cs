using System.Collections.Generic;
using Aspose.Words;
using BridaLin.Model.Word;

namespace BridaLin.Word.Utility
{
    /// <summary>
    /// 当前编辑的 Word 文档：按书签读取表格、文字与书签列表
    /// </summary>
    public class VELTATECOffice
    {
        /// <summary>
        /// 打开的文档
        /// </summary>
        public Document Doc { get; private set; }

        /// <summary>
        /// 文档路径
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// 定位到的书签
        /// </summary>
        public string CurrentBookMark { get; private set; }

        public VELTATECOffice(string fileName)
        {
            FileName = fileName;
            Doc = new Document(fileName);
        }

        /// <summary>
        /// 读取含指定书签的表格；找不到时返回 null 并在 msg 中说明
        /// </summary>
        public WdTable GetBookWordTable(string bookMark, ref string msg)
        {
            NodeCollection tableList = Doc.GetChildNodes(NodeType.Table, true);
            foreach (Aspose.Words.Tables.Table table in tableList)
            {
                if (table.Range.Bookmarks[bookMark] == null)
                {
                    continue;
                }
                WdTable wdTable = new WdTable();
                wdTable.Name = bookMark;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    WdTableRow row = new WdTableRow();
                    row.Index = i;
                    for (int j = 0; j < table.Rows[i].Cells.Count; j++)
                    {
                        WdTableCell cell = new WdTableCell();
                        cell.Index = j;
                        cell.ID = i + "_" + j;
                        cell.Value = OfficeWordHelper.GetStandardText(table.Rows[i].Cells[j].GetText());
                        row.Cells.Add(cell);
                    }
                    wdTable.Rows.Add(row);
                }
                return wdTable;
            }
            msg = "未找到书签[" + bookMark + "]所在的表格";
            return null;
        }

        /// <summary>
        /// 取名为 name 及 name_序号 的书签
        /// </summary>
        public List<string> GetBookMarkList(string name)
        {
            return OfficeWordHelper.AsposeGetBookMarkList(Doc, name);
        }

        /// <summary>
        /// 取书签内文字；书签不存在时返回空串
        /// </summary>
        public string GetBookMarkValue(string bookMark)
        {
            Bookmark mark = Doc.Range.Bookmarks[bookMark];
            return mark == null ? "" : OfficeWordHelper.GetStandardText(mark.Text);
        }

        /// <summary>
        /// 定位到书签；书签不存在时返回 false
        /// </summary>
        public bool LocationBookMark(string bookMark)
        {
            if (Doc.Range.Bookmarks[bookMark] == null)
            {
                return false;
            }
            CurrentBookMark = bookMark;
            return true;
        }
    }
}
