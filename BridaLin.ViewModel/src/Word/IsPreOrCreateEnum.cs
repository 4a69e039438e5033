namespace BridaLin.ViewModel.Word
{
    /// <summary>
    /// 投标人日志文件的附件类型：资格预审申请为 4，投标为 3（与 AttFileType 的取值一致）
    /// </summary>
    public enum IsPreOrCreateEnum
    {
        /// <summary>
        /// 投标
        /// </summary>
        Isnotpre = 3,

        /// <summary>
        /// 资格预审
        /// </summary>
        Ispre = 4
    }
}
