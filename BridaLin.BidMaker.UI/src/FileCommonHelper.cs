using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using BridaLin.Common.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 文件公共方法（投标文件加密、PDF 合并清单）
    /// </summary>
    public static class FileCommonHelper
    {
        /// <summary>
        /// 用文件加密串加密文件：AES-256-CBC（PKCS7 填充），密钥为加密串 UTF-8 字节的 SHA-256，
        /// 输出文件开头 16 字节为随机 IV，其后为密文。成功返回 true，异常记日志并返回 false
        /// </summary>
        /// <param name="sourceFile">源文件</param>
        /// <param name="outFile">加密后文件</param>
        /// <param name="password">文件加密串</param>
        public static bool EncryptFile(string sourceFile, string outFile, string password)
        {
            try
            {
                string dir = Path.GetDirectoryName(outFile);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                using (SHA256 sha = SHA256.Create())
                using (Aes aes = Aes.Create())
                {
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                    aes.GenerateIV();
                    using (FileStream input = File.OpenRead(sourceFile))
                    using (FileStream output = File.Create(outFile))
                    {
                        output.Write(aes.IV, 0, aes.IV.Length);
                        using (CryptoStream cs = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            input.CopyTo(cs);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// 生成 PDF 合并清单：&lt;Files&gt; 下按顺序每个文件一个 &lt;File Name="文件名"&gt;完整路径&lt;/File&gt;
        /// </summary>
        /// <param name="lstPath">待合并的 PDF 文件</param>
        public static string GetPdfXMLString(List<string> lstPath)
        {
            XElement root = new XElement("Files");
            foreach (string path in lstPath)
            {
                root.Add(new XElement("File", new XAttribute("Name", Path.GetFileNameWithoutExtension(path)), path));
            }
            return new XDocument(root).ToString();
        }
    }
}
