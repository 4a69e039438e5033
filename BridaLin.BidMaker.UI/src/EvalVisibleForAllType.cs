namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 开标一览表字段的可见范围（字段的 IsDisplay）
    /// </summary>
    public enum EvalVisibleForAllType
    {
        /// <summary>
        /// 仅评标专家可见（唱标时不显示）
        /// </summary>
        Evaluator = 0,
        /// <summary>
        /// 所有人可见
        /// </summary>
        All = 1
    }
}
