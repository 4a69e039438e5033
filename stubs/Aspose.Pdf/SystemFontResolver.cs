// 代用品辅助（Aspose.Pdf 与 XS_PDF_DoS 两个代用品共用）：PDFsharp 在 Linux/Mono 下没有系统字体查找，
// 这里按字体名在 /usr/share/fonts 中找 .ttf/.otf，找不到时用 Droid Sans Fallback（中文）或 DejaVu Sans。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace StandIn.PdfFonts
{
    /// <summary>
    /// 按文件名查找系统字体的 PDFsharp 字体解析器
    /// </summary>
    internal class SystemFontResolver : IFontResolver
    {
        private static readonly object Sync = new object();
        private readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 尚未设置字体解析器时设置本解析器
        /// </summary>
        public static void Install()
        {
            lock (Sync)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new SystemFontResolver();
                }
            }
        }

        private SystemFontResolver()
        {
            foreach (string dir in new[] { "/usr/share/fonts", "/usr/local/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) })
            {
                if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                {
                    continue;
                }
                foreach (string f in Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories)
                    .Where(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".otf", StringComparison.OrdinalIgnoreCase)))
                {
                    string key = Path.GetFileNameWithoutExtension(f);
                    if (!files.ContainsKey(key))
                    {
                        files[key] = f;
                    }
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string name = (familyName ?? "").Replace(" ", "");
            string suffix = bold ? "-Bold" : "";
            foreach (string candidate in new[] { name + suffix, name, "DroidSansFallbackFull", "DroidSansFallback", "DejaVuSans" + suffix, "DejaVuSans" })
            {
                if (files.ContainsKey(candidate))
                {
                    return new FontResolverInfo(candidate);
                }
            }
            string any = files.Keys.FirstOrDefault(k => k.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0) ?? files.Keys.FirstOrDefault();
            return any == null ? null : new FontResolverInfo(any);
        }

        public byte[] GetFont(string faceName)
        {
            string path;
            return files.TryGetValue(faceName, out path) ? File.ReadAllBytes(path) : null;
        }
    }
}
