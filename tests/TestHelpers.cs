using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace BridaLin.Tests
{
    /// <summary>
    /// 各测试共用的小工具
    /// </summary>
    internal static class TestHelpers
    {
        /// <summary>
        /// 不经构造函数取得控件对象（不建窗口、不连平台）；只调用不碰控件状态的方法
        /// </summary>
        internal static T Uninitialized<T>()
        {
            T obj = (T)FormatterServices.GetUninitializedObject(typeof(T));
            GC.SuppressFinalize(obj);
            return obj;
        }

        /// <summary>
        /// 按 FileCommonHelper.EncryptFile 的格式解密：前 16 字节 IV，AES-256-CBC，密钥为加密串的 SHA-256
        /// </summary>
        internal static byte[] DecryptFile(string file, string password)
        {
            byte[] data = File.ReadAllBytes(file);
            using (SHA256 sha = SHA256.Create())
            using (Aes aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                aes.IV = data.Take(16).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                }
            }
        }
    }
}
