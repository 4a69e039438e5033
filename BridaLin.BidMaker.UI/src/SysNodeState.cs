namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 流程节点状态（SystemNodeVM.SysNodeState，记入 SysNodes.xml）
    /// </summary>
    public enum SysNodeState
    {
        /// <summary>
        /// 未开始
        /// </summary>
        NotStartedYet = 0,
        /// <summary>
        /// 进行中
        /// </summary>
        Doing = 1,
        /// <summary>
        /// 已完成
        /// </summary>
        Finish = 2,
        /// <summary>
        /// 已完成状态（同 Finish）
        /// </summary>
        已完成状态 = Finish
    }
}
