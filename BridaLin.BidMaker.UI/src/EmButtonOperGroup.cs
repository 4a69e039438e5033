namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 按钮列表所属的操作分组（对应工作区的节点）
    /// </summary>
    public enum EmButtonOperGroup
    {
        /// <summary>
        /// 文件编辑
        /// </summary>
        FileEditGroup,
        /// <summary>
        /// 开标一览表
        /// </summary>
        OpenListIndex,
        /// <summary>
        /// 设备清标
        /// </summary>
        ClearStepGroup,
        /// <summary>
        /// 电子签章
        /// </summary>
        ElectronicSignatureGroup,
        /// <summary>
        /// 文件预览
        /// </summary>
        FilePreviewGroup,
        /// <summary>
        /// 远程开标
        /// </summary>
        BidderRemoteBid
    }
}
