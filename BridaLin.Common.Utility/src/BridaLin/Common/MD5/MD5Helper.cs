using System;
using System.IO;
using System.Text;

namespace BridaLin.Common.MD5
{
    /// <summary>
    /// 文件MD5帮助类
    /// </summary>
    public static class MD5Helper
    {
        /// <summary>
        /// 计算文件的MD5值（32位小写十六进制）
        /// </summary>
        /// <param name="fileName">文件绝对路径</param>
        /// <returns>MD5值</returns>
        public static string CretaeMD5(string fileName)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(fileStream);
                StringBuilder builder = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    builder.Append(b.ToString("x2"));
                }
                return builder.ToString();
            }
        }
    }
}
