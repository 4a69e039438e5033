using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 自动批量解密请求（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class AutoBatchDecryptDto
    {
    }
}
