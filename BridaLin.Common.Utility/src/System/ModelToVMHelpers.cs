/*
 * Extension and static helpers that move data between objects, DataTables and sorted lists by
 * reflecting over public properties. ToModel copies properties whose names match in lower case
 * from one object into a new or an existing target. ConvertToModelList builds one object per
 * DataRow by matching column names to property names. The two ConvertToDataTable overloads go the
 * other way, building untyped columns from writable properties and one row per item. SortByFiled
 * orders a list by one property converted to double. The methods share no state, and each call
 * reflects over the types afresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Reflection;
using System.Linq.Expressions;
using BridaLin.Common.Utility;

namespace System
{
    public static class ModelToVMHelpers
    {
        /// <summary>
        /// 类似转换
        /// </summary>
        /// <typeparam name="K"></typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="m"></param>
        /// <returns></returns>
        public static T ToModel<K, T>(this K m) where T : new()
        {
            // A null source returns default(T), which is null for reference types, rather than an
            // empty instance.
            if (m == null)
            {
                return default(T);
            }
            var t = Activator.CreateInstance<T>();
            PropertyInfo[] propertys = t.GetType().GetProperties();
            PropertyInfo[] propertys2 = m.GetType().GetProperties();
            // For each target property, the first source property whose name matches ignoring case
            // is copied. The break ends the search after that first match, even when the copy
            // fails.
            foreach (PropertyInfo p1 in propertys)
            {
                foreach (PropertyInfo p2 in propertys2)
                {
                    if (p2.Name.ToLower() == p1.Name.ToLower())
                    {
                        // A failed set is ignored and leaves the target's value as constructed.
                        // Examples are a target with no setter, or a long source into an int
                        // target.
                        try
                        {
                            p1.SetValue(t, p2.GetValue(m, null), null);
                        }
                        catch (Exception)
                        {
                        }
                        break;
                    }
                }
            }
            return t;
        }        /// <summary>
        /// 类似转换
        /// </summary>
        /// <typeparam name="K"></typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="m"></param>
        /// <returns></returns>
        public static T ToModel<K, T>(this K m, T t) where T : new()
        {

            // Works on the given instance in place and returns it. Both m and t must be non-null,
            // because GetType is called on each.
            PropertyInfo[] propertys = t.GetType().GetProperties();
            PropertyInfo[] propertys2 = m.GetType().GetProperties();
            foreach (PropertyInfo p1 in propertys)
            {
                foreach (PropertyInfo p2 in propertys2)
                {
                    // Only overwrites when the source value is non-null and the target is null or
                    // its ToString() differs, so a null source is never copied.
                    if (p2.Name.ToLower() == p1.Name.ToLower() && (p2.GetValue(m, null) != null && (p1.GetValue(t, null) == null || p1.GetValue(t, null).ToString() != p2.GetValue(m, null).ToString())))
                    {

                        // There is no try block here, so a failing set throws to the caller. The
                        // break fires only after a copy, so a name match rejected by the condition
                        // lets the search continue.
                        p1.SetValue(t, p2.GetValue(m, null), null);
                        break;
                    }
                }
            }
            return t;
        }
        /// <summary>        /// DataTable=>List        /// </summary>        /// <typeparam name="T"></typeparam>        /// <param name="dt"></param>        /// <returns></returns>
        public static List<T> ConvertToModelList<T>(this DataTable dt) where T : new()
        {
            //创建一个属性的列表
            List<T> ts = new List<T>();
            //获取类型的描述
            Type type = typeof(T);
            string tempName = "";
            //遍历DataTable中所有的数据行
            foreach (DataRow dr in dt.Rows)
            {
                // A new T is made for each row. Properties whose column is missing, whose value is
                // DBNull or that have no setter keep what the constructor gave them.
                T t = new T();
                // 获得此模型的公共属性
                PropertyInfo[] propertys = t.GetType().GetProperties();
                //遍历该对象的所有属性
                foreach (PropertyInfo pi in propertys)
                {
                    tempName = pi.Name;//将属性名称赋值给临时变量
                    //检查DataTable是否包含此列（列名==对象的属性名）    
                    if (dt.Columns.Contains(tempName))
                    {
                        // 判断此属性是否有Setter
                        if (!pi.CanWrite) continue;//该属性不允许被设置
                        // Column names are matched to property names; a convertible value of another
                        // type is converted to the property type. DBNull leaves the property at
                        // its default.
                        object value = dr[tempName];
                        if (value != DBNull.Value)
                        {
                            // Nullable property types are unwrapped. For example, a long column
                            // value 5 for an int? property is converted to int 5, which SetValue
                            // accepts for int?.
                            Type targetType = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                            // Values already of the target type, enum targets and non-IConvertible
                            // values are passed on unchanged. A value that SetValue cannot accept
                            // throws and ends the whole conversion.
                            if (!targetType.IsInstanceOfType(value) && !targetType.IsEnum && value is IConvertible)
                                value = Convert.ChangeType(value, targetType);
                            pi.SetValue(t, value, null);
                        }
                    }
                }

                //将目标对象t添加到List
                ts.Add(t);
            }
            //返回List
            return ts;
        }
        /// <summary>
        /// List=>DataTable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="showColumn">选择列名</param>
        /// <param name="ts"></param>
        /// <returns></returns>
        public static DataTable ConvertToDataTable<T>(Dictionary<string, string> showColumn, List<T> ts) where T : new()
        {
            // Columns are added without a data type, so they are string columns. They are named by
            // showColumn's values, in the order GetProperties returns the properties.
            DataTable dataTable = new DataTable();
            Type type = typeof(T);
            string tempName = "";
            PropertyInfo[] propertys = type.GetProperties();
            foreach (PropertyInfo pi in propertys)
            {
                tempName = pi.Name;
                // 检查DataTable是否已经存在当前列名
                if (!dataTable.Columns.Contains(tempName))
                {
                    // 判断此属性是否有Setter
                    if (!pi.CanWrite) continue;
                    // Only writable properties listed as keys of showColumn get a column. Two keys
                    // mapping to the same display name make Columns.Add throw a
                    // DuplicateNameException.
                    if (showColumn.Keys.Contains(tempName))
                    {
                        dataTable.Columns.Add(showColumn[tempName]);//没有则增加
                    }
                }
            }

            // Each item becomes one row, and properties not listed in showColumn are never read.
            foreach (T t in ts)
            {
                DataRow dataRow = dataTable.NewRow();
                foreach (PropertyInfo pi in propertys)
                {
                    if (showColumn.Keys.Contains(pi.Name) && dataTable.Columns.Contains(showColumn[pi.Name]))
                    {
                        // Must use the same key lookup as the column pass; a read-only property
                        // listed in showColumn has no column and is skipped.
                        dataRow[showColumn[pi.Name]] = pi.GetValue(t, null);
                    }
                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }
        /// <summary>
        /// Builds one untyped column per writable public property, named after the property. If
        /// SignString exists and is writable, the second pass puts it in the last column.
        /// </summary>
        public static DataTable ConvertToDataTable<T>(List<T> ts) where T : new()
        {
            DataTable dataTable = new DataTable();
            Type type = typeof(T);
            string tempName = "";
            PropertyInfo[] propertys = type.GetProperties();
            foreach (PropertyInfo pi in propertys)
            {
                tempName = pi.Name;
                // 检查DataTable是否已经存在当前列名
                if (!dataTable.Columns.Contains(tempName))
                {
                    // 判断此属性是否有Setter
                    if (!pi.CanWrite) continue;
                    if (tempName != "SignString")
                        dataTable.Columns.Add(tempName);//没有则增加
                }
            }
            // This second pass exists only to append SignString after the others, so every other
            // writable property comes first in column order.
            foreach (PropertyInfo pi in propertys)
            {
                tempName = pi.Name;
                if (tempName == "SignString")
                {
                    // 检查DataTable是否已经存在当前列名
                    if (!dataTable.Columns.Contains(tempName))
                    {
                        // 判断此属性是否有Setter
                        if (!pi.CanWrite) continue;
                        dataTable.Columns.Add(tempName);//没有则增加
                    }
                }
            }
            // Each item becomes one row; an empty list gives a table with columns but no rows.
            foreach (T t in ts)
            {
                DataRow dataRow = dataTable.NewRow();
                foreach (PropertyInfo pi in propertys)
                {

                    // Writes every public property that got a column; read-only ones are skipped.
                    if (dataTable.Columns.Contains(pi.Name))
                        dataRow[pi.Name] = pi.GetValue(t, null);

                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }

        public static List<T> SortByFiled<T>(List<T> lsT, string SortField, bool SortDir) where T : new()
        {
            List<T> lsT1 = new List<T>();
            List<KeyValuePair<T, double>> dicT = new List<KeyValuePair<T, double>>();
            // An empty list yields an empty result before lsT[0] is read.
            if (lsT.Count == 0)
                return lsT1;
            FieldInfo mSFInfo = lsT[0].GetType().GetField(SortField);
            // Properties come from the first item's runtime type. If none is named SortField, no
            // pairs are collected and the result is empty rather than the original list.
            PropertyInfo[] propertys = lsT[0].GetType().GetProperties();
            foreach (T t in lsT)
            {
                foreach (PropertyInfo pi in propertys)
                {
                    if (pi.Name == SortField)
                        dicT.Add(new KeyValuePair<T, double>(t, Convert.ToDouble(pi.GetValue(t, null))));

                }
            }
            // Enumerable ordering is stable, so items with equal keys keep their input order. For
            // values 3, 1, 2, an ascending sort returns the items in the order 1, 2, 3.
            if (SortDir)

                lsT1 = dicT.OrderByDescending(a => a.Value).Select(a => a.Key).ToList();
            else
                lsT1 = dicT.OrderBy(a => a.Value).Select(a => a.Key).ToList();

            return lsT1;
        }
    }   
}
