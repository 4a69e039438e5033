/*
 * Builds service objects for an interface type T, either from a local BLL class or from an
 * implementation in the API proxy assembly. ProxyMode reads the configured mode and CreateProxy
 * dispatches on it. The local path uses CreateObject, which caches instances by class name in
 * DicCathe; the API path scans BridaLin.ProxyService for a type implementing T. CreateProxy logs
 * failures and returns null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LogHelper = BridaLin.Log.Utility.LogHelper;
using BridaLin.Common.Utility;
using System.IO;
using System.Globalization;

namespace BridaLin.Proxy.Utility
{
    public class ContractMrg
    {
        public const string AssemblyNameServices = "BridaLin.ProxyService";
        public const string AssemblyNameBLL = "BridaLin.BLL";

        //端口代理模式
        public static EnumConnectMode ProxyMode
        {
            // A non-empty ProxyModeDefault takes precedence over ProxyMode. Only "api", compared
            // case-insensitively, selects API; any other value gives Local.
            get
            {
                EnumConnectMode mode = EnumConnectMode.Local;
                string massageMode = string.IsNullOrEmpty(GlobalInI.ProxyModeDefault) ? GlobalInI.ProxyMode : GlobalInI.ProxyModeDefault;

                if (massageMode.ToLower() == "api") { mode = EnumConnectMode.API; }

                return mode;
            }
        }

        /// <summary>
        /// 使用代理工厂
        /// </summary>
        public static T CreateProxy<T>() where T : class
        {
            return CreateProxy<T>(ProxyMode);
        }

        /// <summary>
        /// 使用代理工厂
        /// </summary>
        public static T CreateProxy<T>(EnumConnectMode emConnectMode) where T : class
        {
            // Stays null if any step throws, or if emConnectMode is neither Local nor API, so
            // callers must check the result.
            T Proxy = null;

            try
            {
                if (emConnectMode == EnumConnectMode.Local)
                {
                    Type type = typeof(T);
                    // Assumes the interface name starts with one extra character, so "IFooService"
                    // maps to the class "BridaLin.BLL.FooService".
                    string tClassName = type.Name.Remove(0, 1);//移除I，如IDocumentShareInfoService
                    string server = "BridaLin.BLL." + tClassName;
                    Proxy = (T)CreateObject(AssemblyNameBLL + ".dll", server);//加载BLL层
                }
                else if (emConnectMode == EnumConnectMode.API)
                {
                    Proxy = GetInstanceWithInterface<T>(AssemblyNameServices);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return Proxy;
        }

        //缓存对象
        public static Dictionary<string, object> DicCathe = new Dictionary<string, object>();

        /// <summary>
        /// 通过反射获取类实例对象
        /// </summary>
        /// <param name="classNamespace">完全限定名</param>
        private static object CreateObject(string AssemblyPath, string classNamespace)
        {
            try
            {
                lock (DicCathe)
                {
                    // Cached instances are shared by every caller. Access to the dictionary is
                    // serialized by locking it.
                    if (DicCathe.ContainsKey(classNamespace)) { return DicCathe[classNamespace]; }
                    // The path is resolved against the application base directory, not the current
                    // working directory.
                    string assemblyPatch = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AssemblyPath);
                    object objType = Assembly.LoadFile(assemblyPatch).CreateInstance(classNamespace);  //加载程序集（dll文件），创建类（命名空间+类名称）实例
                    // The result is stored before the null check below, so a class that failed to
                    // instantiate is cached as null and later calls return that null.
                    DicCathe.Add(classNamespace, objType);
                    if (!File.Exists(assemblyPatch))
                    {
                        LogHelper.WriteInfo(assemblyPatch + " 文件未找到");
                    }
                    if (objType == null)
                    {
                        LogHelper.WriteInfo(assemblyPatch + "：" + classNamespace + " 未注册成功");
                    }
                    return objType;
                }
            }
            catch (Exception ex)
            {
                // If loading or instantiation throws, Add is never reached, so nothing is cached
                // and a later call tries again.
                LogHelper.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// 通过反射获取类实例对象
        /// </summary>
        public static T GetInstanceWithInterface<T>(string AssemblyName)
        {
            // Loads by assembly name through normal resolution, unlike CreateObject's file path;
            // exceptions propagate to CreateProxy.
            Assembly asm = Assembly.Load(AssemblyName);
            foreach (Type type in asm.GetTypes())
            {
                // typeof(T).ToString() is the namespace-qualified name, matched case-sensitively;
                // only the first implementing type in GetTypes order is instantiated.
                Type interfaceType = type.GetInterface(typeof(T).ToString(), false);

                if (interfaceType != null)
                {
                    return (T)asm.CreateInstance(type.FullName, false, BindingFlags.Default, null, null, CultureInfo.CurrentCulture, null);
                }
            }
            // This is null for reference types, when no type implements T.
            return default(T);
        }
    }
}
