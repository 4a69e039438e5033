using System;
using System.Text;
using System.Security.Cryptography;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 加密解密
    /// </summary>
    public class AuthorEncryption
    {
        //密钥
        private static string encryptKey = "PLACEHOLDER_ENCRYPTION_KEY_32CHR";
        //向量
        private static byte[] Keys = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Encrypt a string with AES. Return a Base64 cipher text
        /// </summary>
        /// <param name="encryptString">string to be encrypted</param>
        /// <returns></returns>
        public static string Encrypt(string encryptString)
        {
            if (string.IsNullOrEmpty(encryptString))
            {
                return string.Empty;
            }
            RijndaelManaged rm = new RijndaelManaged();
            rm.Key = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 32));
            rm.IV = Keys;
            ICryptoTransform ct = rm.CreateEncryptor();
            byte[] buffers = Encoding.UTF8.GetBytes(encryptString);
            byte[] TransformFinalBlocks = ct.TransformFinalBlock(buffers, 0, buffers.Length);
            return Convert.ToBase64String(TransformFinalBlocks);
        }

        /// <summary>
        /// Decrypt a Base64 AES cipher text. Return the clear string
        /// </summary>
        /// <param name="decryptString">string to be Decrypted</param>
        /// <returns>string of sDecryptString</returns>
        public static string Decrypt(string decryptString)
        {
            if (string.IsNullOrEmpty(decryptString))
            {
                return string.Empty;
            }
            try
            {
                RijndaelManaged rm = new RijndaelManaged();
                rm.Key = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 32));
                rm.IV = Keys;
                ICryptoTransform ct = rm.CreateDecryptor();
                byte[] buffers = Convert.FromBase64String(decryptString);
                byte[] TransformFinalBlocks = ct.TransformFinalBlock(buffers, 0, buffers.Length);
                return Encoding.UTF8.GetString(TransformFinalBlocks);
            }
            catch
            {
                return "";
            }
        }
    }
}
