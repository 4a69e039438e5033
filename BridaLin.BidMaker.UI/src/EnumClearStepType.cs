namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 清标步骤类型（tb_ECClearStep.StepType）
    /// </summary>
    public enum EnumClearStepType
    {
        /// <summary>
        /// 响应表（ucResponseTableValue）
        /// </summary>
        CommentTable = 1,
        /// <summary>
        /// 设备材料清标（ucBidderClearList）
        /// </summary>
        EquipmentClear = 2
    }
}
