using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 投标报名记录（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class BidRegistRecordDto
    {
    }
}
