/*
 * Provides static helpers for hashing, reversible DES string encryption, zip packing and
 * unpacking, file hashing and closing windows that show a file. Hash results come back as hex
 * strings: MD5Encrypt and CreateMD5Hash give uppercase, GetMD5HashFromFile gives lowercase, so
 * their outputs should not be compared directly. Encrypt and Decrypt share SeriesKey and one fixed
 * IV, and the two-argument forms fall back to SeriesKey when no key is given. Text therefore
 * round-trips only when both sides use the same key. Most failures are logged through LogHelper,
 * and each method then returns false, returns its input or rethrows.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Diagnostics;
using Ionic.Zip;
using BridaLin.Log.Utility;
using CryptSharp;


namespace BridaLin.Common.Utility
{
    public class FileHelp
    {
        private static string AttachmentPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkSpace", "0000000000", "Temp", "Attachment");
        /// <summary>
        /// Default DES key, used when no key is passed; only its first 8 characters are taken.
        /// </summary>
        private const string SeriesKey = "KEY_PLACEHOLDER";
        /// <summary>
        /// IV shared by Encrypt and Decrypt; changing it makes earlier ciphertext undecryptable.
        /// </summary>
        private static byte[] DESIV = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// MD5信息摘要算法
        /// </summary>
        /// <param name="strText">用来生成MD5的字符串</param>
        /// <returns>返回MD5</returns>
        public static string MD5Encrypt(string strText)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(Encoding.UTF8.GetBytes(strText));

            // BitConverter gives uppercase pairs joined by dashes, e.g. bytes 0A FF become
            // "0A-FF"; splitting and concatenating gives "0AFF", so the result is 32 uppercase hex
            // characters.
            string[] resultTemp = BitConverter.ToString(result).Split('-');

            return string.Concat(resultTemp);
        }

        /// <summary>
        /// 新的MD5加密方式
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string GetMD5ByCrypt(string password)
        {
            var md5 = (Crypter)Crypter.MD5;
            // The Apache variant makes an $apr1$ crypt string with a salt generated per call, so
            // hashing one password twice gives different strings; check with CheckPasswordByCrypt
            // rather than comparing strings.
            var md5_hash = md5.Crypt(password, new CrypterOptions() { { CrypterOption.Variant, MD5CrypterVariant.Apache } });
            return md5_hash;
        }

        /// <summary>
        /// 检查新方式密码是否和原始密码一致
        /// </summary>
        /// <param name="password"></param>
        /// <param name="cryptPassword"></param>
        /// <returns></returns>
        public static bool CheckPasswordByCrypt(string password,string cryptPassword)
        {
            bool isTrue = false;
            try
            {
                // CheckPassword takes the algorithm from the stored hash itself; any exception,
                // e.g. a hash in an unknown format, falls to the catch and returns false just like
                // a mismatch.
                isTrue = Crypter.CheckPassword(password, cryptPassword);
                return isTrue;
            }
            catch
            {
               
            }
            return false;
        }

        /// <summary>
        /// Same uppercase hex form as MD5Encrypt, but the input is encoded as ASCII, so non-ASCII
        /// characters become '?' first and the two methods disagree on such text.
        /// </summary>
        public static string CreateMD5Hash(string input)
        {
            // Create a new instance of the MD5 object.
            MD5 md5Hasher = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hasher.ComputeHash(Encoding.ASCII.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("X2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// DES对称加密算法 （加密/解密）-----加密算法
        /// </summary>
        /// <param name="encriptString">必填，待加密的字符串</param>
        /// <returns></returns>
        public static string Encrypt(string encriptString)
        {
            return Encrypt(encriptString, SeriesKey);
        }
        /// <summary>
        /// DES对称加密算法 （加密/解密）-----解密算法
        /// </summary>
        /// <param name="decryptString">必填，待解密的字符串</param>
        /// <returns></returns>
        public static string Decrypt(string decryptString)
        {
            return Decrypt(decryptString, SeriesKey);
        }
        /// <summary>
        /// DES对称加密算法  加密
        /// </summary>
        /// <param name="encriptString">必填，待加密的字符串</param>
        /// <param name="encKey">选填，密钥（8位字节）</param>
        /// <returns></returns>
        public static string Encrypt(string encriptString, string encKey)
        {
            try
            {
                // Null or empty input returns "" before the key is even looked at.
                if (string.IsNullOrEmpty(encriptString))
                {
                    return "";
                }
                if (string.IsNullOrEmpty(encKey))
                {
                    encKey = SeriesKey;
                }

                // DES needs exactly 8 key bytes: a key shorter than 8 characters makes Substring
                // throw, and GB2312 encodes Chinese characters as 2 bytes each, so such characters
                // make the key too long and CreateEncryptor throws; both are logged and rethrown.
                byte[] byKey = System.Text.Encoding.GetEncoding("GB2312").GetBytes(encKey.Substring(0, 8));
                byte[] iv = DESIV;
                // Default CBC mode with PKCS7 padding fills whole 8-byte blocks: "abc" is 3 bytes,
                // padded to 8, and its Base64 form has 12 characters.
                byte[] byteEncriptString = Encoding.GetEncoding("GB2312").GetBytes(encriptString);

                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, cryptoProvider.CreateEncryptor(byKey, iv), CryptoStreamMode.Write);
                cs.Write(byteEncriptString, 0, byteEncriptString.Length);
                // FlushFinalBlock writes the padded last block; without it ms would lack the tail
                // and Decrypt would fail.
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);

                throw;
            }
        }
        /// <summary>
        /// DES对称加密算法  解密
        /// </summary>
        /// <param name="decryptString"></param>
        /// <param name="decryptKey"></param>
        /// <returns></returns>
        public static string Decrypt(string decryptString, string decryptKey)
        {
            try
            {
                if (string.IsNullOrEmpty(decryptString))
                {
                    return "";
                }
                if (string.IsNullOrEmpty(decryptKey))
                {
                    decryptKey = SeriesKey;
                }

                byte[] byKey = System.Text.Encoding.GetEncoding("GB2312").GetBytes(decryptKey.Substring(0, 8));
                byte[] iv = DESIV;

                // Text that is not Base64 throws here and is handed back unchanged by the catch.
                byte[] byteDecryptString = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();

                CryptoStream cs = new CryptoStream(ms, cryptoProvider.CreateDecryptor(byKey, iv), CryptoStreamMode.Write);
                cs.Write(byteDecryptString, 0, byteDecryptString.Length);
                cs.FlushFinalBlock();

                return System.Text.Encoding.GetEncoding("GB2312").GetString(ms.ToArray());
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);

                // Any failure (wrong key, bad padding, bad Base64) returns the input itself
                // instead of throwing, so callers cannot tell a failed decrypt from ciphertext
                // that was passed through.
                return decryptString;
            }
        }

        /// <summary>
        /// 压缩文件：文件放在压缩包内的 dirName 目录下（dirName 为空时放在根目录），pwd 不为空时加密
        /// </summary>
        public static bool CreateZipFile(string zipPath, string dirName, string[] files, string pwd = null)
        {
            return CreateZipFileByDir(zipPath, dirName, files, null, pwd);
        }

        /// <summary>
        /// 按目录压缩文件：files 放在 dirName 目录下，dicFilesDir 的每组文件放在 dirName\键 目录下
        /// </summary>
        public static bool CreateZipFileByDir(string zipPath, string dirName, string[] files, Dictionary<string, List<string>> dicFilesDir, string pwd = null)
        {
            try
            {
                // UTF-8 entry names keep non-ASCII file names intact; ReadZipFile opens archives
                // with the same encoding.
                using (ZipFile zip = new ZipFile(Encoding.UTF8))
                {
                    if (!string.IsNullOrEmpty(pwd))
                    {
                        // DotNetZip applies Password to entries added after it is set, so this
                        // must run before the AddFiles calls.
                        zip.Password = pwd;
                    }
                    string root = dirName ?? string.Empty;
                    // With preserveDirHierarchy false each file is stored by name only under root,
                    // so two files with the same name collide and the exception makes the method
                    // return false.
                    zip.AddFiles(files, false, root);
                    if (dicFilesDir != null)
                    {
                        foreach (var item in dicFilesDir)
                        {
                            // Each key becomes a subfolder of root: dirName "Bid" with key "Tech"
                            // stores files under Bid\Tech, and a null dirName stores them under
                            // Tech.
                            zip.AddFiles(item.Value, false, Path.Combine(root, item.Key));
                        }
                    }
                    zip.Save(zipPath);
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
        /// 解压文件到指定目录
        /// </summary>
        public static bool ReadZipFile(string zipPath, string targetDir)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(zipPath, new ReadOptions { Encoding = Encoding.UTF8 }))
                {
                    // Existing files in targetDir are replaced; no password is supplied, so an
                    // archive made with pwd fails here and the method returns false.
                    zip.ExtractAll(targetDir, ExtractExistingFileAction.OverwriteSilently);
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
        /// 计算文件的MD5值，并返回文件大小
        /// </summary>
        public static string GetMD5HashFromFile(string fileName, out long fileSize)
        {
            // Unlike the zip helpers, open and read errors are not caught and reach the caller.
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                fileSize = file.Length;
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Lowercase "x2", unlike the uppercase hex of MD5Encrypt and CreateMD5Hash.
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 结束占用该文件的进程（打开该文件的 Word 等程序）
        /// </summary>
        public static void KillHandleProcess(string filePath)
        {
            // Only the file name is matched, case-sensitively, so any process whose main window
            // title contains it is killed, e.g. "a.docx" matches "a.docx - Word".
            string fileName = Path.GetFileName(filePath);
            foreach (Process process in Process.GetProcesses())
            {
                // The per-process try keeps one inaccessible or exited process from stopping the
                // loop; its error is only logged.
                try
                {
                    if (!string.IsNullOrEmpty(fileName) && process.MainWindowTitle.Contains(fileName))
                    {
                        process.Kill();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteException(ex);
                }
            }
        }
    }
}
