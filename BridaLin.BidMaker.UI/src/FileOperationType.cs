namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 当前文件编辑的来源
    /// </summary>
    public enum FileOperationType
    {
        /// <summary>
        /// 下载招标文件后编制
        /// </summary>
        DownLoadTendFile,
        /// <summary>
        /// 导入投标文件后编制
        /// </summary>
        ImportBidFile
    }
}
