using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 标段评标办法信息（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class BidSectionInfoDto
    {
    }
}
