/*
 * Probes the registry to see whether COM classes or type libraries, a Visual C++ runtime and a
 * signing control are registered on the machine. It also registers or unregisters COM DLLs by
 * running regsvr32 and reading its exit code. All methods are static and independent of each
 * other. Every method reports failure as a false return instead of throwing. Register and
 * UnRegister also log their exceptions through LogHelper.
 */
using System;
using System.Diagnostics;
using System.IO;
using BridaLin.Common.Utility;
using Microsoft.Win32;

namespace BridaLin.Word.Utility
{
    public sealed class COMUtils
    {
        /// <summary>
        /// The GUID is passed without braces, so "ABC" becomes "Wow6432Node\CLSID\{ABC}". Keys are
        /// probed in this order: 32-bit-view CLSID, 32-bit-view TypeLib, native TypeLib, then
        /// native CLSID. The first key found gives true. The same GUID is tried both as a class ID
        /// and as a type library ID. Any registry exception is swallowed and yields false.
        /// </summary>
        public static bool IsRegistered(string clsid)
        {
            bool result = false;
            try
            {
                // Debug.Assert only fires in Debug builds; in Release an empty clsid simply probes
                // keys ending in "{}".
                Debug.Assert(!string.IsNullOrEmpty(clsid), "clsid 不应该为空");
                string keyPath = string.Format(@"Wow6432Node\CLSID\{{{0}}}", clsid);
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyPath); 
                string typepath = string.Format(@"Wow6432Node\TypeLib\{{{0}}}", clsid);
                RegistryKey key2 = Registry.ClassesRoot.OpenSubKey(typepath); 
                string typepath2 = string.Format(@"TypeLib\{{{0}}}", clsid);
                RegistryKey key3 = Registry.ClassesRoot.OpenSubKey(typepath2);
                if (key != null)
                {
                    result = true;
                }
                else if (key2 != null)
                {
                    result = true;
                }
                else if (key3 != null)
                {
                    result = true;
                }
                else
                {
                    keyPath = string.Format(@"CLSID\{{{0}}}", clsid);
                    key = Registry.ClassesRoot.OpenSubKey(keyPath); 
                    if (key != null)
                    {
                        result = true;
                    }
                }
                if (key != null) key.Close();
                if (key2 != null) key2.Close();
                if (key3 != null) key3.Close();

            }
            catch (Exception )
            {            
            }
            return result;
            
        }

        /// <summary>
        /// Returns false without starting any process when file is empty or missing. The path is
        /// wrapped in quotes so a path with spaces reaches regsvr32 as one argument: C:\a b\x.dll
        /// becomes /s "C:\a b\x.dll". The /s switch suppresses regsvr32's message boxes. Success
        /// means exit code 0.
        /// </summary>
        public static bool Register(string file)
        {
            bool result = false;

            Process p = new Process();  
            try
            {
                if (!string.IsNullOrEmpty(file)&& File.Exists(file))
                {
                Debug.Assert(!string.IsNullOrEmpty(file), "file 不应该为空");
                string f = "\"" + file + "\"";
                string arguments = string.Format("/s {0}", f);
              
                p.StartInfo.FileName = "Regsvr32.exe";            //程序名称。形式为：regsvr32 [/u] [/s] Dlname 
                p.StartInfo.Arguments = arguments;                 //参数 

                p.Start();                                       //执行regsvr32.exe [/u] [/s] Dlname 
                // WaitForExit has no timeout, so the caller blocks until regsvr32 finishes.
                p.WaitForExit(); //等待regsvr32.exe退出 
                if (p != null && p.HasExited)
                {

                    int exitCode = p.ExitCode;
                    if (exitCode == 0)
                    {
                        result = true;
                    }
                }
                // The process is released here on the normal path and in the catch block when an
                // exception occurs.
                if (p != null)
                {
                    p.Close();
                    p.Dispose();
                }
                }
            }
            catch (Exception ex)
            {
                if (p != null)
                {
                    p.Close();
                    p.Dispose();
                }
                // Exceptions such as a failed Start are logged and reported as false rather than
                // rethrown.
                LogHelper.WriteException(ex);
                return false;
            }

            return result;
        }

        /// <summary>
        /// Same flow as Register, with /u instead of /s. Because /s is absent, regsvr32 shows its
        /// result in a message box, and WaitForExit returns only after that box is closed.
        /// </summary>
        public static bool UnRegister(string file)
        {
            bool result = false;

            Process p = new Process();
            try
            {
                if (!string.IsNullOrEmpty(file) && File.Exists(file))
                {
                Debug.Assert(!string.IsNullOrEmpty(file), "file 不应该为空");
                string f = "\"" + file + "\"";
                string arguments = string.Format("/u {0}", f);

                p.StartInfo.FileName = "Regsvr32.exe";            //程序名称。形式为：regsvr32 [/u] [/s] Dlname 
                p.StartInfo.Arguments = arguments;                 //参数 

                p.Start();                                       //执行regsvr32.exe [/u] [/s] Dlname 
                p.WaitForExit(); //等待regsvr32.exe退出 
                if (p != null && p.HasExited)
                {

                    int exitCode = p.ExitCode;
                    if (exitCode == 0)
                    {
                        result = true;
                    }
                }
                if (p != null)
                {
                    p.Close();
                    p.Dispose();
                }
                }
            }
            catch (Exception ex)
            {
                if (p != null)
                {
                    p.Close();
                    p.Dispose();
                }
                LogHelper.WriteException(ex);
                return false;
            }

            return result;
        }

        /// <summary>
        /// classID is a product code GUID without braces. It is looked up under the Uninstall key,
        /// in the 32-bit view first and the native view second. Returns true only when the entry
        /// exists and its DisplayName contains "Microsoft Visual C++ 2013", whatever product
        /// classID names.
        /// </summary>
        public static bool IsHaveVC(string classID)
        {
            try
            {
                string keyPath = string.Format(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{{{0}}}", classID);
                RegistryKey uninstallKey = Registry.LocalMachine.OpenSubKey(keyPath);
                if (uninstallKey == null)
                {
                    keyPath = string.Format(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{{{0}}}", classID);
                    uninstallKey = Registry.LocalMachine.OpenSubKey(keyPath);
                }

                if (uninstallKey == null) return false;    

                
                // A missing DisplayName value makes GetValue return null, and the ToString call
                // then throws; the catch turns that into false.
                object dn = uninstallKey.GetValue("DisplayName");
                uninstallKey.Close();
                string disname = dn.ToString();

                if (string.IsNullOrEmpty(disname))
                {
                    return false;
                }
                else
                {
                    if (!disname.Contains("Microsoft Visual C++ 2013"))
                    {
                        return false;
                    }
                }

             
            }
            catch (Exception)
            {

                return false;
            }

            return true;
           
        }

        /// <summary>
        /// Reads the default value of the CLSID subkey under a fixed ProgID in
        /// HKLM\SOFTWARE\Classes and compares it with classID, ignoring surrounding braces. For
        /// example, "{ABC}" and "ABC" both reduce to "ABC" and match. The comparison is ordinal and
        /// case-sensitive, so GUIDs that differ only in letter case do not match.
        /// </summary>
        public static bool IsHaveCA(string classID)
        {
            try
            {
                string keyPath = @"SOFTWARE\Classes\XSPDFCOMSDKEP.ActiveXCtrl.1\CLSID";
                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath);
                if (key == null)
                {
                    return false;
                }
                else
                {
                    object o = key.GetValue("");
                    key.Close();
                    if (o == null)
                    {
                        return false;
                    }
                    else
                    {
                        // Trimming '{' and then '}' removes braces only at the ends. A null
                        // classID throws here and is reported as false.
                        if (o.ToString().Trim(new char[]{'{'}).Trim(new char[] { '}' }) != classID.Trim(new char[] { '{' }).Trim(new char[] { '}' }))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                
                return false;
            }

            return true;
        }
    }
}
