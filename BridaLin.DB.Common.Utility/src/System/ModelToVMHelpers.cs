using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace System
{
    /// <summary>
    /// 对象转换辅助类，包括两个类之间对象转换，类型转换，以及部分类型检查
    /// </summary>
    public static class ModelToVMHelpers
    {
        /// <summary>
        /// 将MODEL转换为ViewModel类型
        /// </summary>
        /// <typeparam name="K">BaseTable</typeparam>
        /// <typeparam name="T">ViewModel</typeparam>
        /// <param name="m">BaseTable m</param>
        /// <returns></returns>
        public static T ToModel<K, T>(this K m) where T : new()
        {
            T model;
            PropertyInfo[] p1;
            PropertyInfo[] p2;
            // A null source gives default(T) instead of a new target.
            if (m == null)
            {
                return default(T);
            }
            model = new T();

            p1 = model.GetType().GetProperties();

            p2 = m.GetType().GetProperties();



            // Each target property takes the value of the first source property whose name
            // matches, ignoring case. A failed SetValue, such as a type mismatch or a target
            // without a setter, is swallowed, and that property keeps its default.
            foreach (PropertyInfo p in p1)
            {
                foreach (var pc in p2)
                {
                    if (pc.Name.ToLower() == p.Name.ToLower())
                    {
                        try
                        {
                            p.SetValue(model, pc.GetValue(m, null), null);
                        }
                        catch (Exception)
                        {
                        }

                        break;
                    }
                }

            }


            return model;

        }

        /// <summary>
        /// 将K Model对象转换为 相同名称属性的T Model对象
        /// </summary>
        /// <typeparam name="T">目标MOdel</typeparam>
        /// <typeparam name="K">源Model</typeparam>
        /// <param name="m">源Model 对象</param>
        /// <param name="newModel">新对象</param>
        /// <returns></returns>
        public static T ToModel<K, T>(this K m, T newModel) where T : new()
        {
            // Both m and newModel must be non-null, since GetType is called on each. Unlike the
            // overload above, a failed SetValue here is not caught.
            PropertyInfo[] p1 = newModel.GetType().GetProperties();


            PropertyInfo[] p2 = m.GetType().GetProperties();



            foreach (PropertyInfo p in p1)
            {

                foreach (var pc in p2)
                {
                    // Only non-null source values are copied, onto a null target property or one
                    // whose ToString text differs.
                    if (pc.Name.ToLower() == p.Name.ToLower() && pc.GetValue(m, null) != null && (p.GetValue(newModel, null) == null || p.GetValue(newModel, null).ToString() != pc.GetValue(m, null).ToString()))
                    {
                        p.SetValue(newModel, pc.GetValue(m, null), null);
                        break;
                    }
                }

            }


            return newModel;

        }




        /// <summary>
        /// DataTable 转 生成数据 ，仅ＤａｔａＲｏｗ对象列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<T> ConvertToModelList<T>(this DataTable dt) where T : new()
        {
            // 定义集合

            List<T> ts = new List<T>();

            // 获得此模型的类型

            Type type = typeof(T);

            string tempName = "";

            // Makes one new T per row. Each writable property with a same-named column gets the
            // raw cell value, so the column type must be assignable to the property type or
            // SetValue throws. DBNull cells are skipped, and the property keeps its default.
            foreach (DataRow dr in dt.Rows)
            {

                T t = new T();

                // 获得此模型的公共属性

                PropertyInfo[] propertys = t.GetType().GetProperties();

                foreach (PropertyInfo pi in propertys)
                {


                    tempName = pi.Name;  // 检查DataTable是否包含此列

                    if (dt.Columns.Contains(tempName))
                    {


                        // 判断此属性是否有Setter

                        if (!pi.CanWrite) continue;
                        object value = dr[tempName];
                        if (value != DBNull.Value)

                            pi.SetValue(t, value, null);
                    }
                }


                ts.Add(t);
            }
            return ts;
        }


        /// <summary>
        /// DataTable 转 生成数据 生成表格显示，只生成需要的列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="showColumn">需要显示的列</param>
        /// <param name="ts"></param>
        /// <returns></returns>
        public static DataTable ConvertToDataTable<T>(Dictionary<string, string> showColumn, List<T> ts) where T : new()
        {
            DataTable dst = new DataTable();
            // 获得此模型的类型

            Type type = typeof(T);

            string tempName = "";

            PropertyInfo[] propertys = type.GetProperties();

            // Only writable properties whose names are keys of showColumn get a column, named by
            // the dictionary value and added in property order as a string column. Two keys that
            // share a display name make Columns.Add throw DuplicateNameException.
            foreach (PropertyInfo pi in propertys)
            {


                tempName = pi.Name;  // 检查DataTable是否包含此列

                if (!dst.Columns.Contains(tempName))
                {


                    // 判断此属性是否有Setter

                    if (!pi.CanWrite) continue;
                    if (showColumn.Keys.Contains(tempName))
                    {
                        dst.Columns.Add(showColumn[tempName]);
                    }

                }
            }

            foreach (var t in ts)
            {
                DataRow dr = dst.NewRow();


                foreach (PropertyInfo pi in propertys)
                {



                    tempName = pi.Name;

                    // Read-only properties are skipped here because no column was made for them.
                    if (pi.CanWrite && showColumn.Keys.Contains(tempName))
                    {
                        dr[showColumn[tempName]] = pi.GetValue(t, null);

                    }



                }
                dst.Rows.Add(dr);
            }
            return dst;
        }

        /// <summary>
        /// DataTable 转 生成数据 
        /// </summary>
        /// <typeparam name="T"></typeparam>

        /// <param name="ts"></param>
        /// <returns></returns>
        public static DataTable ConvertToDataTable<T>(List<T> ts) where T : new()
        {
            // Every writable public property becomes a string column named after the property, and
            // each item in ts becomes one row.
            DataTable dst = new DataTable();
            // 获得此模型的类型

            Type type = typeof(T);

            string tempName = "";

            PropertyInfo[] propertys = type.GetProperties();

            foreach (PropertyInfo pi in propertys)
            {


                tempName = pi.Name;  // 检查DataTable是否包含此列

                if (!dst.Columns.Contains(tempName))
                {


                    // 判断此属性是否有Setter

                    if (!pi.CanWrite) continue;

                    dst.Columns.Add(tempName);
                }
            }

            foreach (var t in ts)
            {
                DataRow dr = dst.NewRow();


                foreach (PropertyInfo pi in propertys)
                {



                    // Only writable properties, which got a column above, are written.
                    if (pi.CanWrite)
                        dr[pi.Name] = pi.GetValue(t, null);




                }
                dst.Rows.Add(dr);
            }
            return dst;
        }

        /// <summary>
        /// 列表数据按照改字段排序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lsT"></param>
        /// <param name="SortField"></param>
        /// <param name="SortDir">false-升序</param>
        /// <returns></returns>

        public static List<T> SortByFiled<T>(List<T> lsT, string SortField, bool SortDir) where T : new()
        {
            List<T> ls = new List<T>();

            Dictionary<T, double> dict = new Dictionary<T, double>();

            // An empty list is returned as an empty result; otherwise the first item is read.
            if (lsT.Count == 0) return ls;
            FieldInfo f = lsT[0].GetType().GetField(SortField);

            PropertyInfo[] p = lsT[0].GetType().GetProperties();

            foreach (T t in lsT)
            {
                foreach (PropertyInfo pi in p)
                {
                    if (pi.Name == SortField)

                        dict.Add(t, Convert.ToDouble(pi.GetValue(t, null)));


                }

            }

            // SortDir true sorts descending, so values 3, 1, 2 come out as 3, 2, 1; false gives 1,
            // 2, 3.
            if (SortDir)
            {
                ls = dict.OrderByDescending(a => a.Value).Select(a => a.Key).ToList<T>();

            }
            else
            {
                ls = dict.OrderBy(a => a.Value).Select(a => a.Key).ToList<T>();

            }
            return ls;

        }
    }


}
