/*
 * Static extension helpers for strings, dates, enums, DataTable and DataRow, WinForms controls,
 * XML nodes, nullable bools and object cloning. The class holds no fields, so every method depends
 * only on its arguments, though Sort also changes the input table's DefaultView. A few helpers
 * reuse each other: IsNumber and ToGuid call IsNullOrWhiteSpace, ToDecimal relies on IsDecimal's
 * comma check, and the DataTable overload of ImportRows calls IsNullOrNoRow, which lets it accept
 * a null source. Many conversions fall back to a default (0, empty string, Guid.Empty or the input
 * itself) instead of throwing, while ToGuid, ParseStringToEnum and ToEnumString let parse errors
 * propagate.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BridaLin.Common.Utility;

namespace BridaLin.Common.Utility
{
    public static class ExtensionMethod
    {
        #region string
        /// <summary>
        /// 把全角转换为半角
        /// </summary>
        /// <param name="input">输入字符串</param>
        /// <returns>转化为半角的字符串</returns>
        public static string ToDBC(this string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)//全角空格为12288，半角空格为32
                {
                    c[i] = (char)32;
                    continue;
                }
                // The range check is exclusive on both ends, so only 65281 to 65374 are shifted;
                // e.g. full-width 'A' (65313) minus 65248 gives 65. Characters outside that range
                // and the full-width space handled above are left unchanged.
                if ((c[i] > 65280) && (c[i] < 65375)) //其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// Truncates to a display width of icount, counting a character as 2 if the platform's
        /// default encoding needs more than one byte for it and as 1 otherwise. It stops before the
        /// first character that would exceed the limit; e.g. with icount 3, "a" plus two
        /// double-byte characters gives widths 1, 3, 5, so only "a" and the first double-byte
        /// character are kept. An icount of 0 or less returns an empty string.
        /// </summary>
        public static string Cut(this string str, int icount)
        {
            int length = 0;
            string result = string.Empty;
            for (int i = 0; i < str.Length; i++)
            {
                string tempstr = str.Substring(i, 1);
                byte[] tempbyte = System.Text.Encoding.Default.GetBytes(tempstr);
                if (tempbyte.Length > 1)
                {
                    length = length + 2;
                }
                else
                {
                    length = length + 1;
                }
                if (length > icount)
                {
                    return result;
                }
                else
                {
                    result = result + tempstr;
                }
            }
            return result;
        }

        public static bool CompareString(this string str1, string str2)
        {
            // The static string.Equals accepts null on either side, so two nulls compare equal and
            // null never equals a non-null string.
            return (string.Equals(str1, str2, StringComparison.Ordinal));
        }

        public static bool CompareStringIgnoreCase(this string str1, string str2)
        {
            return (string.Equals(str1, str2, StringComparison.OrdinalIgnoreCase));
        }

        public static bool StartsWithString(this string str1, string str2)
        {
            // Called as an instance method, so a null str1 throws NullReferenceException, unlike
            // CompareString.
            return (str1.StartsWith(str2, StringComparison.Ordinal));
        }

        public static bool StartsWithStringIgnoreCase(this string str1, string str2)
        {
            return (str1.StartsWith(str2, StringComparison.OrdinalIgnoreCase));
        }
        /// <summary>
        /// string值转换枚举值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static T ParseStringToEnum<T>(this string sValue)
        {
            // The final true makes matching case-insensitive; Enum.Parse also accepts numeric
            // strings and comma-separated flag names, and throws ArgumentException for unknown
            // names or when T is not an enum.
            return (T)Enum.Parse(typeof(T), sValue, true);
        }

        public static T ParseIntToEnum<T>(this int i)
        {
            // Boxing then unboxing only succeeds when T's underlying type is int; an enum based on
            // another integral type, or a non-enum T, throws InvalidCastException.
            return (T)(object)i;
        }

        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static bool IsNullOrWhiteSpace(this string str)
        {
            return string.IsNullOrWhiteSpace(str);
        }

        public static bool IsNotEmpty(this string str)
        {
            return !string.IsNullOrWhiteSpace(str);
        }

        public static bool IsNumber(this string str)
        {
            if (IsNullOrWhiteSpace(str))
                return false;
            int i;
            // int.TryParse with default styles allows surrounding whitespace but no decimal point,
            // and values beyond the int range such as "3000000000" return false.
            if (int.TryParse(str, out i))
            {
                return true;
            }
            return false;
        }

        public static string ToBase64String(this string str)
        {
            byte[] bytes_pwd = System.Text.Encoding.UTF8.GetBytes(str);
            return Convert.ToBase64String(bytes_pwd);
        }

        public static string FromBase64String(this string str)
        {
            try
            {
                // Any string that is not valid Base64 (including null) lands in the catch and is
                // returned unchanged, so plain text passes through and callers cannot tell decoded
                // output from untouched input.
                byte[] bytes_pwd = Convert.FromBase64String(str);
                return System.Text.Encoding.UTF8.GetString(bytes_pwd);
            }
            catch
            { return str; }
        }

        /// <summary>
        /// string类型的GUID转换为Guid 类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static Guid ToGuid(this string str)
        {
            if (IsNullOrWhiteSpace(str))
                return Guid.Empty;

            // Blank input maps to Guid.Empty, but a non-blank string that is not a GUID format
            // throws FormatException here.
            return new Guid(str);
        }

        /// <summary>
        /// 当前String类型的值是否能转化为Decimal类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsDecimal(this string str)
        {
            // Any ASCII or full-width comma rejects the value, so "1,000" is not accepted even
            // though decimal.TryParse alone would read it with a thousands separator. str must not
            // be null.
            if (str.Contains(",") || str.Contains("，"))
            {
                return false;
            }
            decimal d;
            // Parsing uses the current culture's decimal separator.
            if (decimal.TryParse(str, out d))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 当前String类型的值转化为Decimal类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static decimal ToDecimal(this string str)
        {
            // Starts at 0, so anything IsDecimal rejects returns 0, making "0" and invalid input
            // indistinguishable.
            decimal d = new decimal();
            if (str.IsDecimal())
            {
                if (decimal.TryParse(str, out d))
                {
                    return d;
                }
            }
            return d;
        }
        #endregion

        #region DateTime
        /// <summary>
        /// 将时间点转换为数据库保存的字符串
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ToDbString(this DateTime Time)
        {
            // HH gives a 24-hour clock, e.g. 14:05:09 rather than 02:05:09.
            return Time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 获取Date (0-0-0) 的时间点字符串
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ToDMinString(this DateTime Time)
        {
            // The time part is literal text, so the output always ends in 00:00:00 whatever the
            // time of day.
            return Time.ToString("yyyy-MM-dd 00:00:00");
        }

        /// <summary>
        /// 获取Date (23-59-59) 的时间点字符串
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ToDMaxString(this DateTime Time)
        {
            return Time.ToString("yyyy-MM-dd 23:59:59");
        }

        /// <summary>
        /// 转换为数据库的time保存格式， 如000102 
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ToTimeString(this DateTime Time)
        {
            return Time.ToString("HHmmss");
        }

        /// <summary>
        /// 转换为数据库的Date保存格式， 2014-05-05 
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public static string ToDateString(this DateTime Time)
        {
            return Time.ToString("yyyy-MM-dd");
        }


        #region 算周数据

        /// <summary>
        /// 求周一
        /// </summary>
        /// <param name="someDate">该周中的任意一天</param>
        /// <returns>返回周一日期，周一是一周的第一天 </returns>
        public static DateTime ToMondayDate(this DateTime someDate)
        {

            // DayOfWeek numbers Sunday as 0, so Sunday is moved to 6 to treat it as the last day
            // of a Monday-based week; e.g. Wednesday (3) gives 2 and steps back two days. The time
            // of day is kept.
            int i = (int)someDate.DayOfWeek - 1;
            if (i == -1) i = 6;
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);
            return someDate.Subtract(ts);
        }

        /// <summary>
        /// 求周日
        /// </summary>
        /// <param name="someDate">该周中的任意一天</param>
        /// <returns></returns> 
        public static DateTime ToSundayDate(this DateTime someDate)
        {
            int i = (int)someDate.DayOfWeek - 0;
            // Sunday (0) stays as is; any other day adds 7 minus its number, e.g. Wednesday (3)
            // moves forward 4 days. The time of day is kept.
            if (i != 0) i = 7 - i;
            TimeSpan ts = new TimeSpan(i, 0, 0, 0);
            return someDate.Add(ts);
        }

        #endregion

        #endregion

        #region Enum

        /// <summary>
        /// 将枚举类型转换为数字id
        ///         格式为：2
        /// </summary>
        /// <returns></returns>
        public static string ToNumericString(this Enum e)
        {
            try
            {
                // Enum values outside the int range throw OverflowException and are reported as
                // "0".
                int s = Convert.ToInt32(e);
                return s.ToString();
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// 将枚举类型转换为数字id
        ///         格式为：2
        /// </summary>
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

        public static int ToInt32(this string s)
        {
            try
            {
                int i = 0;
                // TryParse sets i to 0 on failure, so invalid or null input and "0" all return 0.
                int.TryParse(s, out i);
                return i;
            }
            catch
            {
                return 0;
            }
        }
        public static double ToDouble(this string s)
        {
            try
            {
                double i = 0;
                // Same rule as ToInt32: unparsable input yields 0, using the current culture's
                // number format.
                double.TryParse(s, out i);
                return i;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// 将整数转换为字符串形式的枚举
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string ToEnumString<T>(this int i) where T : new()
        {
            // Numbers that match no member still parse, so the result is the number itself, e.g.
            // 99 gives "99"; a non-enum T throws ArgumentException.
            return ((T)Enum.Parse(typeof(T), i.ToString())).ToString();
        }
        #endregion

        #region Table
        /// <summary>
        /// 将DataTable进行排序
        /// </summary>
        /// <param name="table"></param>
        /// <param name="Sort"></param>
        /// <returns></returns>
        public static DataTable Sort(this DataTable table, string Sort)
        {
            if (table != null)
            {
                // Setting Sort on the DefaultView stays on the caller's table; ToTable then copies
                // the rows in that order into a new table. Sort uses DataView syntax such as "Name
                // ASC, Age DESC".
                DataView dataView = table.DefaultView;
                dataView.Sort = Sort;
                return dataView.ToTable();
            }
            else
                return table;
        }

        /// <summary>
        /// 当前的DataTable中，是否包含指定列，指定值的行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sCompareKey"></param>
        /// <param name="sComparesValues"></param>
        /// <returns></returns>
        public static bool ContainsAppointRow(this DataTable dt, string sCompareKey, string sComparesValues)
        {
            // Cells are compared through ToString with ordinal ==, so a DBNull cell matches an
            // empty string; a column name not in the table throws.
            var v = from dr in dt.AsEnumerable()
                    where dr[sCompareKey].ToString() == sComparesValues
                    select dr;
            return v.Count() > 0 ? true : false;
        }

        /// <summary>
        /// 返回指定表格中符合（比较列key = 比较列值）的列的值
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sFiledValue"></param>
        /// <param name="sCompareFiledKey"></param>
        /// <param name="sComparesValues"></param>
        /// <returns></returns>
        public static string FindFiledValue(this DataTable dt, string sFiledValue, string sCompareFiledKey, string sComparesValues)
        {
            var v = from dr in dt.AsEnumerable()
                    where dr[sCompareFiledKey].ToString() == sComparesValues
                    select dr;
            // The query runs again for ToList, and an empty result is also returned when the
            // matching cell itself is empty or DBNull.
            if (v.Count() < 1) return string.Empty;
            List<DataRow> drs = v.ToList();
            return drs[0][sFiledValue].ToString();
        }

        /// <summary>
        /// 返回当前表格中列Key的值等于指定值的第一行，没有则返回null
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sCompareFiledKey"></param>
        /// <param name="sComparesValues"></param>
        /// <returns></returns>
        public static DataRow GetRowByCompareFiled(this DataTable dt, string sCompareFiledKey, string sComparesValues)
        {
            var v = from dr in dt.AsEnumerable()
                    where dr[sCompareFiledKey].ToString() == sComparesValues
                    select dr;
            // Returns the first matching row in table order, or null when none matches; the same
            // ToString comparison rules as ContainsAppointRow apply.
            if (v.Count() < 1) return null;
            List<DataRow> drs = v.ToList();
            return drs[0];
        }

        /// <summary>
        /// 判断DataTable 对象 是否为空或者不包含任何行
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool IsNullOrNoRow(this DataTable dt)
        {
            if (dt == null || dt.Rows.Count < 1)
                return true;
            return false;
        }

        /// <summary>
        /// 追加一批行到Table中去
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="drs"></param>
        public static void ImportRows(this DataTable dt, DataRow[] drs)
        {
            if (dt == null || drs == null || drs.Length < 1)
                return;

            foreach (DataRow dr in drs)
            {
                // ImportRow copies each row's values and row state into dt; the source rows stay
                // in their own tables.
                dt.ImportRow(dr);
            }
        }

        /// <summary>
        /// Table行的批量追加
        /// </summary>
        /// <param name="dtTarget">目标表(被追加的)</param>
        /// <param name="dtSource">数据源的表（提供行数据的）</param>
        public static void ImportRows(this DataTable dtTarget, DataTable dtSource)
        {
            // IsNullOrNoRow is an extension that handles null, so a null source simply returns.
            if (dtSource.IsNullOrNoRow() || dtTarget == null)
                return;

            foreach (DataRow dr in dtSource.Rows)
            {
                dtTarget.ImportRow(dr);
            }
        }

        /// <summary>
        /// 检验当前的DataRow对象下，是否存在指定列
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="colColumnName"></param>
        /// <returns></returns>
        public static bool ContainsColumn(this DataRow dr, string colColumnName)
        {
            if (dr == null || colColumnName.IsNullOrEmpty())
                return false;
            return dr.Table.Columns.Contains(colColumnName);
        }

        /// <summary>
        /// 返回当前DataRow对象的一个副本，为了避免在源对象上面的修改，导致当前的对象也跟着变化
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static DataRow Copy(this DataRow dr)
        {
            // Clone copies only the schema, so the new table starts empty and the copied values
            // become its single row; later edits to the source row do not reach this copy, which
            // is in the Added state.
            DataTable table = dr.Table.Clone();
            table.Rows.Add(dr.ItemArray);

            DataRow resultRow = table.Rows[0];
            return resultRow;
        }
        #endregion

        #region HashTable

        /// <summary>
        /// 判断HashTable是否为空或没有任何数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public static bool IsNullOrNoData(this Hashtable ht)
        {
            if (ht == null || ht.Count < 1)
                return true;

            return false;
        }

        #endregion

        #region Control
        /// <summary>
        /// Control的跨线程方法调用
        /// 使用方法：
        /// 旧版：           this.SafeInvoke(delegate
        ///                {
        ///                   this.progressBar1.Value += 10;
        ///            });
        /// C#3.0版本：      this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
        ///                {
        ///                 this.progressBar1.Value += 10;
        ///             }));
        /// </summary>
        /// <param name="control"></param>
        /// <param name="handler"></param>
        public static void SafeInvoke(this Control control, InvokeHandler handler)
        {
            // Invoke blocks until the handler finishes on the control's thread; a disposed control
            // skips marshaling and runs the handler on the calling thread.
            if (!control.IsDisposed && control.InvokeRequired)
            {
                control.Invoke(handler);
            }
            else
            {
                handler();
            }
        }

        /// <summary>
        /// 得DataGridView当前行的Row对象
        /// </summary>
        /// <param name="grid"> </param>
        /// <returns></returns>
        public static DataRow RowBind(this DataGridView grid)
        {
            // Assumes the grid is bound to a DataTable or DataView; any other bound item makes the
            // cast yield null and the .Row access throw.
            if (grid.CurrentRow != null)
                return (grid.CurrentRow.DataBoundItem as DataRowView).Row;
            return null;
        }

        /// <summary>
        /// 得DataGridViewRow绑定的Row对象
        /// </summary>
        /// <param name="gvRow"></param>
        /// <returns></returns>
        public static DataRow RowBind(this DataGridViewRow gvRow)
        {
            // There is no null check here: an unbound or non-DataRowView row throws
            // NullReferenceException.
            return (gvRow.DataBoundItem as DataRowView).Row;
        }


        #region Invoke

        /// <summary>
        /// Parameterless callback used by SafeInvoke; since it is nested in this class, callers
        /// write ExtensionMethod.InvokeHandler.
        /// </summary>
        public delegate void InvokeHandler();

        #endregion


        #endregion

        #region DataSet
        /// <summary>
        /// 判断DataSet是否为空即没有表格对象 或 是null
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(this DataSet ds)
        {
            // Only the table count is checked, so a DataSet whose tables have no rows is not
            // empty.
            return ds == null || ds.Tables.Count == 0;
        }

        #endregion

        #region XmlNode
        /// <summary>
        /// 获取XmlNode某个节点中的值
        /// </summary>
        /// <param name="node"></param>
        /// <param name="NodeText"></param>
        /// <returns></returns>
        public static string SelectSingleNodeText(this XmlNode node, string NodeText)
        {
            // The XPath is evaluated relative to node and runs twice; InnerText joins the text of
            // all descendants, and a missing node gives "".
            if (node.SelectSingleNode(NodeText) != null)
            {
                return node.SelectSingleNode(NodeText).InnerText;
            }
            return "";
        }
        #endregion


        #region Nullable <bool>

        /// <summary>
        /// 将bool?变量转换为bool, 如果bool?是null值， 则返回false
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool ToBool(this bool? b)
        {
            // Same result as GetValueOrDefault: null maps to false.
            if (!b.HasValue)
                return false;
            return b.Value;
        }

        #endregion

        #region 对象克隆

        /// <summary>
        /// 创建深层拷贝（序列化）（例如，创建包含类中其他对象的新对象）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static T CreateDeepCopy<T>(T item)
        {
            // Round-trips the object through binary serialization, so item and every object it
            // reaches must be marked serializable, otherwise Serialize throws.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            formatter.Serialize(stream, item);
            // The stream must be rewound to the start, since Deserialize reads from the current
            // position, which is at the end after writing.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            T result = (T)formatter.Deserialize(stream);
            stream.Close();
            return result;
        }

        #endregion

        /// <summary>
        /// Maps the exact strings "1" to "10" to Chinese numerals; anything else, including "0",
        /// "11" or padded text like " 1", returns an empty string.
        /// </summary>
        public static string NumberTurnZW(this string num)
        {
            string str = "";
            switch (num)
            {
                case "1":
                    {
                        str = "一";
                    } break;
                case "2":
                    {
                        str = "二";
                    } break;
                case "3":
                    {
                        str = "三";
                    } break;
                case "4":
                    {
                        str = "四";
                    } break;
                case "5":
                    {
                        str = "五";
                    } break;
                case "6":
                    {
                        str = "六";
                    } break;
                case "7":
                    {
                        str = "七";
                    } break;
                case "8":
                    {
                        str = "八";
                    } break;
                case "9":
                    {
                        str = "九";
                    } break;
                case "10":
                    {
                        str = "十";
                    } break;
            }
            return str;
        }
    }
}
