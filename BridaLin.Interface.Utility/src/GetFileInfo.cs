/*
 * Reads a file on disk for the upload request, giving its size in kilobytes and its MD5 digest as
 * base64. Both helpers catch errors and return a default value, 0 or null, instead of throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;

namespace BridaLin.Interface.Utility
{
    class GetFileInfo
    {
        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetFileLength(String path)
        {
            int result = 0;
            FileInfo fi = null;
            try
            {
                fi = new FileInfo(path);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            // A bad or missing path gives 0 and writes a message to the console.
            if (fi != null && fi.Exists)
            {
                FileVersionInfo fy = FileVersionInfo.GetVersionInfo(path);
                // The size is rounded up to whole kilobytes: 1025 bytes gives 2, 1024 gives 1 and
                // an empty file gives 0.
                result = (int)Math.Ceiling(fi.Length / 1024.0);
            }
            else
            {
                Console.WriteLine("指定的文件路径不正确!");
            }
            return result;
        }

        /// <summary>
        /// 获取文件MD5
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static String GetContentMD5FromFile(String filePath)
        {
            String result = null;
            try
            {
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] data = md5.ComputeHash(fs);
                fs.Close();
                // The 16-byte digest encodes to a 24-character base64 string.
                result = Convert.ToBase64String(data).ToString();
                return result;
            }
            catch (Exception)
            {
                // Any failure, such as a missing or locked file, gives null.
                return result;
            }
        }
    }
}
