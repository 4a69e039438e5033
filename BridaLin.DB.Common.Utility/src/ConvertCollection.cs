/*
 * Gathers stateless conversion helpers that callers use one at a time: scalar conversions between
 * bool, int and numeric text, an app-settings lookup, a keyword filter for text bound for SQL, and
 * reshaping of DataTables. None of them touch shared state. The DataTable methods build and return
 * a new table and only read their source. The one internal call path is GetSpellCode, which hands
 * each character of its input to GetCharSpellCode and joins the single-letter or single-symbol
 * codes it gets back.
 */
using System;
using System.Data;
using System.Text;
using System.Configuration;
using System.Linq;
using System.Text.RegularExpressions;

namespace BridaLin.DB.Common.Utility
{
    public static class ConvertCollection
    {
        /// <summary>
        /// bool转int
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int BoolToInt(object obj)
        {
            // Convert.ToBoolean accepts bools, numbers (non-zero is true) and the texts
            // "true"/"false" in any case. A null object converts to false and so gives 0, while
            // other text such as "1" throws FormatException.
            if (Convert.ToBoolean(obj))
                return 1;
            else
                return 0;
        }
        /// <summary>
        /// int转bool
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IntToBool(object obj)
        {
            // Only a value that converts to exactly 1 gives true, so 2 or -1 give false. Null
            // converts to 0 and gives false. Text must parse as an int, so "1.0" throws
            // FormatException.
            if (Convert.ToInt32(obj) == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取文件路径和名称 返回值{文件路径；文件名称}
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string GetImageSource(string source)
        {
            // A missing key yields null and, like an empty value, leads to an empty result.
            string sSource = ConfigurationManager.AppSettings[source];
            string strWorkingDir = string.Empty;
            if (!string.IsNullOrEmpty(sSource))
            {
                //1.判断是否有“；”分割符
                string[] strTemp = sSource.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                // The setting is passed back whole, not split, when it holds exactly two non-empty
                // parts. "dir;name.png" is returned as is, and "a;;b" also counts as two parts.
                // "a", "a;b;c" or ";a;" give an empty string.
                if (strTemp.Length == 2)
                {
                    return sSource;

                }
                else
                {
                    return string.Empty;
                }

            }
            else
            {
                return string.Empty;
            }

        }



        /// <summary>
        /// SQL 过滤字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Filter(string str)
        {

            // Entries are regex patterns, which is why the parentheses are escaped; they are
            // matched against the lower-cased input.
            string[] mystr = {
								 "select",
								 "insert",
								 "delete",
								 "from",
								 "count\\(",
								 "drop table",
								 "update",
								 "truncate",
								 "asc\\(",
								 "mid\\(",
								 "char\\(",
								 "xp_cmdshell",
								 "exec   master",
								 "netlocalgroup administrators",
								 "net user",
								 "or",
								 "and",
								 "'"};
            // Null, empty or all-whitespace input returns an empty string before any pattern runs.
            if (string.IsNullOrWhiteSpace(str))
            {
                return string.Empty;
            }
            // Lower-casing first lets the lower-case patterns match any casing, but it also means
            // the returned text is lower case.
            str = str.ToLower();
            string previous;
            // Passes repeat until a full pass changes nothing, because removing one entry can join
            // the pieces of another. "sel'ect" loses the quote in the first pass and becomes
            // "select", which the second pass removes. Each change shortens the text, so the loop
            // ends.
            do
            {
            previous = str;
            for (int i = 0; i < mystr.Length; i++)
            {

                // Each entry is a regular expression; \b is added at each end that is a letter, so
                // words like "or" and "and" go only as whole words ("order" and "brand" stay) while
                // "'" goes everywhere.
                str = Regex.Replace(str, Regex.Replace(mystr[i], "^\\b|\\b$", "\\b"), "");

            }
            } while (str != previous);


            return str;



        }

        /// <summary>
        /// 向后去掉无用的0
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns></returns>
        public static string CutZore(string strNumber)
        {
            // Trims trailing '0' and '.' characters one at a time, but only while the text still
            // contains a '.'. "12.500" becomes "12.5", and "10.0" becomes "10." then "10" and
            // stops because no '.' remains. "100" is left alone. A null argument throws.
            while (strNumber.EndsWith("0") || strNumber.EndsWith("."))
            {
                if (strNumber.Contains("."))
                    strNumber = strNumber.Substring(0, strNumber.Length - 1);
                else
                    break;
            }
            return strNumber;
        }
        /*表格转换***********************************************************************/
        public static DataTable ConvertToTable(DataTable source)
        {
            // Pivots a long table into a wide one by column position. Source column 1 names the
            // output row, column 2 names an output column, column 3 is the cell value, and the
            // column called "ID" is carried over. For rows (1,"p","x","9"), (1,"p","y","8") and
            // (2,"q","x","7"), the result has columns ID, Name, x and y, and rows [1,p,9,8] and
            // [2,q,7,0].
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Name");
            var result = from x in source.Rows.Cast<DataRow>()
                         select x[2].ToString();
            // Each distinct text of source column 2 becomes a column defaulting to 0. A value
            // equal to "ID" or "Name" makes Columns.Add throw DuplicateNameException.
            foreach (string r in result.Distinct())
                dt.Columns.Add(r).DefaultValue = 0;
            // Rows are grouped by the object in source column 1, so each distinct value gives one
            // output row, in first-seen order, keyed by its text.
            var x1 = from x in source.Rows.Cast<DataRow>()
                     group x by x[1] into g
                     select new KeyedItems<string, IGrouping<object, DataRow>>(g.Key.ToString(), g);
            x1.ToList().ForEach(x =>
            {
                // Entries left null in this array take the column default 0 when the row is added,
                // which is how missing cells end up as 0.
                string[] str = new string[dt.Columns.Count];
                str[1] = x.Key;
                for (int i = 2; i < dt.Columns.Count; i++)
                {
                    // ID comes from the first source row of the group, so rows of one name that
                    // carry different IDs keep only the first.
                    if (str[0] == null)
                        str[0] = x.Items.ToList()[0]["ID"].ToString();
                    // SingleOrDefault returns null when the group has no row for this column. It
                    // throws InvalidOperationException if the group has two rows with the same
                    // column-2 value.
                    str[i] = x.Items.Where(y => y[2].ToString() == dt.Columns[i].ToString()).Select(y => y[3].ToString()).SingleOrDefault();
                }

                dt.Rows.Add(str);
            });

            return dt;
        }

        /// <summary>
        /// 将dataTable中的行列换位置
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static DataTable ColOrRowCvt(DataTable dt)
        {
            // Transposes the table. Source row i becomes string column "Column{i+1}", and each
            // source column becomes one row in column order, so a 2-row, 3-column table comes back
            // as 3 rows by 2 columns. Source column names and types are dropped, and values turn
            // into their ToString text, with DBNull becoming an empty string.
            DataTable dtRet = new DataTable();   //声明一个DataTable
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //以行数动态添加列，列的名字为Column1、Column2、Column3、Column4...
                dtRet.Columns.Add("Column" + (i + 1).ToString(), typeof(string));      // 列的命名自己改定                   
            }

            foreach (DataColumn dc in dt.Columns)
            {
                DataRow dr = dtRet.NewRow();  //声明一个新行
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // 将dt中的第dr列，第i行的值，赋给dtRet新行的第i+1列                
                    dr[i] = dt.Rows[i][dc].ToString();
                }
                dtRet.Rows.Add(dr);
            }
            return dtRet;
        }

        #region 获取一个字符串拼音简码
        /// <summary>
        /// 获取一个汉字拼音简码
        /// </summary>
        /// <param name="CnStr"></param>
        /// <returns></returns>
        public static string GetSpellCode(string CnStr)
        {
            // Builds the code one character at a time. A null argument throws on Length, and an
            // empty one gives an empty code.
            string strTemp = "";
            int iLen = CnStr.Length;
            int i = 0;
            for (i = 0; i <= iLen - 1; i++)
            {
                strTemp += GetCharSpellCode(CnStr.Substring(i, 1));
            }
            return strTemp;
        }

        /// <summary>
        /// 获取单个汉字的拼音简码
        /// </summary>
        /// <param name="CnChar"></param>
        /// <returns></returns>
        private static string GetCharSpellCode(string CnChar)
        {
            long iCnChar;
            // The byte count comes from Encoding.Default, so which characters count as
            // single-byte, and which bytes are read below, follow the process's default encoding.
            // A single-byte character is returned upper-cased.
            byte[] ZW = System.Text.Encoding.Default.GetBytes(CnChar);
            //如果是字母，则直接返回

            if (ZW.Length == 1)
            {
                return CnChar.ToUpper();
            }
            else
            {
                int i1 = (short)(ZW[0]);
                int i2 = (short)(ZW[1]);
                // The first two bytes form a big-endian number: bytes 176 and 161 give 176*256+161
                // = 45217, which falls in the first range below and returns "A". Bytes after the
                // second are ignored, and values outside 45217..55289 give "?".
                iCnChar = i1 * 256 + i2;

            }
            //table of the constant list
            // 'A';            //45217..45252
            // 'B';            //45253..45760
            // 'C';            //45761..46317
            // 'D';            //46318..46825
            // 'E';            //46826..47009
            // 'F';            //47010..47296
            // 'G';            //47297..47613
            // 'H';            //47614..48118
            // 'J';            //48119..49061
            // 'K';            //49062..49323
            // 'L';            //49324..49895
            // 'M';            //49896..50370
            // 'N';            //50371..50613
            // 'O';            //50614..50621
            // 'P';            //50622..50905
            // 'Q';            //50906..51386
            // 'R';            //51387..51445
            // 'S';            //51446..52217
            // 'T';            //52218..52697
            //没有U

            // 'W';            //52698..52979
            // 'X';            //52980..53688
            // 'Y';            //53689..54480
            // 'Z';            //54481..55289

            if ((iCnChar >= 45217) && (iCnChar <= 45252))
            { return "A"; }
            else if ((iCnChar >= 45253) && (iCnChar <= 45760))
            { return "B"; }
            else if ((iCnChar >= 45761) && (iCnChar <= 46317))
            { return "C"; }
            else if ((iCnChar >= 46318) && (iCnChar <= 46825))
            { return "D"; }
            else if ((iCnChar >= 46826) && (iCnChar <= 47009))
            { return "E"; }
            else if ((iCnChar >= 47010) && (iCnChar <= 47296))
            { return "F"; }
            else if ((iCnChar >= 47297) && (iCnChar <= 47613))
            { return "G"; }
            else if ((iCnChar >= 47614) && (iCnChar <= 48118))
            { return "H"; }
            else if ((iCnChar >= 48119) && (iCnChar <= 49061))
            { return "J"; }
            else if ((iCnChar >= 49062) && (iCnChar <= 49323))
            { return "K"; }
            else if ((iCnChar >= 49324) && (iCnChar <= 49895))
            { return "L"; }
            else if ((iCnChar >= 49896) && (iCnChar <= 50370))
            { return "M"; }
            else if ((iCnChar >= 50371) && (iCnChar <= 50613))
            { return "N"; }
            else if ((iCnChar >= 50614) && (iCnChar <= 50621))
            { return "O"; }
            else if ((iCnChar >= 50622) && (iCnChar <= 50905))
            { return "P"; }
            else if ((iCnChar >= 50906) && (iCnChar <= 51386))
            { return "Q"; }
            else if ((iCnChar >= 51387) && (iCnChar <= 51445))
            { return "R"; }
            else if ((iCnChar >= 51446) && (iCnChar <= 52217))
            { return "S"; }
            else if ((iCnChar >= 52218) && (iCnChar <= 52697))
            { return "T"; }
            else if ((iCnChar >= 52698) && (iCnChar <= 52979))
            { return "W"; }
            else if ((iCnChar >= 52980) && (iCnChar <= 53688))
            { return "X"; }
            else if ((iCnChar >= 53689) && (iCnChar <= 54480))
            { return "Y"; }
            else if ((iCnChar >= 54481) && (iCnChar <= 55289))
            { return "Z"; }
            else return ("?");
        }
        #endregion
    }
}
