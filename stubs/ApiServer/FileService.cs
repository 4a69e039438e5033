// 替身（stand-in）：平台的解密服务（tb_SystemConfig “解密服务地址”）中的文件校验：
// 上传到文件服务器（本机 vsftpd，根目录见 App.config 的 FtpRoot）的投标文件，按大小和 MD5 与客户端算的比对。
// 预解密（/api/file/predecryption/）与解密（decryptionEx、decryptbidfiles）的算法不在代码中，这里不应答（404）。
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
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
    }
}
