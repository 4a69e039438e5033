using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 同步投标人评审项得分
    /// </summary>
    public class SyncBidderScoreModel
    {
    }
}
