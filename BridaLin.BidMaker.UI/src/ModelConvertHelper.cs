using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// DataTable 转实体列表：按列名给同名可写属性赋值，空值跳过
    /// </summary>
    public static class ModelConvertHelper<T> where T : new()
    {
        public static List<T> ConvertToModel(DataTable dt)
        {
            List<T> list = new List<T>();
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (DataRow dr in dt.Rows)
            {
                T model = new T();
                foreach (PropertyInfo prop in props)
                {
                    if (!prop.CanWrite || !dt.Columns.Contains(prop.Name))
                    {
                        continue;
                    }
                    object value = dr[prop.Name];
                    if (value == null || value == DBNull.Value)
                    {
                        continue;
                    }
                    prop.SetValue(model, ChangeType(value, prop.PropertyType), null);
                }
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 库中的值转成属性类型（SQLite 整数存布尔、文本存时间）
        /// </summary>
        private static object ChangeType(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target == typeof(bool))
            {
                string s = value.ToString();
                bool b;
                return bool.TryParse(s, out b) ? b : Convert.ToInt64(value) != 0;
            }
            if (target == typeof(Guid))
            {
                return new Guid(value.ToString());
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, Convert.ToInt32(value));
            }
            return Convert.ChangeType(value, target);
        }
    }
}
