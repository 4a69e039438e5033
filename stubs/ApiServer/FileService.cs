// 替身（stand-in）：平台的解密服务（tb_SystemConfig “解密服务地址”）中的文件校验：
// 上传到文件服务器（本机 vsftpd，根目录见 App.config 的 FtpRoot）的投标文件，按大小和 MD5 与客户端算的比对。
// 预解密（/api/file/predecryption/，投标人上传后与模拟解密时调用）：把文件服务器上的 .bzc 解压，逐个解密其中的文件
// （FileCommonHelper.EncryptFile 的格式），加密串 = FileHelp.Encrypt(投标人解密密钥, FileKeyPara) + FileHelp.Decrypt(招标人密钥, FileKeyPara)。
// 解密（decryptionEx、decryptbidfiles）投标人的工作不调用，这里不应答（404）。
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BridaLin.Common.Utility;
using BridaLin.QueryDTO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BridaLin.ApiServer
{
    /// <summary>
    /// 解密服务的文件校验
    /// </summary>
    public static class FileService
    {
        /// <summary>
        /// 文件服务器的根目录
        /// </summary>
        public static string FtpRoot = ConfigurationManager.AppSettings["FtpRoot"] ?? "/srv/bidftp";

        public static Reply Call(string action, string body)
        {
            if (action.Equals("predecryption", StringComparison.OrdinalIgnoreCase))
            {
                return JsonRoutes.Json(PreDecrypt(JsonConvert.DeserializeObject<FileDto>(body)));
            }
            if (!action.Equals("filecheck", StringComparison.OrdinalIgnoreCase))
            {
                return new Reply(404, "text/plain", "no file-service route " + action);
            }
            JObject dto = JObject.Parse(body);
            string folder = (string)dto["SectionSourceID"] ?? string.Empty;
            string name = Path.GetFileName((string)dto["AttPath"] ?? string.Empty);
            string path = Path.Combine(FtpRoot, folder, name);
            if (name.Length == 0 || folder.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(path))
            {
                return JsonRoutes.Json(new JObject { { "IsSuccess", false }, { "Message", "文件服务器上没有该文件" } });
            }
            string md5;
            using (FileStream file = File.OpenRead(path))
            using (MD5 hash = MD5.Create())
            {
                md5 = string.Concat(hash.ComputeHash(file).Select(b => b.ToString("x2")));
            }
            long size = new FileInfo(path).Length;
            if (size != (long?)dto["FileSize"] || !md5.Equals((string)dto["FileMD5"], StringComparison.OrdinalIgnoreCase))
            {
                return JsonRoutes.Json(new JObject { { "IsSuccess", false }, { "Message", "文件大小或MD5与本地文件不一致" } });
            }
            return JsonRoutes.Json(new JObject { { "IsSuccess", true }, { "Message", string.Empty } });
        }
    
        /// <summary>
        /// 预解密：文件在 FtpRoot/FilePath（招标项目）/FileName 下；招标人密钥取该投标文件登记的密钥（tb_bidfilekeys.TenderEncrypKey），
        /// 尚未登记（上传后、保存前）时取标段在平台上的 TenderKey；文件全部解密成功才为成功
        /// </summary>
        public static ReturnDto PreDecrypt(FileDto dto)
        {
            ReturnDto ret = new ReturnDto();
            string folder = dto.FilePath ?? string.Empty;
            string path = Path.Combine(FtpRoot, folder, Path.GetFileName(dto.FileName ?? string.Empty));
            if (string.IsNullOrEmpty(dto.FileName) || folder.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(path))
            {
                ret.Message = "文件服务器上没有该投标文件";
                return ret;
            }
            List<Dictionary<string, object>> keys = Db.Query("select TenderEncrypKey from tb_bidfilekeys where ID=@id", "@id", dto.BidFileID);
            if (keys.Count == 0)
            {
                keys = Db.Query("select TenderKey as TenderEncrypKey from pf_bidsection where SectionSourceID=@s", "@s", dto.BidSectionId);
            }
            if (keys.Count == 0 || string.IsNullOrEmpty(keys[0].Str("TenderEncrypKey")) || string.IsNullOrEmpty(dto.BidderDecryptKey))
            {
                ret.Message = "缺少投标文件的解密密钥";
                return ret;
            }
            string password = FileHelp.Encrypt(dto.BidderDecryptKey, GlobalInI.FileKeyPara) + FileHelp.Decrypt(keys[0].Str("TenderEncrypKey"), GlobalInI.FileKeyPara);
            string temp = Path.Combine(Path.GetTempPath(), "predecrypt-" + Guid.NewGuid().ToString("N"));
            try
            {
                if (!FileHelp.ReadZipFile(path, temp))
                {
                    ret.Message = "投标文件已损坏，无法解压";
                    return ret;
                }
                string[] files = Directory.GetFiles(temp, "*", SearchOption.AllDirectories);
                if (files.Length == 0)
                {
                    ret.Message = "投标文件中没有文件";
                    return ret;
                }
                foreach (string file in files)
                {
                    if (!Decrypts(file, password))
                    {
                        ret.Message = "投标文件解密失败：" + Path.GetFileName(file);
                        return ret;
                    }
                }
            }
            finally
            {
                if (Directory.Exists(temp))
                {
                    Directory.Delete(temp, true);
                }
            }
            ret.Result = true;
            ret.Message = "模拟解密成功";
            ret.lstBidFileDecryptResult.Add(new BidFileDecryptResultDto { DecryptTime = DateTime.Now, BidderID = dto.BidderId, BidderName = dto.BidderName, FileBidSectionID = dto.BidSectionId });
            return ret;
        }

        /// <summary>
        /// 按 FileCommonHelper.EncryptFile 的格式解密一个文件（前 16 字节 IV，AES-256-CBC，密钥为加密串 UTF-8 的 SHA-256），能解开为真
        /// </summary>
        private static bool Decrypts(string file, string password)
        {
            byte[] data = File.ReadAllBytes(file);
            if (data.Length < 32 || data.Length % 16 != 0)
            {
                return false;
            }
            using (SHA256 sha = SHA256.Create())
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                aes.IV = data.Take(16).ToArray();
                try
                {
                    byte[] plain;
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    {
                        plain = decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                    }
                    // 填充碰巧合法的错误密钥：PDF 须以 %PDF 开头，XML 须以 < 开头（可有 BOM）
                    string head = Encoding.UTF8.GetString(plain, 0, Math.Min(plain.Length, 8)).TrimStart('\uFEFF', ' ', '\r', '\n', '\t');
                    string ext = Path.GetExtension(file).ToLowerInvariant();
                    return ext == ".pdf" ? head.StartsWith("%PDF") : ext == ".xml" ? head.StartsWith("<") : true;
                }
                catch (CryptographicException)
                {
                    return false;
                }
            }
        }
    }
}
