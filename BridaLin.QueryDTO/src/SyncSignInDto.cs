using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 同步签到数据请求（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class SyncSignInDto
    {
    }
}
