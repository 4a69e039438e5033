/*
 * Builds Grid++ (gregn6Lib) reports for bid-evaluation printouts from ReportPrintVM objects. The
 * public GetGridppReport overloads pick a .grf template by report type and logo flag, load it, and
 * pass it to the private overload, which only registers the Initialize and FetchRecord handlers.
 * When Initialize fires, the handler may transpose the opening-record table and composes the
 * header text. It also loads signature images into numbered picture boxes, sets footer text and
 * box heights, then calls DynamicBuildReport to create one grid column and one string field per
 * DataTable column. FetchRecord then fills the rows through FillRecordToReport. The static fields
 * maxLeval, maxColNum, title, lstTemp and Sign_PriceOrSummury_1 are shared by every report built
 * in the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using gregn6Lib;
using System.Data;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using System.Windows.Forms;
using BridaLin.QueryDTO;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.ReportPrint
{
    /// <summary>
    /// 报表帮助类
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// Every template path is resolved against the application base directory when the static
        /// fields are initialized. This is the default single-report template; its HideLogo copy
        /// replaces it when IsHideLogoReport equals 1.
        /// </summary>
        public static string grfPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "Common.grf");
        public static string grfPath_GovPur = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "GovPur.grf");//竞价模板
        public static string grfEvalDiscipline = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "EvalDiscipline.grf");//评审工作纪律
        /// <summary>
        /// The single-report overload uses this template for 评标专家抽取表 whatever the logo flag says.
        /// </summary>
        public static string grfExpertExtraction = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "ExpertExtraction.grf");//评标专家抽取表
        /// <summary>
        /// Likewise used for 监察报告 regardless of the logo flag.
        /// </summary>
        public static string grfSupervisionReport = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "SupervisionReport.grf");//监察报告
        /// <summary>
        /// Default template of the list overload. Its report headers each hold a subreport, one per
        /// list item, so it needs at least as many headers as items.
        /// </summary>
        public static string grfPath_m = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "MultiCommon.grf");//多基准价模板
        public static string grfPathNew = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "XCommon.grf");

        /// <summary>
        /// HideLogo variants sit in a grfs\HideLogo subfolder under the same file names and are
        /// chosen when IsHideLogoReport equals 1.
        /// </summary>
        public static string grfPath_HideLogo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "HideLogo", "Common.grf");//隐藏单位Logo
        public static string grfPath_GovPur_HideLogo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "HideLogo", "GovPur.grf");//隐藏单位Logo
        public static string grfEvalDiscipline_HideLogo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "HideLogo", "EvalDiscipline.grf");//隐藏单位Logo
        public static string grfPath_m_HideLogo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "grfs", "HideLogo", "MultiCommon.grf");//隐藏单位Logo

        /// <summary>
        /// Footer text for 开标记录单. The runs of spaces leave blank room after each label.
        /// </summary>
        private static string Sign_Open = "项目负责人签字:                     监督人签字:                ";
        private static string Sign_Open_1 = "项目负责人签字:                主持人签字:                唱标人签字:                ";
        private static string Sign_Open_2 = "记录人签字:                监督人签字:                ";

        /// <summary>
        /// First footer line for the two evaluation summary tables and for 谈判情况表/包价预算表. The 谈判情况表
        /// branch can assign a new string here, and that text then holds for every later report in
        /// the process.
        /// </summary>
        private static string Sign_PriceOrSummury_1 = "统 计 人:                                监督代表:                ";
        private static string Sign_PriceOrSummury_2 = "评标委员:                ";

        /// <summary>
        /// Combined with the expert name as 评标委员(name)： for 商务标 and 技术标, and written into both
        /// footer boxes.
        /// </summary>
        private static string Sign_ConformOrTec = "评标委员";
        /// <summary>
        /// Footer of 开标唱标录 when the item is online.
        /// </summary>
        private static string Sign_Bidder = "投标人：";
        /// <summary>
        /// Second footer of 评标专家签字.
        /// </summary>
        private static string Sign_Expert = "评标专家：";
        /// <summary>
        /// Count of leading header columns. They are frozen through FixCols, grouped so that
        /// repeated values merge, sized from itemWidth, and subtracted wherever data columns are
        /// counted. Inside this class only DynamicBuildReport assigns it, and only for 谈判情况表.
        /// </summary>
        public static int maxLeval = 0; //列头最大行数

        /// <summary>
        /// DynamicBuildReport lowers this to the number of non-header columns whenever it is
        /// larger; nothing here raises it again.
        /// </summary>
        public static int maxColNum = 0; //页面最大允许显示列数 展开是20 收缩是非25

        /// <summary>
        /// Overwritten with ReportTitle each time the private GetGridppReport runs, so it holds the
        /// title of the most recent report.
        /// </summary>
        public static string title = string.Empty;
        private static string imagePath = @"c:\name.png";

        /// <summary>
        /// Assigned by the list overload and never reset in this class. After the first list
        /// report, DynamicBuildReport stops forcing maxLeval to 1 for 谈判情况表.
        /// </summary>
        private static List<ReportPrintVM> lstTemp = null;

        /// <summary>
        /// 填充数据[可供外部调用]
        /// </summary>
        /// <param name="Report"></param>
        /// <param name="dr"></param>
        public static void FillRecordToReport(IGridppReport Report, IDataReader dr)
        {
            // Reader columns are matched to report fields by RunningDBField, ignoring case. Each
            // column takes the first field that matches, and i counts the pairs found, which fill
            // mfp from the front. The array is sized to the smaller of the field count and the
            // column count.
            MatchFieldPairType[] mfp = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, dr.FieldCount)];
            int i = 0;
            for (int j = 0; j < dr.FieldCount; j++)
            {
                foreach (IGRField f in Report.DetailGrid.Recordset.Fields)
                {
                    if (String.Compare(f.RunningDBField, dr.GetName(j), true) == 0)
                    {
                        mfp[i].grField = f;
                        mfp[i].MatchColumnIndex = j;
                        i++;
                        break;
                    }
                }
            }
            // Each reader row becomes one record: Append opens it, matched values are copied, and
            // Post commits it. A DBNull value leaves its field unassigned rather than writing
            // null, and unmatched columns are ignored.
            while (dr.Read())
            {
                Report.DetailGrid.Recordset.Append();
                for (int j = 0; j < i; j++)
                {
                    if (!dr.IsDBNull(mfp[j].MatchColumnIndex))
                        mfp[j].grField.Value = dr.GetValue(mfp[j].MatchColumnIndex);
                }
                Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 填充数据[可供外部调用]
        /// </summary>
        /// <param name="Report"></param>
        /// <param name="dr"></param>
        public static void FillRecordToReport(IGridppReport Report, DataTable dt)
        {

            if (dt == null) return;
            // Matching works as in the reader overload but uses the field Name. DynamicBuildReport
            // creates fields named after the DataTable columns, so for grids it built, every
            // column finds its field. A null table returns before anything changes.
            MatchFieldPairType[] mfp = new MatchFieldPairType[Math.Min(Report.DetailGrid.Recordset.Fields.Count, dt.Columns.Count)];
            int i = 0;
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                foreach (IGRField f in Report.DetailGrid.Recordset.Fields)
                {
                    if (String.Compare(f.Name, dt.Columns[j].ColumnName, true) == 0)
                    {
                        mfp[i].grField = f;
                        mfp[i].MatchColumnIndex = j;
                        i++;
                        break;
                    }
                }
            }
            // Rows are appended in DataTable order, and DBNull cells leave their field unassigned.
            // After the loop FixCols is set to maxLeval, so an empty but non-null table still
            // updates the frozen column count.
            foreach (DataRow dr in dt.Rows)
            {
                Report.DetailGrid.Recordset.Append();
                for (int j = 0; j < i; j++)
                {
                    if (!dr.IsNull(mfp[j].MatchColumnIndex))
                        mfp[j].grField.Value = dr[mfp[j].MatchColumnIndex];
                }
                Report.DetailGrid.Recordset.Post();
            }
            //固定冻结列
            Report.DetailGrid.FixCols = maxLeval;
        }
        /// <summary>
        /// 转置
        /// </summary>
        /// <returns></returns>
        public static DataTable Col2Row(DataTable src, string columnHead)
        {
            // Column names are compared case-insensitively through ToUpper, and the first match is
            // transposed. If no column matches, a new empty DataTable is returned, not src.
            for (int i = 0; i < src.Columns.Count; i++)
            {
                if (src.Columns[i].ColumnName.ToUpper() == columnHead.ToUpper())
                    return Col2Row(src, i);
            }
            return new DataTable();
        }
        /// <summary>
        /// 转置
        /// </summary>
        /// <returns></returns>
        public static DataTable Col2Row(DataTable src, int columnHead)
        {
            // A null table, or one without rows, comes back as the same reference, untransposed.
            if (src == null || src.Rows.Count == 0)
            {
                return src;
            }
            // The transpose works as follows. The first column keeps the head column's name, and
            // then one column is added per source row, named by that row's head value. Each other
            // source column becomes a row whose first cell is its old name. Example: columns
            // 投标人/报价/工期 with rows A,100,30 and B,200,40 give columns 投标人/A/B and rows 报价,100,200
            // and 工期,30,40.
            DataTable dt = new DataTable();
            DataColumn dc = src.Columns[columnHead];
            dt.Columns.Add(dc.ColumnName);
            for (int i = 0; i < src.Rows.Count; i++)
            {
                // A column added by name alone is string-typed, so every transposed value is
                // stored as text. Two source rows with the same head value make Add throw
                // DuplicateNameException.
                dt.Columns.Add(src.Rows[i][dc].ToString());
            }
            foreach (DataColumn dc2 in src.Columns)
            {
                // The head column is skipped by reference because its values have already become
                // the column names.
                if (dc2 == dc)
                    continue;
                object[] values = new object[src.Rows.Count + 1];
                values[0] = dc2.ColumnName;
                for (int i = 0; i < src.Rows.Count; i++)
                {
                    values[i + 1] = src.Rows[i][dc2];
                }
                dt.Rows.Add(values);
            }
            return dt;
        }



        /// <summary>
        /// 动态构建报表
        /// </summary>
        /// <param name="Report"></param>
        /// <param name="dt"></param>
        /// <param name="reportType">生成报表类型</param>
        /// <param name="itemWidth">当前数据报表每列显示宽度(以毫米为单位)</param>
        /// <param name="bidderNum">每张打印几个投标人</param>
        public static void DynamicBuildReport(bool isStandalone, IGridppReport Report, DataTable dt, ReportType type, double itemWidth, int bidNum, ReportPrintType RType = ReportPrintType.打印)
        {
            // Validation and column building share one try block, so a failure anywhere in the
            // layout reaches the caller through the catch below.
            try
            {
                // Nothing is built for a null or empty table, and the report keeps whatever
                // columns it already had.
                if (dt == null) return;
                if (dt.Rows.Count == 0) return;


                double sepWidth = 2; //设置每列间表间隔为2毫米
                int n = 1;

                // maxColNum is capped at the number of non-header columns. For 9 columns with
                // maxLeval 1, any value above 8 becomes 8.
                if (maxColNum > (dt.Columns.Count - maxLeval)) //从第2列比较做为判断选择模板的依据
                {
                    maxColNum = dt.Columns.Count - maxLeval;
                }

                // maxLeval is forced to 1 for 谈判情况表 only while lstTemp is null, that is, while no
                // list report has been built in this process.
                if (type == ReportType.谈判情况表 && lstTemp == null) //如果通过模板抽选选择方式进行报表生成，则maxLeval多赋值一次导致出错
                {
                    maxLeval = 1;
                }

                // Widths are in millimetres. The 26 mm budget is what the proportional and
                // per-page divisions below share out.
                double widthBudget = 26;//每列显示最大宽度
                double maxColumnWidth = 20;//最大列的宽度
                double MinLength = 7; //每列默认宽度

                // colCountMaxNum is the number of data columns shown side by side on one page. It
                // starts at bidNum and is never more than the non-header columns: bidNum 5 with 3
                // data columns gives 3.
                int colCountMaxNum = bidNum; //最多5个投标人

                //如果是开标记录列头为2多一列，调整获取 每一列宽度时 写死的-1
                if (type == ReportType.开标记录单)
                {
                    // 开标记录单 allows up to 9 data columns per page regardless of bidNum, and the cap
                    // below can still lower that.
                    colCountMaxNum = 9;
                }

                if (((dt.Columns.Count - maxLeval) <= colCountMaxNum))
                {
                    colCountMaxNum = (dt.Columns.Count - maxLeval);//获取除首列最大数
                }
                double columnWidth = 0;//获取每列的宽度

                double totalWidth = sepWidth * colCountMaxNum * 2;//总的列空白间隔宽度

                // For 商务标, 技术标 and 包价预算表, maxLen is the sum of GetMaxLength over the header
                // columns; for every other type it is the sum over all columns. The default sizing
                // branch below divides by it.
                double maxLen = GetSumLength(dt, maxLeval, type);//获取第二列所有值最大长度值

                if (type != ReportType.商务标 &&
                    type != ReportType.技术标 &&
                    type != ReportType.包价预算表)
                {
                    maxLen = GetSumLength(dt, dt.Columns.Count, type);//获取第二列所有值最大长度值
                }

                if (itemWidth == 9)
                {
                    columnWidth = maxLen / 777 * maxColumnWidth;
                }
                else
                {
                    columnWidth = itemWidth;
                }

                if (columnWidth > maxColumnWidth) //此为打印纸张的宽度
                {
                    columnWidth = maxColumnWidth;
                }

                if (columnWidth < MinLength)
                {
                    columnWidth = MinLength;
                }

                columnWidth = itemWidth;

                // totalWidth is what the 26 mm budget leaves for the data columns once itemWidth
                // goes to the header columns. minColumnWidth spreads that evenly over
                // colCountMaxNum: itemWidth 6 and 5 data columns per page give 20 and 4.
                totalWidth = widthBudget - columnWidth;
                if (colCountMaxNum > (dt.Columns.Count - maxLeval))
                {
                    colCountMaxNum = (dt.Columns.Count - maxLeval);
                }
                double minColumnWidth = (totalWidth / colCountMaxNum);//每列最小宽度






                // Existing columns are cleared first, so building again replaces the grid instead
                // of appending to it. n is the 1-based position of the current column and decides
                // whether that column counts as a header column.
                Report.DetailGrid.ClearColumns();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    DataColumn dc = dt.Columns[i];


                    //获取当前列宽度
                    switch (type)
                    {
                        case ReportType.商务标:
                        case ReportType.技术标:
                        case ReportType.包价预算表:
                            {
                                // Header columns share itemWidth evenly: itemWidth 6 with maxLeval
                                // 2 gives 3 mm each.
                                if (n <= maxLeval)
                                {
                                    columnWidth = (itemWidth) / maxLeval;
                                }
                                else
                                {
                                    // A data column's width is totalWidth divided by the number of
                                    // columns on its page, floored at minColumnWidth. Example with
                                    // 13 data columns, 5 per page and totalWidth 20: positions
                                    // 1-10 get 20/5 = 4, and positions 11-13 get 20/3 ≈ 6.67.
                                    int tempSumNum = GetCurrentCount((n - maxLeval), (dt.Columns.Count - maxLeval), colCountMaxNum);
                                    if (maxLeval > 0)
                                    {
                                        columnWidth = totalWidth / tempSumNum;//每列实际宽度
                                        if (columnWidth < minColumnWidth)//如果实际宽度小于最小宽度 就用最小宽度
                                        {
                                            columnWidth = minColumnWidth;
                                        }
                                    }
                                    else
                                    {
                                        // With no header columns the full 26 mm budget is divided
                                        // instead. The floor still comes from 26 minus itemWidth.
                                        columnWidth = widthBudget / tempSumNum;
                                        if (columnWidth < minColumnWidth)//如果实际宽度小于最小宽度 就用最小宽度
                                        {
                                            columnWidth = minColumnWidth;
                                        }

                                    }
                                }
                            }
                            break;
                        default:
                            {
                                // Other types size each column in proportion to its longest text.
                                // Longest lengths of 10, 5 and 5 give maxLen 20 and widths of 13,
                                // 6.5 and 6.5 mm before the minColumnWidth floor is applied.
                                double tempMaxLenth = GetMaxLength(dt, dc.ColumnName, type);
                                columnWidth = tempMaxLenth / maxLen * widthBudget;
                                if (columnWidth < minColumnWidth) columnWidth = minColumnWidth;
                            }
                            break;
                    }

                    // Only subreports that are printed, not previewed, tie the info box and the
                    // two signature boxes to the grid. The first column sets their left alignment
                    // column, and the last column sets AlignColumnEx. With a single column only
                    // the left side is set, because of the else-if.
                    if (!isStandalone)
                    {
                        if (RType != ReportPrintType.预览)
                        {
                            if (i == 0)
                            {
                                Report.ControlByName("sbxProjectInfo").AlignColumn = dc.ColumnName;
                                Report.ControlByName("sbxSuperintendentSign").AlignColumn = dc.ColumnName;
                                Report.ControlByName("sbxExpertSign").AlignColumn = dc.ColumnName;
                            }
                            else if (i == dt.Columns.Count - 1)
                            {
                                Report.ControlByName("sbxProjectInfo").AlignColumnEx = dc.ColumnName;
                                Report.ControlByName("sbxSuperintendentSign").AlignColumnEx = dc.ColumnName;
                                Report.ControlByName("sbxExpertSign").AlignColumnEx = dc.ColumnName;
                            }
                        }
                    }

                    // The column, its title and its field all take the DataColumn name, and every
                    // field is a string field. FillRecordToReport(DataTable) relies on these
                    // shared names to route each cell into its column.
                    IGRColumn column = Report.DetailGrid.AddColumn(dc.ColumnName, dc.ColumnName, dc.ColumnName, columnWidth); //添加一列
                    Report.DetailGrid.Recordset.AddField(dc.ColumnName, GRFieldType.grftString);


                    // CanGrow on both cells, together with WordWrap set below, lets long text wrap
                    // inside the fixed column width.
                    column.TitleCell.CanGrow = true;

                    column.TitleCell.TextFormat.TextAlign = GRTextAlign.grtaMiddleCenter;
                    column.ContentCell.TextFormat.TextAlign = GRTextAlign.grtaMiddleCenter;
                    column.ContentCell.TextFormat.WordWrap = true;
                    column.ContentCell.CanGrow = true;

                    // Each header column gets a group keyed on its own field, and the group header
                    // occupies that column. Runs of equal values therefore print as one vertically
                    // centred, left-aligned cell. Groups are added in column order, so the first
                    // header column is the outermost group. The footer is hidden and KeepTogether
                    // is off.
                    if (n <= maxLeval) //列头列分组
                    {
                        IGRGroup groupFirst = Report.DetailGrid.Groups.Add();
                        groupFirst.ByFields = dc.ColumnName;
                        groupFirst.Header.OccupyColumn = true;
                        groupFirst.Header.SameAsColumn = true;
                        groupFirst.Header.IncludeFooter = true;
                        groupFirst.Header.VAlign = GROCGroupHeaderVAlign.grocghvaMiddle;
                        groupFirst.Footer.Visible = false;
                        groupFirst.Header.OccupiedColumns = dc.ColumnName;
                        groupFirst.Header.KeepTogether = false;
                        column.ContentCell.TextFormat.TextAlign = GRTextAlign.grtaMiddleLeft;
                    }
                    else
                    {
                        column.ContentCell.TextFormat.TextAlign = GRTextAlign.grtaMiddleCenter;
                    }
                    column.TitleCell.Visible = true;
                    if (!column.TitleCell.WordWrap)
                        column.TitleCell.WordWrap = true;
                    n++;
                }

                // For these score tables with exactly one header column, the title cell of
                // Columns[1] is given the name 评审项.
                if (maxLeval > 0 && (type == ReportType.商务标 || type == ReportType.技术标 || type == ReportType.包价预算表))
                {
                    if (maxLeval <= 1)
                        Report.DetailGrid.Columns[1].TitleCell.Name = "评审项";
                }
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception carrying only the message text; the original
                // exception type and stack trace are not passed on.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Pairs a report field with the index of its source column. Because this is a struct,
        /// mfp[i].grField = f writes straight into the array element. Entries past the matched
        /// count keep a null field and are never read.
        /// </summary>
        private struct MatchFieldPairType
        {
            public IGRField grField;
            public int MatchColumnIndex;
        }

        /// <summary>
        /// 获取当前列所有值长度总和
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="columnCount"></param>
        /// <returns></returns>
        private static double GetSumLength(DataTable dt, int columnCount, ReportType type)
        {
            // This adds up the longest-text values of the first `columnCount` columns. Passing the
            // column count therefore sums all of the columns.
            double maxLength = 0;
            int index = 0;
            foreach (DataColumn item in dt.Columns)
            {
                // A columnCount of 0 sums nothing. With maxLeval 2 over columns 项目, 内容 and A, only
                // the first two columns are summed.
                if (columnCount > index)
                {
                    maxLength += GetMaxLength(dt, item.ColumnName, type);
                }
                index++;
            }
            return maxLength;
        }
        /// <summary>
        /// 获取当前列值长度最大长度值
        /// </summary>
        /// <param name="item"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static double GetMaxLength(DataTable dt, string columnName, ReportType type)
        {
            // A column that does not exist counts as zero width.
            if (!dt.Columns.Contains(columnName))
            {
                return 0;
            }
            // The result is the largest of a floor, the header length and the ToString length of
            // each cell. The floor is 3, or 26 for 商务标, 技术标 and 包价预算表. Example: a header 报价 (2)
            // with cells up to 12345.67 (8) gives 8, or 26 for a score table.
            double maxValue = 3;//列宽度最大值
            if (type == ReportType.商务标 || type == ReportType.技术标
                || type == ReportType.包价预算表)
            {
                maxValue = 13.0 * 2;//列宽度最大值
            }
            double maxLen = columnName.Length;//获取标题长度
            if (maxLen > maxValue)
            {
                maxValue = maxLen;
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Length counts UTF-16 characters, so a Chinese character and a Latin one weigh
                // the same. DBNull prints as an empty string of length 0.
                maxLen = dr[columnName].ToString().Length;
                if (maxLen > maxValue)
                {
                    maxValue = maxLen;
                }
            }
            return maxValue;
        }

        /// <summary>
        /// 根据总纪录数获取每列的实际值 向前向后偏移
        /// </summary>
        /// <param name="sortNum"></param>
        /// <param name="sumCount"></param>
        /// <param name="baseCount"></param>
        /// <returns></returns>
        private static int GetCurrentCount(int sortNum, int sumCount, int baseCount)
        {
            // Splits sumCount data columns into pages of baseCount and returns how many columns
            // share the page that holds the 1-based position sortNum. If everything fits on one
            // page, the answer is sumCount.
            if (sumCount <= baseCount)
            {
                return sumCount;
            }
            else
            {
                // A leftover of more than half a page gets its own page; otherwise it merges into
                // the previous full page. With base 5: 13 columns leave remainder 3 > 2, so
                // positions 1-10 give 5 and 11-13 give 3. 12 columns leave remainder 2, so
                // positions 1-5 give 5 and 6-12 give 7. 10 columns leave remainder 0, so every
                // position gives 5.
                int remainder = sumCount % baseCount;//得余数
                if (remainder > (baseCount / 2))
                {
                    if (sortNum <= (sumCount - remainder))
                    {
                        return baseCount;
                    }
                    else
                    {
                        return remainder;
                    }
                }
                else
                {
                    if (sortNum <= (sumCount - remainder - baseCount))
                    {
                        return baseCount;
                    }
                    else
                    {
                        return (remainder + baseCount);
                    }
                }
            }
        }
        /// <summary>
        /// 控制投标人列宽
        /// </summary>
        /// <param name="bidderNum"></param>
        /// <returns></returns>
        private static double GetWidth(double totalWidth, int biddernum, int PageBidderNum)
        {
            if (biddernum <= PageBidderNum)
            {
                return totalWidth / biddernum;
            }
            else
            {
                if (maxLeval != 0) //多加一列
                {

                    totalWidth = 22.5;
                    biddernum -= 1;
                }
                int pageNum = biddernum / PageBidderNum;//获取共有几页
                int leftNum = biddernum % PageBidderNum;//除第一页外左后一页放几个投标人
                int tempLeft = 0;
                if (leftNum > 0)
                {
                    int minLeftNum = PageBidderNum / 2;
                    if (leftNum <= minLeftNum)
                    {
                        tempLeft = (biddernum / pageNum) + 1;
                        return totalWidth / tempLeft * 0.97;
                    }
                    else
                    {
                        if (biddernum % (pageNum + 1) > 0)
                        {
                            tempLeft = (biddernum / (pageNum + 1)) + 1;
                        }
                        else
                        {
                            tempLeft = biddernum / (pageNum + 1);
                        }

                        return totalWidth / tempLeft * 0.97;
                    }
                }
                else
                {
                    return totalWidth / PageBidderNum * 0.97;
                }
            }
        }
        /// <summary>
        /// 构建报表
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="Report"></param>
        public static GridppReport GetGridppReport(List<ReportPrintVM> lst)
        {
            // MultiCommon.grf is the default template. The logo flag is read from the first item
            // only and applies to every subreport.
            string reportFile = grfPath_m;//报表模板文件
            string reportTitle = string.Empty;
            GridppReport Report = new GridppReportClass();

            if (lst.Any())
            {
                ReportPrintVM print = lst.First(); //所有报表统一是否使用未加密Logo
                if (print.IsHideLogoReport == 1)//如果当前为前端链接则用WEB版本的grf
                {
                    reportFile = grfPath_m_HideLogo;//报表模板文件
                }
            }

            Report.LoadFromFile(reportFile);

            // The template needs one report header per item; with too few, the loaded report is
            // returned with no title or subreports set. An empty list passes this check, is stored
            // in lstTemp, and then lst[0] throws ArgumentOutOfRangeException.
            if (Report.ReportHeaders.Count < lst.Count) return Report;

            // Recording the list in lstTemp stops DynamicBuildReport from forcing maxLeval to 1
            // for 谈判情况表, in this build and every later one.
            lstTemp = lst;
            Report.Title = lst[0].ReportTitle;//报表总标题

            for (int i = 0; i < lst.Count; i++)
            {
                // Item i goes to report header i+1, whose Controls[1] is used as a subreport. Each
                // subreport is built as non-standalone with the default 打印 type. For online items,
                // footer text and box alignment are therefore applied.
                IGRReportHeader head = Report.get_ReportHeader(i + 1);
                head.Visible = true;
                IGRSubReport subReport = head.Controls[1].AsSubReport;
                subReport.ToNewExcelSheet = false;
                reportTitle = lst[i].ReportTitle;

                //生成子报表[只显示数据]
                GetGridppReport(false, lst[i], subReport.Report);

                // The handlers run when the report is generated, after this assignment. The titles
                // they set for 评标专家抽取表 and 监察报告 then replace this one.
                subReport.Report.Title = reportTitle;
            }

            return Report;
        }

        /// <summary>
        /// 构建单个报表：按报表类型与是否隐藏单位Logo选模板
        /// </summary>
        /// <param name="print"></param>
        /// <param name="RType">打印或预览</param>
        public static GridppReport GetGridppReport(ReportPrintVM print, ReportPrintType RType = ReportPrintType.打印)
        {
            // Among the special types, only 评审工作纪律 honours the logo flag. 评标专家抽取表 and 监察报告 always
            // use their single template, and every other type uses Common.grf or its HideLogo
            // copy.
            bool hideLogo = print.IsHideLogoReport == 1;
            string reportFile = hideLogo ? grfPath_HideLogo : grfPath;//报表模板文件
            if (print.ReportType == (int)ReportType.评审工作纪律)
            {
                reportFile = hideLogo ? grfEvalDiscipline_HideLogo : grfEvalDiscipline;
            }
            else if (print.ReportType == (int)ReportType.评标专家抽取表)
            {
                reportFile = grfExpertExtraction;
            }
            else if (print.ReportType == (int)ReportType.监察报告)
            {
                reportFile = grfSupervisionReport;
            }

            GridppReport Report = new GridppReportClass();
            Report.LoadFromFile(reportFile);
            Report.Title = print.ReportTitle;
            // The report is built as standalone. The private overload points the project-name box
            // at the title parameter, and the footer signature text is never written.
            GetGridppReport(true, print, Report, RType);
            return Report;
        }

        /// <summary>
        /// 构建报表
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="Report"></param>
        private static void GetGridppReport(bool isStandalone, ReportPrintVM print, GridppReport Report, ReportPrintType RType = ReportPrintType.打印)
        {
            // Locals captured by the Initialize handler, which builds them up and writes them into
            // the info box and the two signature boxes.
            string strTopData = string.Empty;
            string strFooterData = string.Empty;

            string strFooterData_2 = string.Empty;

            // For a standalone report, the project name box shows the title
            // parameter, and the info box is shrunk to almost nothing.
            if (isStandalone)
            {
                Report.ControlByName("sbxProjectName").AsStaticBox.Text = "[[title]]";
                Report.ControlByName("sbxProjectInfo").AsStaticBox.Height = 0.12;
            }

            title = print.ReportTitle;

            // Nothing inside runs at registration. Grid++ raises Initialize during generation, so
            // the handler reads print as it is at that point. Initialize shapes the data, header,
            // footer and columns. FetchRecord, registered after it, fills rows into the fields
            // built here.
            Report.Initialize += () =>
            {
                // An opening record with more columns than rows is transposed so that bidders
                // become columns. For example, columns 投标人/报价/工期/质量 with 2 rows (4 > 2) become
                // columns 投标人/A/B with 3 rows. The pivot column is 投标人, else 谈判参与人. print.dtSource
                // is replaced, so DynamicBuildReport and FetchRecord both see the new table.
                if (print.ReportType == (int)ReportType.开标记录单)
                {
                    if (print.dtSource.Columns.Count > print.dtSource.Rows.Count)
                    {
                        if (print.dtSource.Columns.Contains("投标人"))
                        {
                            print.dtSource = Col2Row(print.dtSource, "投标人");
                        }
                        else if (print.dtSource.Columns.Contains("谈判参与人"))
                        {
                            print.dtSource = Col2Row(print.dtSource, "谈判参与人");
                        }
                        // The first column is renamed 开标项 whenever the column count exceeds the
                        // row count, even if neither pivot column exists and nothing was
                        // transposed.
                        print.dtSource.Columns[0].ColumnName = "开标项";
                    }
                }

                #region 通用投标报价一览表
                // Each case composes strTopData for the info box, picks the footer texts, and
                // loads signature images into picture boxes named by the template.
                switch ((BridaLin.Model.ReportType)print.ReportType)
                {
                    case ReportType.开标记录单: //开标记录单
                        // Spaces are stripped from these values. The tender line ends with a line
                        // break, so the unit, price and K/R values follow on a second line.
                        if (!string.IsNullOrEmpty(print.TenderName)) strTopData = strTopData + "招标人：" + print.TenderName.Replace(" ", "") + "\r\n";
                        if (!string.IsNullOrEmpty(print.Unit)) strTopData = strTopData + "货币单位：" + print.Unit.Replace(" ", "") + "  ";
                        if (!string.IsNullOrEmpty(print.ControlPrice)) strTopData = strTopData + "控制价：" + print.ControlPrice.Replace(" ", "") + "  ";

                        // With several K/R configs, every K and R value is prefixed by its StepID;
                        // a single config prints unprefixed, and a null or empty list adds
                        // nothing. A chosen value prints only when it contains a comma.
                        if (print.KRConfigList != null && print.KRConfigList.Count > 1)
                        {
                            foreach (KRValueConfigVM kr in print.KRConfigList)
                            {
                                if (!string.IsNullOrEmpty(kr.KValue)) strTopData = strTopData + kr.StepID + "K值：" + kr.KValue + "";
                                if (!string.IsNullOrEmpty(kr.ChoseKValue) && kr.ChoseKValue.Contains(","))
                                    strTopData = strTopData + " 抽选值(" + kr.ChoseKValue + ")";
                                if (!string.IsNullOrEmpty(kr.ConfigK)) strTopData = strTopData + "待定系数（" + kr.ConfigK + "）  ";
                                if (!string.IsNullOrEmpty(kr.RValue)) strTopData = strTopData + kr.StepID + "R值：" + kr.RValue + "";
                                if (!string.IsNullOrEmpty(kr.ChoseRValue) && kr.ChoseRValue.Contains(","))
                                    strTopData = strTopData + " 抽选值(" + kr.ChoseRValue + ")";
                                if (!string.IsNullOrEmpty(kr.ConfigR)) strTopData = strTopData + "待定系数（" + kr.ConfigR + "）  ";
                            }
                        }
                        else if (print.KRConfigList != null && print.KRConfigList.Count == 1)
                        {
                            if (!string.IsNullOrEmpty(print.KRConfigList[0].KValue)) strTopData = strTopData + "K值：" + print.KRConfigList[0].KValue + "";
                            if (!string.IsNullOrEmpty(print.KRConfigList[0].ChoseKValue) && print.KRConfigList[0].ChoseKValue.Contains(","))
                                strTopData = strTopData + " 抽选值(" + print.KRConfigList[0].ChoseKValue + ")";
                            if (!string.IsNullOrEmpty(print.KRConfigList[0].ConfigK)) strTopData = strTopData + "待定系数（" + print.KRConfigList[0].ConfigK + "）  ";
                            if (!string.IsNullOrEmpty(print.KRConfigList[0].RValue)) strTopData = strTopData + "R值：" + print.KRConfigList[0].RValue + "";
                            if (!string.IsNullOrEmpty(print.KRConfigList[0].ChoseRValue) && print.KRConfigList[0].ChoseRValue.Contains(","))
                                strTopData = strTopData + " 抽选值(" + print.KRConfigList[0].ChoseRValue + ")";
                            if (!string.IsNullOrEmpty(print.KRConfigList[0].ConfigR)) strTopData = strTopData + "待定系数（" + print.KRConfigList[0].ConfigR + "）  ";
                        }

                        strFooterData = Sign_Open;

                        Report.DetailGrid.PrintAdaptMethod = GRColumnPrintAdaptMethod.grcpamResizeToFit;

                        // Signatures load only when IsOffLine is anything other than 1. A
                        // signature without image bytes is skipped, and its box stays as the
                        // template has it. LoadFromMemory receives a reference to the first byte
                        // plus the length.
                        if (print.IsOffLine != 1)
                        {
                            if (print.ElectronicSignList != null && print.ElectronicSignList.Count > 0)
                            {
                                // The first entry whose PersonType is 项目负责人 fills pic1.
                                ElectronicSignatureVM _singvm = print.ElectronicSignList.Where(p => p.PersonType == "项目负责人").FirstOrDefault();
                                if (_singvm != null)
                                {
                                    byte[] by = _singvm.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName("pic1").Visible = true;
                                        Report.ControlByName("pic1").AsPictureBox.LoadFromMemory(ref by[0], by.Length);
                                    }
                                }

                                // Supervisors (Role 监督人员) fill picjdr1, picjdr2 and so on in list
                                // order. The counter advances even when an image is missing, so a
                                // gap leaves its slot empty instead of shifting later signatures.
                                int j = 0;
                                string str = "picjdr";
                                foreach (var ipng in print.ElectronicSignList.Where(p => p.Role == "监督人员").ToList())
                                {
                                    j++;
                                    string picname = str + j.ToString();
                                    byte[] by = ipng.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName(picname).Visible = true;
                                        Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                                    }
                                }
                            }
                        }

                        break;
                    case ReportType.商务标: //商务标
                    case ReportType.技术标: //技术标
                        // Both footers get the same 评标委员(name)： text; without an expert name both
                        // stay empty.
                        if (!string.IsNullOrEmpty(print.ExpertName)) strFooterData = strFooterData_2 = Sign_ConformOrTec + "(" + print.ExpertName + ")：";

                        // Online score tables hide the expert box, because the expert's own
                        // signature goes into pic1.
                        Report.DetailGrid.PrintAdaptMethod = GRColumnPrintAdaptMethod.grcpamResizeToFit;

                        if (print.IsOffLine != 1)
                        {
                            //不需要评标委员会主任委员填报
                            Report.ControlByName("sbxExpertSign").Visible = false;

                            if (print.ElectronicSignList != null && print.ElectronicSignList.Count > 0)
                            {
                                // The expert's own signature is found by matching PersonID to
                                // ExpertNameID.
                                ElectronicSignatureVM _singvm = print.ElectronicSignList.Where(p => p.PersonID == print.ExpertNameID).FirstOrDefault();
                                if (_singvm != null)
                                {
                                    byte[] by = _singvm.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName("pic1").Visible = true;
                                        Report.ControlByName("pic1").AsPictureBox.LoadFromMemory(ref by[0], by.Length);
                                    }
                                }
                            }
                        }

                        break;
                    case ReportType.初步评审汇总表: //初评
                    case ReportType.详细评审汇总表: //详评
                        // Summary tables show the base price and the unit. IsEffectiveLowestPrice
                        // adds a second line of price parameters, and the info box and header are
                        // later made 0.6 taller to fit it.
                        if (!string.IsNullOrEmpty(print.BenchMarkPrice)) strTopData = strTopData + "基准价：" + print.BenchMarkPrice + " ";
                        if (!string.IsNullOrEmpty(print.Unit)) strTopData = strTopData + "货币单位：" + print.Unit + "  ";
                        if (print.IsEffectiveLowestPrice)
                        {
                            strTopData = strTopData + "\r\n";
                            if (!string.IsNullOrEmpty(print.ControlPrice)) strTopData = strTopData + "控制价：" + print.ControlPrice + "  ";
                            if (!string.IsNullOrEmpty(print.MValue)) strTopData = strTopData + "M值：" + print.MValue + "  ";
                            if (!string.IsNullOrEmpty(print.CValue)) strTopData = strTopData + "C值：" + print.CValue + "  ";
                            if (!string.IsNullOrEmpty(print.KValue)) strTopData = strTopData + "K值：" + print.KValue + "  ";
                            if (!string.IsNullOrEmpty(print.NHigh)) strTopData = strTopData + "N高：" + print.NHigh + "  ";
                            if (!string.IsNullOrEmpty(print.NLow)) strTopData = strTopData + "N低：" + print.NLow + "  ";
                            if (!string.IsNullOrEmpty(print.AveragePrice)) strTopData = strTopData + "平均价：" + print.AveragePrice + "  ";
                            if (!string.IsNullOrEmpty(print.MiddleValue)) strTopData = strTopData + "中位值：" + print.MiddleValue + "  ";
                            if (!string.IsNullOrEmpty(print.ReferenceValue)) strTopData = strTopData + "参考价：" + print.ReferenceValue + "  ";
                            if (!string.IsNullOrEmpty(print.AvaiableD)) strTopData = strTopData + "基准价D：" + print.AvaiableD + "  ";
                            if (!string.IsNullOrEmpty(print.Avaiable)) strTopData = strTopData + "有效值：" + print.Avaiable + "  ";
                        }
                        strFooterData = Sign_PriceOrSummury_1;
                        strFooterData_2 = Sign_PriceOrSummury_2;

                        Report.DetailGrid.PrintAdaptMethod = GRColumnPrintAdaptMethod.grcpamResizeToFit;

                        if (print.IsOffLine != 1)
                        {
                            if (print.ElectronicSignList != null && print.ElectronicSignList.Count > 0)
                            {
                                ElectronicSignatureVM _singvm = print.ElectronicSignList.Where(p => p.PersonType == "项目负责人").FirstOrDefault();
                                if (_singvm != null)
                                {
                                    byte[] by = _singvm.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName("pic1").Visible = true;
                                        Report.ControlByName("pic1").AsPictureBox.LoadFromMemory(ref by[0], by.Length);
                                    }
                                }

                                int j = 0;
                                string str = "picjdr";
                                foreach (var ipng in print.ElectronicSignList.Where(p => p.Role == "监督人员").ToList())
                                {
                                    j++;
                                    string picname = str + j.ToString();
                                    byte[] by = ipng.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName(picname).Visible = true;
                                        Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                                    }
                                }


                                j = 0;
                                str = "picpw";
                                // Reviewers are entries whose PersonType contains 组长 or equals 组员
                                // or 业主. They fill picpw1, picpw2 and so on, with the same gap
                                // rule as the supervisors.
                                foreach (var ipng in print.ElectronicSignList.Where(p => p.PersonType.Contains("组长") || p.PersonType == "组员" || p.PersonType == "业主").ToList())
                                {
                                    j++;
                                    string picname = str + j.ToString();
                                    byte[] by = ipng.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName(picname).Visible = true;
                                        Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                                    }
                                }
                            }
                        }

                        break;
                    case ReportType.谈判情况表:
                    case ReportType.包价预算表:
                        strFooterData = Sign_PriceOrSummury_1;
                        strFooterData_2 = Sign_PriceOrSummury_2;

                        Report.DetailGrid.PrintAdaptMethod = GRColumnPrintAdaptMethod.grcpamResizeToFit;

                        // Unlike the other signed types, this branch loads signatures whatever
                        // IsOffLine says.
                        if (print.ElectronicSignList != null && print.ElectronicSignList.Count > 0)
                        {
                            ElectronicSignatureVM _singvm = print.ElectronicSignList.Where(p => p.PersonType == "项目负责人").FirstOrDefault();
                            if (_singvm != null)
                            {
                                byte[] by = _singvm.NameImage;

                                if (by != null)
                                {
                                    Report.ControlByName("pic1").Visible = true;
                                    Report.ControlByName("pic1").AsPictureBox.LoadFromMemory(ref by[0], by.Length);
                                }
                            }

                            int j = 0;
                            string str = "picjdr";
                            // The supervisor list is built once because both the footer choice and
                            // the image loop depend on it.
                            List<ElectronicSignatureVM> evsList = print.ElectronicSignList.Where(p => p.Role == "监督人员").ToList();
                            // Without any supervisor, the "监督代表:" label is removed from this
                            // report's footer only, and the shared static text is left intact.
                            if (evsList.Count<1)
                            {
                                strFooterData = Sign_PriceOrSummury_1.Replace("监督代表:", "");
                            }
                            else
                            {
                                // Here the shared static itself is overwritten, so later reports
                                // that use Sign_PriceOrSummury_1 start from this spacing.
                                Sign_PriceOrSummury_1 = "统 计 人:                              监督代表:                ";
                                strFooterData = Sign_PriceOrSummury_1;
                            }

                            foreach (var ipng in evsList)
                            {
                                j++;
                                string picname = str + j.ToString();
                                byte[] by = ipng.NameImage;

                                if (by != null)
                                {
                                    // This loop checks that the slot exists first, so supervisors
                                    // beyond the template's picjdr boxes are skipped rather than
                                    // loaded.
                                    if (Report.ControlByName(picname) != null)
                                    {
                                        Report.ControlByName(picname).Visible = true;
                                        Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                                    }
                                }
                            }


                            j = 0;
                            str = "picpw";
                            foreach (var ipng in print.ElectronicSignList.Where(p => p.PersonType.Contains("组长") || p.PersonType == "组员" || p.PersonType == "业主").ToList())
                            {
                                j++;
                                string picname = str + j.ToString();
                                byte[] by = ipng.NameImage;

                                if (by != null)
                                {
                                    Report.ControlByName(picname).Visible = true;
                                    Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                                }
                            }
                        }

                        break;
                    case ReportType.开标唱标录: //开标记录表
                        // Online, the expert box is hidden and the footer reads 投标人：, except that
                        // one fixed AgencyID gets 监督人 instead. Offline, the footer stays empty.
                        if (print.IsOffLine != 1)
                        {
                            Report.ControlByName("sbxExpertSign").Visible = false;

                            strFooterData = Sign_Bidder;

                            if (print.AgencyID == "5fd11fb1-f52d-4e56-a66d-7e4b23f69182")//特定代理机构业务需要
                            {
                                strFooterData = "监督人";
                            }
                        }

                        Report.DetailGrid.PrintAdaptMethod = GRColumnPrintAdaptMethod.grcpamResizeToFit;
                        break;
                    case ReportType.评标专家签字: //评标专家签字
                        // Every signature in the list, unfiltered, fills picpw1, picpw2 and so on
                        // in list order.
                        strFooterData_2 = Sign_Expert;

                        if (print.IsOffLine != 1)
                        {
                            if (print.ElectronicSignList != null && print.ElectronicSignList.Count > 0)
                            {
                                int j = 0;
                                string str = "picpw";
                                foreach (var ipng in print.ElectronicSignList)
                                {
                                    j++;
                                    string picname = str + j.ToString();
                                    byte[] by = ipng.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName(picname).Visible = true;
                                        Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                                    }
                                }
                            }
                        }

                        break;
                    case ReportType.评标专家抽取表: //评标专家抽取表                   
                        // This type writes its own named boxes directly. It is excluded from the
                        // shared header and column step below, so DynamicBuildReport never runs,
                        // and FetchRecord fills only the fields the template itself defines.
                        Report.Title = "评标专家抽取表";
                        Report.ControlByName("sbxProjectName").AsStaticBox.Text = print.ProjectName;
                        // The section box is given the bid section name.
                        Report.ControlByName("sbxSectionName").AsStaticBox.Text = print.BidSectionName;
                        Report.ControlByName("sbxProjectCompany").AsStaticBox.Text = print.ProjectTenderNickName;

                        // Opening time and place are copied unchanged from OpenDate and OpenAddr.
                        Report.ControlByName("BidOpenTime").AsStaticBox.Text = print.OpenDate;
                        Report.ControlByName("BidOpenPlace").AsStaticBox.Text = print.OpenAddr;

                        if (print.IsOffLine != 1)
                        {
                            if (print.ElectronicSignList != null && print.ElectronicSignList.Count > 0)
                            {
                                // Slots are fixed. The first 组长 entry fills PictureBox1 and the
                                // first 项目负责人 entry fills PictureBox8. Supervisors start at
                                // PictureBox2 because j begins at 1, so three supervisors use
                                // PictureBox2 to PictureBox4.
                                ElectronicSignatureVM _singvm = print.ElectronicSignList.Where(p => p.PersonType.Contains("组长")).FirstOrDefault();
                                if (_singvm != null)
                                {
                                    byte[] by = _singvm.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName("PictureBox1").Visible = true;
                                        Report.ControlByName("PictureBox1").AsPictureBox.LoadFromMemory(ref by[0], by.Length);
                                    }
                                }

                                _singvm = print.ElectronicSignList.Where(p => p.PersonType == "项目负责人").FirstOrDefault();
                                if (_singvm != null)
                                {
                                    byte[] by = _singvm.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName("PictureBox8").Visible = true;
                                        Report.ControlByName("PictureBox8").AsPictureBox.LoadFromMemory(ref by[0], by.Length);
                                    }
                                }

                                int j = 1;
                                string str = "PictureBox";
                                foreach (var ipng in print.ElectronicSignList.Where(p => p.Role == "监督人员").ToList())
                                {
                                    j++;
                                    string picname = str + j.ToString();
                                    byte[] by = ipng.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName(picname).Visible = true;
                                        Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                                    }
                                }
                            }
                        }

                        break;
                    case ReportType.监察报告: //监察报告                   
                        Report.Title = "监察报告";
                        // Values go into report parameters rather than boxes, and the ProjectName
                        // parameter receives BidSectionName.
                        Report.ParameterByName("ProjectName").Value = print.BidSectionName;
                        Report.ParameterByName("EvalDate").Value = print.OpenDate;
                        Report.ParameterByName("TendWaysName").Value = print.TendWaysName;

                        if (print.IsOffLine != 1)
                        {
                            if (print.ElectronicSignList != null && print.ElectronicSignList.Count > 0)
                            {
                                int j = 0;
                                string str = "PictureBox";
                                // Here supervisors fill PictureBox1, PictureBox2 and so on,
                                // starting from 1.
                                foreach (var ipng in print.ElectronicSignList.Where(p => p.Role == "监督人员").ToList())
                                {
                                    j++;
                                    string picname = str + j.ToString();
                                    byte[] by = ipng.NameImage;

                                    if (by != null)
                                    {
                                        Report.ControlByName(picname).Visible = true;
                                        Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                                    }
                                }
                            }
                        }

                        break;
                    case ReportType.评标工作程序: //评标工作程序                   
                        Report.DetailGrid.PrintAdaptMethod = GRColumnPrintAdaptMethod.grcpamResizeToFit;
                        break;
                }
                // Every type except the two above gets the shared info text, box heights, footers,
                // frozen columns and dynamic columns.
                if (print.ReportType != (int)ReportType.评标专家抽取表 && print.ReportType != (int)ReportType.监察报告)
                {
                    Report.ControlByName("sbxProjectInfo").AsStaticBox.Text = strTopData;

                    // Heights: the info box takes TitleHight and the grdHead header is 1.3 taller.
                    // IsEffectiveLowestPrice adds 0.6 to both, and 开标记录单 doubles the box height,
                    // checked last so it wins. TitleHight 1 gives 1 and 2.3, or 1.6 and 2.9, or 2
                    // and 3.3.
                    Report.ControlByName("sbxProjectInfo").AsStaticBox.Height = print.TitleHight;
                    Report.get_ReportHeader("grdHead").Height = print.TitleHight + 1.3;

                    if (print.IsEffectiveLowestPrice)
                    {
                        Report.ControlByName("sbxProjectInfo").AsStaticBox.Height = print.TitleHight + 0.6;
                        Report.get_ReportHeader("grdHead").Height = print.TitleHight + 1.3 + 0.6;
                    }

                    if (print.ReportType == (int)ReportType.开标记录单)
                    {
                        Report.ControlByName("sbxProjectInfo").AsStaticBox.Height = print.TitleHight * 2;
                        Report.get_ReportHeader("grdHead").Height = print.TitleHight * 2 + 1.3;
                    }

                    // Footer text is written only for online subreports that are printed, not
                    // previewed. 开标记录单 uses the first footer and hides the expert box, while
                    // 评审工作纪律 leaves both boxes as the template has them.
                    if (!isStandalone)
                    {
                        if (RType != ReportPrintType.预览)
                        {
                            if (print.IsOffLine != 1)//与链接无关，是否为离线版本
                            {
                                if (print.ReportType == (int)ReportType.开标记录单)
                                {
                                    Report.ControlByName("sbxSuperintendentSign").AsStaticBox.Text = strFooterData;

                                    Report.ControlByName("sbxExpertSign").Visible = false;
                                }
                                else if (print.ReportType != (int)ReportType.评审工作纪律)//评审工作纪律不需要打印页脚
                                {
                                    Report.ControlByName("sbxSuperintendentSign").AsStaticBox.Text = strFooterData;

                                    Report.ControlByName("sbxExpertSign").AsStaticBox.Text = strFooterData_2;
                                }
                            }
                        }
                    }

                    // maxLeval is read when Initialize fires, so the value current at generation
                    // time decides how many leading columns are frozen.
                    Report.DetailGrid.FixCols = maxLeval;

                    // LockMaxCol is capped at BidNum, and the cap is written back into print:
                    // BidNum 3 with LockMaxCol 5 leaves 3.
                    if (print.BidNum <= print.LockMaxCol)
                    {
                        print.LockMaxCol = print.BidNum;
                    }

                    // When there are more data columns than LockMaxCol, the overflow moves to new
                    // pages; otherwise the columns shrink to fit. This replaces the
                    // PrintAdaptMethod chosen in the switch. Example: 8 columns with maxLeval 1
                    // and LockMaxCol 5 give 7 > 5, so the overflow goes to a new page.
                    if (print.dtSource.Columns.Count - maxLeval > print.LockMaxCol)
                        Report.DetailGrid.PrintAdaptMethod = GRColumnPrintAdaptMethod.grcpamToNewPageRFCEx;
                    else
                        Report.DetailGrid.PrintAdaptMethod = GRColumnPrintAdaptMethod.grcpamResizeToFit;

                    // Columns are built last, after the layout settings, from the possibly
                    // transposed table; ItemWidth and BidNum drive their widths.
                    DynamicBuildReport(isStandalone, Report, print.dtSource,
                        (ReportType)print.ReportType, print.ItemWidth, print.BidNum, RType);
                }
                #endregion
            };

            // FetchRecord runs after Initialize. For 评审工作纪律 it first lays out the discipline text
            // and the reviewer signatures; every type then has its rows filled.
            Report.FetchRecord += () =>
            {
                if (print.ReportType == (int)ReportType.评审工作纪律)
                {
                    // Two fixed EnterpriseID values, compared in lower case, switch to a 保密承诺函
                    // layout with fixed fonts and heights. Every other enterprise gets the
                    // ordinary 评审工作纪律 layout, sized from SigninFontSize, TitleFontSize and
                    // TitleHight.
                    if (print.EnterpriseID.ToLower() == "eb071faa-3e56-4418-aa25-377c0ec984ac" || print.EnterpriseID.ToLower() == "8aa7055c-8782-4646-8915-7719b804d4b6")
                    {
                        Report.Title = "保密承诺函";
                        Report.ControlByName("sbxProjectName").AsStaticBox.Font.Point = 16;
                        Report.ControlByName("sbxProjectName").AsStaticBox.Text = "示例实业公司评标专家保密承诺函";
                        Report.ControlByName("sbxEvalDiscipline").AsStaticBox.Font.Point = 12;
                        Report.ControlByName("sbxEvalDiscipline").AsStaticBox.WordWrap = true;
                        Report.ControlByName("sbxEvalDiscipline").AsStaticBox.Text = print.EvalDiscipline;
                        Report.ControlByName("sbxEvalDiscipline").AsStaticBox.Height = 15;

                        string projectInfo = string.Empty;
                        // The info line is set only when ProjectNum and OpenDate are both
                        // non-empty, and it then shows ProjectName with the opening time;
                        // otherwise the box is emptied.
                        if (!string.IsNullOrEmpty(print.ProjectNum) && !string.IsNullOrEmpty(print.OpenDate)) projectInfo = print.ProjectName + "  开标时间：" + print.OpenDate + "  ";
                        Report.ControlByName("sbxProjectInfo").AsStaticBox.Text = projectInfo;
                        Report.ControlByName("sbxProjectInfo").AsStaticBox.Font.Point = 12;
                        Report.ControlByName("sbxProjectInfo").AsStaticBox.Height = 1;
                        Report.get_ReportHeader("grdHead").Height = 8;

                        Report.ControlByName("StaticBox1").AsStaticBox.Font.Point = 12;
                        // A fixed closing statement and signature prompt, with MemoBox5 carrying
                        // the opening date beneath it.
                        Report.ControlByName("StaticBox1").AsStaticBox.Text = "以上保密承诺函，作为本项目的评委会成员我已经了解，并愿意自觉遵守。\r\n评委会成员签名：\r\n";
                        Report.ControlByName("MemoBox5").AsMemoBox.Font.Point = 12;
                        Report.ControlByName("MemoBox5").AsMemoBox.Text = print.OpenDate;

                        if (print.ElectronicSignList != null && print.ElectronicSignList.Count > 0)
                        {
                            int j = 0;
                            string str = "picpw";
                            // Reviewer matching and slot numbering are the same as in the
                            // Initialize handler.
                            foreach (var ipng in print.ElectronicSignList.Where(p => p.PersonType.Contains("组长") || p.PersonType == "组员" || p.PersonType == "业主").ToList())
                            {
                                j++;
                                string picname = str + j.ToString();
                                byte[] by = ipng.NameImage;

                                if (by != null)
                                    Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                            }
                        }
                    }
                    else
                    {
                        Report.ControlByName("sbxProjectName").AsStaticBox.Text = "评审工作纪律";
                        // Font sizes come from print here, unlike the fixed 16 and 12 points of
                        // the other layout.
                        Report.ControlByName("sbxEvalDiscipline").AsStaticBox.Font.Point = print.SigninFontSize;
                        Report.ControlByName("sbxEvalDiscipline").AsStaticBox.Text = print.EvalDiscipline;
                        Report.ControlByName("sbxEvalDiscipline").AsStaticBox.Height = 8;

                        string projectInfo = string.Empty;
                        // The info line follows the same rule as in the other layout.
                        if (!string.IsNullOrEmpty(print.ProjectNum) && !string.IsNullOrEmpty(print.OpenDate)) projectInfo = print.ProjectName + "  开标时间：" + print.OpenDate + "  ";
                        Report.ControlByName("sbxProjectInfo").AsStaticBox.Text = projectInfo;
                        Report.ControlByName("sbxProjectInfo").AsStaticBox.Font.Point = print.TitleFontSize;
                        Report.ControlByName("sbxProjectInfo").AsStaticBox.Height = print.TitleHight;
                        // The grdHead header is 8 high in both layouts.
                        Report.get_ReportHeader("grdHead").Height = 8;

                        if (print.ElectronicSignList != null && print.ElectronicSignList.Count > 0)
                        {
                            int j = 0;
                            string str = "picpw";
                            foreach (var ipng in print.ElectronicSignList.Where(p => p.PersonType.Contains("组长") || p.PersonType == "组员" || p.PersonType == "业主").ToList())
                            {
                                j++;
                                string picname = str + j.ToString();
                                byte[] by = ipng.NameImage;

                                if (by != null)
                                    Report.ControlByName(picname).AsPictureBox.LoadFromMemory(ref by[0], ipng.NameImage.Length);
                            }
                        }
                    }
                }

                // Rows come from print.dtSource as Initialize left it, possibly transposed; a null
                // table fills nothing.
                FillRecordToReport(Report, print.dtSource);
            };
        }

        private static void Report_ExportBegin(IGRExportOption pOptionObject)
        {
        }
    }
}
