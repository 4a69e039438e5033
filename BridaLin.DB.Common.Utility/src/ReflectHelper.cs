/*
 * Turns the public instance properties of a model type into text of the form "Name|value;" and
 * rebuilds a model from such text. ToStuctString writes each non-null property through ToString.
 * ToModel cuts the text into entries with SplitEntries and converts each value to its property's
 * type. Both start from GetPropertyInfoArray, whose null result makes them return an empty string
 * or default(T). Exceptions during the work are logged, and a partly built result is returned
 * instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BridaLin.Log.Utility;

namespace BridaLin.DB.Common.Utility
{
    /// <summary>
    /// Model工具积累
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ReflectHelper<T> where T : new()
    {
        /// <summary>
        /// Compares field with each property name lower-cased, so field must be passed in lower
        /// case. It returns null when no property matches or the value is null, but returns "" when
        /// the properties could not be read.
        /// </summary>
        private static string GetValue(string field, T model)
        {
            PropertyInfo[] properties = GetPropertyInfoArray();
            if (properties == null) return "";
            foreach (PropertyInfo p in properties)
            {
                if (p.Name.ToLower() == field)
                {
                    var v = p.GetValue(model, null);
                    if (v != null)
                        return v.ToString().Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// Model转换为规则化字符串。
        /// </summary>
        /// <param name="model">model</param>
        /// <returns></returns>
        public static string ToStuctString(T model)
        {

            string str = "";
            try
            {
                // A null model gives an empty string, the same result as a model with no non-null
                // properties.
                if (model == null)
                    return str;
                PropertyInfo[] properties = GetPropertyInfoArray();
                if (properties == null) return "";
                foreach (PropertyInfo p in properties)
                {
                    var v = p.GetValue(model, null);
                    if (v != null)
                    {
                        // Values may contain '|' or ';': ToModel splits each entry at its first '|'
                        // and rejoins segments that do not start with a property name.
                        str += p.Name + "|" + v.ToString() + ";";
                    }
                }
                return str;
            }
            catch (Exception ex)
            {
                // If a getter throws, the text built so far is returned, so the remaining
                // properties are missing from it.
                LogHelper.WriteException(ex);
                return str;
            }
        }

        /// <summary>
        /// 规则化字符串转换为Model
        /// </summary>
        /// <param name="sTemp">字符串</param>
        /// <returns></returns>
        public static T ToModel(string sTemp)
        {
            T tm = new T();
            try
            {
                // Empty input returns default(T), which is null for a class, rather than the fresh
                // instance tm.
                if (string.IsNullOrEmpty(sTemp)) return default(T);
                PropertyInfo[] properties = GetPropertyInfoArray();
                if (properties == null || sTemp.IsNullOrEmpty()) return default(T);
                string[] tempVal = SplitEntries(sTemp, properties);
                foreach (PropertyInfo p in properties)
                {
                    // Every property scans every entry, so when a name repeats, the last entry
                    // wins: "Age|3;Age|5;" sets Age to 5.
                    for (int m = 0; m < tempVal.Length; m++)
                    {
                        // Splitting into at most two pieces keeps any further '|' inside the
                        // value. An entry with an empty value is skipped, and the property keeps
                        // its default.
                        string[] temp = tempVal[m].Split(new[] { '|' }, 2);
                        if (temp.Length > 1 && temp[0] == p.Name && temp[1].IsNotEmpty())
                        {
                            string val = temp[1];

                            // Convert.ChangeType follows the current culture, and text that does
                            // not convert throws; the catch below then logs it and returns the
                            // model filled so far. Generic types other than Nullable<> are
                            // skipped.
                            if (!p.PropertyType.IsGenericType)
                            {

                                //非泛型
                                p.SetValue(tm, string.IsNullOrEmpty(val) ? null : Convert.ChangeType(val, p.PropertyType), null);
                            }
                            else
                            {
                                //泛型Nullable<>
                                Type genericTypeDefinition = p.PropertyType.GetGenericTypeDefinition();
                                if (genericTypeDefinition == typeof(Nullable<>))
                                {
                                    p.SetValue(tm, string.IsNullOrEmpty(val) ? null : Convert.ChangeType(val, Nullable.GetUnderlyingType(p.PropertyType)), null);
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return tm;
            }
            return tm;
        }
        private static string[] SplitEntries(string sTemp, PropertyInfo[] properties)
        {
            // Splits on ';' and joins any piece that does not start with a known "Name|" prefix
            // back onto the previous entry. For "Name|a;b;Age|3;", the parts are "Name|a", "b",
            // "Age|3" and a trailing empty one, which count drops, giving entries "Name|a;b" and
            // "Age|3". The first part always starts an entry.
            string[] parts = sTemp.Split(';');
            int count = sTemp.EndsWith(";") ? parts.Length - 1 : parts.Length;
            List<string> entries = new List<string>();
            for (int i = 0; i < count; i++)
            {
                bool isStart = entries.Count == 0;
                foreach (PropertyInfo p in properties)
                {
                    if (parts[i].StartsWith(p.Name + "|", StringComparison.Ordinal))
                        isStart = true;
                }
                if (isStart)
                    entries.Add(parts[i]);
                else
                    entries[entries.Count - 1] += ";" + parts[i];
            }
            return entries.ToArray();
        }
        private static PropertyInfo[] GetPropertyInfoArray()
        {
            PropertyInfo[] properties = null;
            try
            {
                Type t = typeof(T);
                // A type whose constructor throws makes this method return null, because the catch
                // swallows every exception. Callers treat null as having no properties.
                object T_CREATE = Activator.CreateInstance(t);
                properties = t.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            }
            catch (Exception) { }
            return properties;
        }
    }
}
