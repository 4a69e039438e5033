/*
 * Holds process-wide service addresses as static properties that callers set and HttpClientHelper
 * reads; ToolAzureOtherAddr falls back to ToolAzureAddr, and DecryptFileService is read from
 * GlobalInI.
 */
using System.Net.NetworkInformation;
using BridaLin.Common.Utility;

namespace BridaLin.ServiceLib.Utility
{
    public class ServiceConfig
    {
        public static string ToolAzureAddr { get; set; }

        public static string ToolAzureBaseAddr { get; set; }

        private static string toolAzureOtherAddr;

        /// <summary>
        /// 其它服务（如 CA 续签）的基础地址；未设置时用 ToolAzureAddr
        /// </summary>
        public static string ToolAzureOtherAddr
        {
            // Until a value is set, reads follow ToolAzureAddr, and setting null restores that
            // fallback.
            get { return toolAzureOtherAddr ?? ToolAzureAddr; }
            set { toolAzureOtherAddr = value; }
        }

        public static string DecryptFileService
        {
            get { return GlobalInI.DecryptFileServcie; }
        }

        public static string ItemizedQuoteApiService { get; set; }

        public ServiceConfig()
        {
        }
    }
}
