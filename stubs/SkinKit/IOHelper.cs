// 替身（stand-in）：代替 CSkin 界面库的 CSharp.Common.IOHelper（NuGet 未提供）。
// 只声明代码调用的成员：CopyFileTo、DeleteFile、DeleteDirectory，用 System.IO 真实复制和删除。
using System.IO;

namespace CSharp.Common
{
    /// <summary>
    /// 文件操作帮助类
    /// </summary>
    public static class IOHelper
    {
        /// <summary>
        /// 复制文件到目标路径（目标目录不存在时创建，已存在的文件被覆盖）
        /// </summary>
        public static void CopyFileTo(string sourceFile, string destFile)
        {
            string dir = Path.GetDirectoryName(destFile);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.Copy(sourceFile, destFile, true);
        }

        /// <summary>
        /// 删除文件（去掉只读属性后删除，文件不存在时不做任何事）
        /// </summary>
        public static void DeleteFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            File.SetAttributes(path, FileAttributes.Normal);
            File.Delete(path);
        }

        /// <summary>
        /// 删除目录及其下所有文件和子目录（目录不存在时不做任何事）
        /// </summary>
        public static void DeleteDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(path, true);
        }
    }
}
