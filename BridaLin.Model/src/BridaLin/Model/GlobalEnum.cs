/*
 * Turns enum members into display text taken from EnumDescriptionAttribute.
 * EnumModel.GetDescription resolves one value and falls back to the member name.
 * BindComboxEnumType<T> builds one shared name/value list per T in its static constructor, and its
 * lookups and BindTyps all read that list.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// 枚举
    /// </summary>
    public class EnumModel
    {        
        /// <summary>
        /// 枚举ID
        /// </summary>
        public int EnumID { get; set; }

        /// <summary>
        /// 枚举值
        /// </summary>
        public string EnumValue { get; set; }

        /// <summary>
        /// 枚举说明（英语）
        /// </summary>
        public string EnumExplainEnglish { get; set; }

        /// <summary>
        /// 枚举说明（中文）
        /// </summary>
        public string EnumExplainChinese { get; set; }

        /// <summary>
        /// 枚举组
        /// </summary>
        public string EnumGroup { get; set; }

        /// <summary>
        /// 枚举描述
        /// </summary>
        public string EnumDescription { get; set; }

        #region 获取枚举的Description
        /// <summary>
        /// 获取枚举的Description属性
        /// </summary>
        /// <returns>枚举Description属性</returns>
        public static string GetDescription(Enum enumName)
        {
            string description = string.Empty;
            // enumName must be a single defined member. An undefined value such as (MyEnum)7
            // formats as "7", GetField finds no field, and fd is null on the next line.
            System.Reflection.FieldInfo fd = enumName.GetType().GetField(enumName.ToString());
            object[] attributes = fd.GetCustomAttributes(false);
            // Only attributes[0] is cast, so EnumDescriptionAttribute must come first on the
            // member. A member with no attributes returns its name, e.g. Open gives "Open".
            if (attributes != null && attributes.Length > 0)
                description = ((EnumDescriptionAttribute)attributes[0]).Description;
            else
                description = enumName.ToString();

            return description;
        }
        #endregion
    }
    /// <summary>  
    /// 绑定Combox下拉项对象泛类型  
    /// </summary>  
    /// <typeparam name="T">枚举类型</typeparam>  
    public class BindComboxEnumType<T>
    {
        /// <summary>
        /// Each closed type such as BindComboxEnumType&lt;Color&gt; has its own static list, shared
        /// by all of its calls.
        /// </summary>
        private static readonly List<BindComboxEnumType<T>> bindTyps;

        /// <summary>  
        /// 下拉列表名  
        /// </summary>  
        public string Name { get; set; }

        /// <summary>  
        /// 下拉列表值的枚举类型  
        /// </summary>  
        public T Type { get; set; }

        /// <summary>  
        /// 静态构造函数  
        /// </summary>  
        static BindComboxEnumType()
        {
            // Runs once, on first use for a given T. T must be an enum whose every member has
            // EnumDescriptionAttribute first. Otherwise the error surfaces as
            // TypeInitializationException.
            bindTyps = new List<BindComboxEnumType<T>>();
            foreach (var name in Enum.GetNames(typeof(T)))
            {
                bindTyps.Add(new BindComboxEnumType<T>()
                {
                    Name =
                        ((EnumDescriptionAttribute)typeof(T).GetField(name).GetCustomAttributes(false)[0]).Description,
                    Type = (T)Enum.Parse(typeof(T), name)
                });
            }
        }

        /// <summary>
        /// 根据枚举值获取下拉列表对象
        /// </summary>
        /// <param name="enumValue">枚举值</param>
        /// <returns>下拉列表对象</returns>
        public static BindComboxEnumType<T> GetObjByValue(int enumValue)
        {
            foreach (var bindTyp in bindTyps)
            {
                // Linear scan returning the first match, so of two members sharing a value the
                // earlier one wins. No match returns null.
                if (Convert.ToInt32(bindTyp.Type) == enumValue)
                    return bindTyp;
            }
            return null;
        }

        /// <summary>
        /// 根据枚举值获取描述
        /// </summary>
        /// <param name="enumValue">枚举值</param>
        /// <returns>描述</returns>
        public static string GetDescriptionByValue(int enumValue)
        {
            foreach (var bindTyp in bindTyps)
            {
                // Same scan, but returns the Name. With Open = 1 described "Opened", 1 yields
                // "Opened" and 9 yields an empty string.
                if (Convert.ToInt32(bindTyp.Type) == enumValue)
                    return bindTyp.Name;
            }
            return "";
        }

        /// <summary>
        /// 获取下拉列表绑定值的字段类型
        /// </summary>
        public static List<BindComboxEnumType<T>> BindTyps
        {
            // Returns the shared list itself, so a caller's changes affect every later lookup.
            get { return bindTyps; }
        }

    }

    /// <summary>
    /// 枚举描述属性类
    /// </summary>
    public class EnumDescriptionAttribute : System.Attribute
    {
        private string m_strDescription;
        public EnumDescriptionAttribute(string strPrinterName)
        {
            this.m_strDescription = strPrinterName;
        }
        public string Description
        {
            get { return this.m_strDescription; }
        }
    }
}
