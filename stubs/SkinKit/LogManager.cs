// 替身（stand-in）：代替 CSkin 界面库的 CSharp.Common.LogManager（NuGet 未提供）。
// 只声明代码调用的成员：Instance、Log(Exception)；把异常追加写入程序目录下 Log\yyyy-MM-dd.log。
using System;
using System.IO;
using System.Text;

namespace CSharp.Common
{
    /// <summary>
    /// 日志管理（单例）
    /// </summary>
    public class LogManager
    {
        private static readonly LogManager instance = new LogManager();
        private readonly object locker = new object();

        private LogManager()
        {
        }

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static LogManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 记录异常到日志文件
        /// </summary>
        public void Log(Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            string text = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}{2}", DateTime.Now, ex, Environment.NewLine);
            lock (locker)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), text, Encoding.UTF8);
            }
        }
    }
}
