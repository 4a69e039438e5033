using System;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 获取本机操作系统信息（写日志时用）
    /// </summary>
    public class GetOSystem
    {
        /// <summary>
        /// 操作系统名称及版本
        /// </summary>
        public string OSystemName { get; private set; }

        public GetOSystem()
        {
            OSystemName = Environment.OSVersion.VersionString;
        }
    }
}
