// 代用品：Aspose.Words 的格式转换部分。Word→PDF/HTML/DOC 以及读取 .doc 交给 `libreoffice --headless --convert-to`（Debian 包 libreoffice-writer）。
using System;
using System.Diagnostics;
using System.IO;

namespace Aspose.Words
{
    /// <summary>
    /// 调用 LibreOffice 无界面转换文件
    /// </summary>
    internal static class LibreOffice
    {
        /// <summary>
        /// 把 source 转换为 format（pdf、docx、doc、html…），返回生成文件的路径（位于临时目录）
        /// </summary>
        public static string Convert(string source, string format)
        {
            string outDir = Path.Combine(Path.GetTempPath(), "aspose_lo_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            string profile = new Uri(Path.Combine(outDir, "profile")).AbsoluteUri;
            ProcessStartInfo psi = new ProcessStartInfo("libreoffice",
                "-env:UserInstallation=" + profile + " --headless --convert-to " + format + " --outdir \"" + outDir + "\" \"" + source + "\"");
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                string ext = format.Split(':')[0];
                string result = Path.Combine(outDir, Path.GetFileNameWithoutExtension(source) + "." + ext);
                if (!File.Exists(result))
                {
                    throw new InvalidOperationException("libreoffice could not convert " + source + " to " + format + ": " + err);
                }
                return result;
            }
        }

        /// <summary>
        /// 把内存中的文档（扩展名 ext）转换为 format 并写入 target
        /// </summary>
        public static void ConvertBytes(byte[] data, string ext, string format, string target)
        {
            string dir = Path.Combine(Path.GetTempPath(), "aspose_in_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string name = Path.GetFileNameWithoutExtension(target);
            if (string.IsNullOrEmpty(name))
            {
                name = "document";
            }
            string src = Path.Combine(dir, name + ext);
            File.WriteAllBytes(src, data);
            try
            {
                string result = Convert(src, format);
                File.Copy(result, target, true);
                Directory.Delete(Path.GetDirectoryName(result), true);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
