using System;
using BridaLin.ViewModel;
using log4net;

namespace BridaLin
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum EnumLogLevel
    {
        Info = 0,
        INFO = Info,
        Error = 1
    }
}

namespace BridaLin.Log.Utility
{
    /// <summary>
    /// 日志帮助类（log4net，配置见 Config/log4net.config）
    /// </summary>
    public class LogHelper
    {
        private static readonly ILog infoLog = LogManager.GetLogger("loginfo");
        private static readonly ILog errorLog = LogManager.GetLogger("logerror");

        /// <summary>
        /// 记录异常
        /// </summary>
        public static void WriteException(Exception ex)
        {
            errorLog.Error(ex == null ? string.Empty : ex.Message, ex);
        }

        /// <summary>
        /// 记录信息
        /// </summary>
        public static void WriteInfo(string info)
        {
            infoLog.Info(info);
        }

        /// <summary>
        /// 记录错误信息
        /// </summary>
        public static void WriteMessage(string message)
        {
            errorLog.Error(message);
        }

        /// <summary>
        /// 按级别记录
        /// </summary>
        public static void Write(string message, EnumLogLevel level)
        {
            if (level == EnumLogLevel.Error)
            {
                WriteMessage(message);
            }
            else
            {
                WriteInfo(message);
            }
        }

        /// <summary>
        /// 记录未处理异常（程序名、机器名）
        /// </summary>
        public static void RemoteLogs(LogVM model)
        {
            model.MachineName = Environment.MachineName;
            model.CreateTime = DateTime.Now;
            errorLog.Error(model.AppName + " " + model.MachineName + "：" + model.Message);
        }
    }

    /// <summary>
    /// 数据层跟踪日志
    /// </summary>
    public static class Trace
    {
        /// <summary>
        /// 记录错误
        /// </summary>
        public static void Error(string message, Exception ex)
        {
            LogHelper.WriteMessage(message + "：" + ex);
        }
    }
}

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 客户端各层使用的日志帮助类，即 BridaLin.Log.Utility.LogHelper
    /// </summary>
    public class LogHelper : BridaLin.Log.Utility.LogHelper
    {
    }
}
