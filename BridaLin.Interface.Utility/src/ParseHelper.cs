/*
 * Extension methods that turn strings into decimals, ints, dates and enum names, and read trimmed
 * XML node text. They return a default, null or an empty string instead of throwing when the input
 * is blank or cannot be parsed.
 */
using System;
using System.Xml;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// 字符转换
    /// </summary>
    public static class ParseHelper
    {
        public static decimal ToDecimal(this string s, decimal idefault)
        {
            // Blank input returns idefault without parsing. TryParse uses the current culture, so
            // " 12.5 " gives 12.5 where the dot is the decimal separator, and "abc" gives
            // idefault.
            if (string.IsNullOrWhiteSpace(s)) return idefault;
            else
            {
                decimal d;
                if (decimal.TryParse(s, out d))
                {
                    return d;
                }
                else return idefault;
            }
        }
        /// <summary>
        /// 数值；空白或无法解析时为 null
        /// </summary>
        public static decimal? ToDecimal(this string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            decimal d;
            if (decimal.TryParse(s, out d))
            {
                return d;
            }
            return null;
        }
        /// <summary>
        /// 数值
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int? ToIntNull(this string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            else
            {
                int d;
                if (int.TryParse(s, out d))
                {
                    return d;
                }
                else return null;
            }
        }
        /// <summary>
        /// 数值
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int ToInt32(this int? s)
        {
            // A missing value maps to 0, so afterwards null and a real 0 cannot be told apart.
            if (!s.HasValue) return 0;
            else return s.Value;
        }
        public static DateTime? ToDateTimeNull(this string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            else
            {
                DateTime d;
                if (DateTime.TryParse(s, out d))
                {
                    return d;
                }
                else return null;
            }
        }

        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="i">值</param>
        /// <returns>枚举值</returns>
        public static string ToEnumString<T>(this int i) where T : new()
        {
            // Enum.Parse accepts the number as text. A value defined in T returns its member name,
            // while an undefined value such as 7 returns "7". The new() constraint does not limit
            // T to enums, and a non-enum T throws ArgumentException.
            return ((T)Enum.Parse(typeof(T), i.ToString())).ToString();
        }


        /// <summary>
        /// 获取节点的innertext
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public static string Text(this XmlNode Node)
        {
            // A null node yields an empty string instead of null, so the result can be used
            // without a null check.
            if (Node == null) return "";
            else return Node.InnerText.Trim();
        }
    }



}
