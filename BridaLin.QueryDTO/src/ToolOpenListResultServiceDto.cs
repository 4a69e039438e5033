using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 推送开标一览表结果的请求与返回（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class ToolOpenListResultServiceDto
    {
    }
}
