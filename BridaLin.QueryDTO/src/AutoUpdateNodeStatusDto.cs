using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 自动更新节点状态请求（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class AutoUpdateNodeStatusDto
    {
    }
}
