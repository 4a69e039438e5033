namespace BridaLin.Model
{
    /// <summary>
    /// 投标文件撤回状态（投标人附件关联表 IsRevert）：0 未撤回，1 已经撤回
    /// </summary>
    public enum AttachmentRevertState
    {
        /// <summary>
        /// 未撤回
        /// </summary>
        未撤回 = 0,

        /// <summary>
        /// 已经撤回
        /// </summary>
        已经撤回 = 1,
    }
}
