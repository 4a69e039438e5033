using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
namespace BridaLin.Common.Utility
{
    /// <summary>
    /// Reads and writes the "Root" section of config.txt next to the executable through the Win32
    /// profile API.
    /// </summary>
    public class OprateIniHelper
    {
        #region Win32API 声明

        //注意：WritePrivateProfileString是API函数，必须包含命名空间System.Runtime.InteropServices
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// The Win32 functions return 32-bit values; declaring long here reads more than was
        /// returned, so WriteIniData tests only the low 32 bits.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        #endregion


        private static string IniPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.txt"); }
        }

        /// <summary>
        /// 取值
        /// </summary>
        /// <param name="Key">Key</param>
        /// <returns></returns>
        public static string Read(string Key)
        {

            // When the file is missing, Read returns an empty string without calling the API.
            if (File.Exists(IniPath))
            {
                return ReadIniData("Root", Key, "", IniPath).Trim();
            }

            return "";

        }
        /// <summary>
        /// 写值
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool Write(string Key, string Value)
        {

            // Write never creates the file; it returns false when the file is missing.
            if (File.Exists(IniPath))
            {
                return WriteIniData("Root", Key, Value, IniPath);
            }
            return false;

        }
        /// <summary>
        /// 读取ini文件指定信息
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Key">Key</param>
        /// <param name="NoText">获取不到值时返回的内容</param>
        /// <param name="iniFilePath">Ini文件的物理路径</param>
        /// <returns></returns>
        public static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {

            if (File.Exists(iniFilePath))
            {
                // Values longer than 1023 characters are cut off by the API.
                StringBuilder temp = new StringBuilder(1024);
                GetPrivateProfileString(Section, Key, NoText, temp, 1024, iniFilePath);
                return temp.ToString();
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// 写ini文件指定信息
        /// </summary>
        /// <param name="Section">Section</param>
        /// <param name="Key">Key</param>
        /// <param name="Value">值</param>
        /// <param name="iniFilePath">Ini文件的物理路径</param>
        /// <returns>成功返回True，失败返回False</returns>
        public static bool WriteIniData(string Section, string Key, string Value, string iniFilePath)
        {
            if (File.Exists(iniFilePath))
            {
                long OpStation = WritePrivateProfileString(Section, Key, Value, iniFilePath);
                // The API returns 0 on failure.
                if ((int)OpStation == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }

        }




    }
}
