namespace BridaLin.Word.Utility
{
    /// <summary>
    /// Two file stages; values are implicit, so reordering changes them.
    /// </summary>
    public enum FileType
    {
        Pre_Tria,
        After_Tria,
        /// <summary>
        /// 已上传的资格预审申请文件（附件类型 4，同 ucUploadFile 的查询）
        /// </summary>
        PreBidBidderLogFile = 4,
        /// <summary>
        /// 已上传的投标文件（附件类型 3）
        /// </summary>
        BidBidderLogFile = 3
    }
}
