namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 评标步骤类型（EvalStepVM.StepType）
    /// </summary>
    public enum EnumEvalStep_EvalStepType
    {
        /// <summary>
        /// 价格评审（投标报价）
        /// </summary>
        TenderInquiry = 3
    }
}
