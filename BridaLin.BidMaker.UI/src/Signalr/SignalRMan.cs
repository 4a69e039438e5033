using Microsoft.AspNet.SignalR.Client;

namespace BridaLin.Common.Utility.Signalr
{
    /// <summary>
    /// 开标大厅 SignalR 连接（连接建立后保存集线器代理）
    /// </summary>
    public static class SignalRMan
    {
        /// <summary>
        /// 集线器代理
        /// </summary>
        public static IHubProxy hubProxy;
    }
}
