using System;
using System.Reflection;
using System.Xml;

namespace BridaLin.Common.Utility.XmlHelper
{
    /// <summary>
    /// XML 节点与实体的转换
    /// </summary>
    public static class XmlHelper<T> where T : new()
    {
        /// <summary>
        /// 按子节点名给同名属性赋值（忽略大小写），没有同名属性的节点跳过
        /// </summary>
        public static T XmlNodeToEntity(XmlNodeList nodes)
        {
            T entity = new T();
            foreach (XmlNode node in nodes)
            {
                PropertyInfo property = typeof(T).GetProperty(node.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || !property.CanWrite)
                {
                    continue;
                }
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                string text = node.InnerText;
                if (type != typeof(string) && string.IsNullOrEmpty(text))
                {
                    continue;
                }
                property.SetValue(entity, type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type), null);
            }
            return entity;
        }
    }
}
