/*
 * Adds small standalone extension methods to strings, dates, enums, DataTables, DataRows,
 * Hashtables, WinForms controls and grids, DataSets, XML nodes and nullable bools, with no state
 * shared between them. Many of them answer null or missing input with a neutral value such as
 * false, an empty string or a null row instead of throwing. Because extension calls are static,
 * the null checks can be called on a null receiver. The nested InvokeHandler delegate exists for
 * SafeInvoke, which runs a parameterless callback on a control's UI thread when the caller is on
 * another thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BridaLin.DB.Common.Utility;
using System.Xml;

namespace BridaLin.DB.Common.Utility
{
    public static class ExtensionMethod
    {
        /// <summary>
        /// 转半角的函数
        /// </summary>
        /// <param name="input">输入</param>
        /// <returns></returns>
        public static string ToDBC(this string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {

                // Full-width characters are mapped to their ASCII twins. The ideographic space
                // U+3000 (12288) becomes a plain space, and U+FF01..U+FF5E (65281..65374) are
                // shifted down by 65248, so full-width 'Ａ' (65313) becomes 'A' (65). All other
                // characters are kept, and a null input throws.
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        #region 字符串扩展方法

        /// <summary>
        /// 按长度截取字符串 如果第一个字符为中文则截取的时候不截最后一个字符 为英文的话就截取到当前截取的字符 一般用于DataGridView 显示 限制 长度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="icount"></param>
        /// <returns></returns>
        public static string Cut(this string str, int icount)
        {
            int len = 0;
            string sTemp = string.Empty;


            // Counts display width as 1 for a character that encodes to one byte in
            // Encoding.Default and 2 otherwise, and returns the longest prefix whose width stays
            // within icount. With icount 5, "ab" followed by two wide characters gives widths 1,
            // 2, 4 and 6, so "ab" and the first wide character are returned. An icount of 0 or
            // less gives an empty string.
            for (int i = 0; i < str.Length; i++)
            {
                string temp = str.Substring(i, 1);
                byte[] btNumber = Encoding.Default.GetBytes(temp);
                if (btNumber.Length > 1)
                    len += 2;
                else
                    len += 1;

                if (len > icount)
                {
                    return sTemp;
                }

                sTemp += temp;
            }

            return sTemp;
        }

        /// <summary>
        /// 区分大小比较字符串
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        public static bool CompareString(this string str1, string str2)
        {
            // The static string.Equals with Ordinal compares char codes, treats two nulls as equal
            // and null against text as unequal, and never throws.
            return string.Equals(str1, str2, StringComparison.Ordinal);
        }
        /// <summary>
        /// 不区分大小比较字符串
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        public static bool CompareStringIgnoreCase(this string str1, string str2)
        {
            return string.Equals(str1, str2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 区分大小写 判断是否以指定的字符串开始
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        public static bool StartsWithString(this string str1, string str2)
        {
            // Unlike the comparisons above, these throw on a null str1 (NullReferenceException) or
            // a null str2 (ArgumentNullException).
            return str1.StartsWith(str2, StringComparison.Ordinal);
        }

        /// <summary>
        /// 不区分大小写 判断是否以指定的字符串开始
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        public static bool StartsWithStringIgnoreCase(this string str1, string str2)
        {
            return str1.StartsWith(str2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 字符串转化为指定枚举类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static T ParseStringToEnum<T>(this string sValue)
        {
            // ignoreCase is true, so "red" matches Red. Numeric text such as "2" is also accepted
            // even if no member has that value, while unknown names throw ArgumentException. T
            // must be an enum type.
            return (T)Enum.Parse(typeof(T), sValue, true);
        }

        public static T ParseIntToEnum<T>(this int i)
        {
            // Boxing the int and unboxing it as T works when T is int or an int-backed enum, and
            // undefined values pass through unchecked. Other types such as long throw
            // InvalidCastException.
            return (T)(object)i;
        }
        /// <summary>
        /// 判断是否为空或者空字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(this string str)
        {
            // These can be called on a null string reference without throwing, so
            // ((string)null).IsNotEmpty() is simply false.
            return String.IsNullOrEmpty(str);
        }
        /// <summary>
        /// 判断是否为空 或者空格
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNullOrWhiteSpace(this string str)
        {
            return string.IsNullOrWhiteSpace(str);
        }
        /// <summary>
        /// 判断字符串是不是不为空字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNotEmpty(this string str)
        {
            return !string.IsNullOrWhiteSpace(str);
        }

        public static bool IsNumber(this string str)
        {
            // Only text that fits an int counts. "1.5" and "3000000000" give false, while " 42 "
            // and "-7" give true because int.TryParse allows surrounding whitespace and a sign.
            if (str.IsNullOrWhiteSpace())
                return false;
            int Code;
            if (int.TryParse(str, out Code))
            {
                return true;
            }
            else
                return false;
        }



        /// <summary>
        /// base64编码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToBase64String(this string str)
        {
            // The text is encoded as UTF-8 bytes, so FromBase64String decodes the result back to
            // the same text. A null str throws.
            byte[] b = System.Text.Encoding.UTF8.GetBytes(str);

            return Convert.ToBase64String(b);

        }
        /// <summary>
        ///  base64解码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string FromBase64String(this string str)
        {
            // Any failure, such as text that is not valid Base64 or a null input, returns the
            // input unchanged. A caller therefore cannot tell decoded text from text that failed
            // to decode.
            try
            {
                byte[] b = Convert.FromBase64String(str);

                return System.Text.Encoding.UTF8.GetString(b);
            }
            catch
            {
                return str;
            }

        }

        /// <summary>
        /// String 转 guid 如果为空 返回 Guid.Empty
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static Guid ToGuid(this string str)
        {
            // Blank or null text gives Guid.Empty. Any other text must be in a valid Guid format,
            // or the constructor throws FormatException.
            if (str.IsNullOrWhiteSpace())
                return Guid.Empty;
            return new Guid(str);
        }


        public static bool IsDecimal(this string str)
        {
            decimal code;
            // Parsing follows the current culture's number format, and null or empty text gives
            // false.
            if (Decimal.TryParse(str, out code))
            {
                return true;
            }
            else
                return false;

        }
        #endregion



        #region 日期转换 扩展方法 类型为 DateTime

        /// <summary>
        /// 转换日期字符串2010-01-20 13:30:22
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ToDbString(this DateTime Time)
        {
            // In these patterns ':' is the culture's time separator, so the exact text follows the
            // current culture. '-' and the zero digits are written literally.
            return Time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string ToDMinString(this DateTime Time)
        {
            // The date comes from Time, but the time part is fixed text, giving the start-of-day
            // string for that date; ToDMaxString gives the end-of-day string the same way.
            return Time.ToString("yyyy-MM-dd 00:00:00");
        }

        public static string ToDMaxString(this DateTime Time)
        {
            return Time.ToString("yyyy-MM-dd 23:59:59");
        }

        /// <summary>
        /// 转换日期字符串 133022
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ToTimeString(this DateTime Time)
        {
            return Time.ToString("HHmmss");
        }

        /// <summary>
        /// 转换日期字符串 2010-01-20
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ToDateString(this DateTime Time)
        {
            return Time.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 返回周一日期
        /// </summary>
        /// <param name="someDate"></param>
        /// <returns></returns>
        public static DateTime ToMondayDate(this DateTime someDate)
        {
            // The week starts on Monday. DayOfWeek counts Sunday as 0, so Sunday's -1 is turned
            // into 6. A Wednesday (3) moves back 2 days and a Sunday back 6, and the time of day
            // is kept rather than reset to midnight.
            int i = (int)someDate.DayOfWeek - 1;  //将DayOfWeek枚举转换为int值。
            if (i == -1) i = 6;
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);  //创建一个TimeSpan对象
            return someDate.Subtract(ts);  //返回
        }
        /// <summary>
        /// 返回周日日期
        /// </summary>
        /// <param name="someDate"></param>
        /// <returns></returns>
        public static DateTime ToSundayDate(this DateTime someDate)
        {
            // Counts days forward to the coming Sunday: a Wednesday (3) adds 4 days, and a Sunday
            // (0) stays on itself. The time of day is kept.
            int i = (int)someDate.DayOfWeek - 0;  //将DayOfWeek枚举转换为int值。
            if (i != 0) i = 7 - i;
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);  //创建一个TimeSpan对象
            return someDate.Add(ts);  ////解释：居然没用减号，而用了add
        }

        #endregion



        #region 枚举类型扩展方法

        /// <summary>
        /// 枚举转字符串
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static string ToNumericString(this System.Enum e)
        {
            try
            {
                // Convert.ToInt32 throws OverflowException for enum values outside the int range,
                // for example from a long-backed enum. That case returns "0", the same text as a
                // real zero.
                int i = Convert.ToInt32(e);

                return i.ToString();
            }
            catch
            {
                return "0";
            }
        }


        /// <summary>
        /// 枚举转int
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static int ToInt32(this Enum e)
        {
            try
            {
                return Convert.ToInt32(e);
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// int 转 enum
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="i"></param>
        /// <returns></returns>
        public static string ToEnumString<T>(this int i) where T : new()
        {
            // The number goes through Enum.Parse as text, so a defined value gives its name and an
            // undefined one such as 99 gives "99". The new() constraint does not restrict T to
            // enums, and a non-enum T throws ArgumentException.
            return ((T)Enum.Parse(typeof(T), i.ToString())).ToString();
        }
        #endregion



        #region DataTable 扩展方法

        public static DataTable Sort(this DataTable table, string Sort)
        {
            if (table != null)
            {
                // DefaultView belongs to the table, so the sort expression stays set on it after
                // this returns and affects anything bound to that view. ToTable then copies the
                // rows, in that order, into a new table. An unknown column name in Sort throws.
                DataView dv = table.DefaultView;

                dv.Sort = Sort;

                return dv.ToTable();
            }
            // A null table comes back as null.
            return table;
        }



        /// <summary>
        /// 判断DataRow中是否存在指定的值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sCompareKey">被比较的列名</param>
        /// <param name="sComparesValues">被比较的值</param>
        /// <returns></returns>
        public static bool ContainsAppointRow(this DataTable dt, string sCompareKey, string sComparesValues)
        {
            // Values are compared as ToString text, so DBNull matches an empty string and the
            // number 1 matches "1". A column name that does not exist throws ArgumentException.
            var query = from dr in dt.AsEnumerable()
                        where dr[sCompareKey].ToString() == sComparesValues
                        select dr;

            return query.Count() > 0 ? true : false;

        }


        /// <summary>
        /// 查找DataTable 中符合相应条件的值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sFiledValue"></param>
        /// <param name="sCompareFiledKey"></param>
        /// <param name="sComparesValues"></param>
        /// <returns></returns>
        public static string FindFiledValue(this DataTable dt, string sFiledValue, string sCompareFiledKey, string sComparesValues)
        {
            var query = from dr in dt.AsEnumerable()
                        where dr[sCompareFiledKey].ToString() == sComparesValues
                        select dr;

            // The first match in row order is used. No match and a DBNull field both come back as
            // an empty string, so the two cannot be told apart.
            if (query.Count() < 1)
                return string.Empty;

            IList<DataRow> drs = query.ToList();

            return drs[0][sFiledValue].ToString();
        }


        /// <summary>
        /// 获取满足条件的DataRow
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sCompareFiledKey"></param>
        /// <param name="sComparesValues"></param>
        /// <returns></returns>
        public static DataRow GetRowByCompareFiled(this DataTable dt, string sCompareFiledKey, string sComparesValues)
        {
            var query = from dr in dt.AsEnumerable()
                        where dr[sCompareFiledKey].ToString() == sComparesValues
                        select dr;

            // No match gives null rather than an exception, and the first match in row order is
            // returned.
            if (query.Count() < 1)
                return null;

            IList<DataRow> drs = query.ToList();

            return drs[0];

        }

        /// <summary>
        /// 空值 或者没记录
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool IsNullOrNoRow(this DataTable dt)
        {
            if (dt == null || dt.Rows.Count < 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 把ｄｒｓ加入到ｔａｂｌｅ
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="drs"></param>
        public static void ImportRows(this DataTable dt, DataRow[] drs)
        {
            // ImportRow copies each row's values and row state into dt and leaves the source rows
            // in their own table. Null or empty inputs make this a no-op.
            if (dt == null || drs == null || drs.Length < 1) return;
            foreach (var dr in drs)
            {
                dt.ImportRow(dr);
            }
        }

        public static void ImportRows(this DataTable dtTarget, DataTable dtSource)
        {
            // A null or empty source, or a null target, makes this a no-op.
            if (dtSource.IsNullOrNoRow() || dtTarget == null) return;
            foreach (DataRow dr in dtSource.Rows)
            {
                dtTarget.ImportRow(dr);
            }
        }
        #endregion

        #region 扩展方法 DataRow
        /// <summary>
        /// 检测ＤａｔａＲｏｗ是否包含指定的列
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="colColumnName">列名</param>
        /// <returns></returns>
        public static bool ContainsColumn(this DataRow dr, string colColumnName)
        {
            // A null row, or a null or empty name, gives false instead of throwing.
            if (dr == null || colColumnName.IsNullOrEmpty())
                return false;
            return dr.Table.Columns.Contains(colColumnName);
        }

        /// <summary>
        /// 把一个ＤａｔａＲｏｗ　复制为新对象
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static DataRow Copy(this DataRow dr)
        {
            // Clone copies only the schema, so the copy lives alone in a new table. Edits to it do
            // not reach the original row, and its RowState is Added.
            DataTable dt = dr.Table.Clone();

            dt.Rows.Add(dr.ItemArray);

            DataRow ndr = dt.Rows[0];

            return ndr;
        }
        #endregion




        #region 扩展方法 Hashtable
        /// <summary>
        /// 空值 或者没记录
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public static bool IsNullOrNoData(this Hashtable ht)
        {
            if (ht == null || ht.Count < 1)
                return true;
            else
                return false;
        }
        #endregion



        #region 扩展方法 control 线程安全调用
        public static void SafeInvoke(this Control control, InvokeHandler handler)
        {
            // Off the UI thread, Invoke runs the handler on the control's thread and blocks until
            // it finishes; otherwise the handler runs directly. If the control's handle has not
            // been created yet, InvokeRequired is false, so the handler also runs on the caller's
            // thread.
            if (control.InvokeRequired)
            {
                control.Invoke(handler);
            }
            else //不需要控件的invoke
            {
                handler();
            }
        }

        /// <summary>
        /// 无参数委托，执行函数不能有参数
        /// </summary>
        public delegate void InvokeHandler();


        #endregion

        #region 扩展方法 DataGridView 通过Row获取Row对应的DataRow
        /// <summary>
        /// 通过DataGridView的Row获取Row对应的DataRow
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static DataRow RowBind(this DataGridView grid)
        {
            // Gives null when the grid has no current row, or when the row is not bound to a
            // DataRowView, for example when the grid's source is a list of objects.
            if (grid.CurrentRow != null)
                return grid.CurrentRow.DataBoundItem is DataRowView ? ((DataRowView)grid.CurrentRow.DataBoundItem).Row : null;

            return null;
        }
        /// <summary>
        /// 通过DataGridView的Row获取Row对应的DataRow
        /// </summary>
        /// <param name="gvRow"></param>
        /// <returns></returns>
        public static DataRow RowBind(this DataGridViewRow gvRow)
        {

            return gvRow.DataBoundItem is DataRowView ? ((DataRowView)gvRow.DataBoundItem).Row : null;


        }
        #endregion

        #region DataSet 扩展方法
        public static bool IsNullOrEmpty(this DataSet ds)
        {

            // Only the table count is checked, so a set whose tables have no rows still counts as
            // not empty.
            return ds == null || ds.Tables.Count == 0;
        }
        #endregion

        #region XmlNode 扩展
        public static string SelectSingleNodeText(this XmlNode node, string NodeText)
        {
            // The XPath is evaluated twice. No match gives an empty string, and a null node
            // throws.
            if (node.SelectSingleNode(NodeText) != null)
            {
                return node.SelectSingleNode(NodeText).InnerText;
            }
            return "";

        }
        #endregion

        /// <summary>
        /// 转换 ：Nullable类型的bool
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool ToBool(this Nullable<bool> b)
        {
            // A null Nullable<bool> is treated as false.
            if (!b.HasValue) return false;
            return b.Value;
        }




    }
}
