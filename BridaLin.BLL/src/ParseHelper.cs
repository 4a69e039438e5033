using System.Xml;

namespace BridaLin.BLL
{
    /// <summary>
    /// 字符串转换
    /// </summary>
    public static class ParseHelper
    {
        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="s">待转换成</param>
        /// <param name="idefault">默认值</param>
        /// <returns></returns>
        public static decimal ToDecimal(this string s, decimal idefault)
        {
            if (string.IsNullOrWhiteSpace(s)) return idefault;
            decimal o;
            if (decimal.TryParse(s, out o))
            {
                return o;
            }
            return idefault;
        }

        /// <summary>
        /// 可谓sting转换为int or null
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int? ToIntNull(this string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            int o;
            if (int.TryParse(s, out o))
            {
                return o;
            }
            return null;
        }

        /// <summary>
        /// 可谓sting转换为DateTime? or null
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static System.DateTime? ToDateTimeNull(this string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            System.DateTime o;
            if (System.DateTime.TryParse(s, out o))
            {
                return o;
            }
            return null;
        }

        /// <summary>
        /// 获取枚举字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="i"></param>
        /// <returns></returns>
        public static string ToEnumString<T>(this int i) where T : new()
        {
            return ((T)System.Enum.Parse(typeof(T), i.ToString())).ToString();
        }



        /// <summary>
        /// XmlNode扩展方法返回InnerText
        /// </summary>
        /// <param name="Node"></param>
        /// <returns></returns>
        public static string Text(this XmlNode Node)
        {
            if (Node == null)
                return "";
            return Node.InnerText.Trim();
        }
    }
}
