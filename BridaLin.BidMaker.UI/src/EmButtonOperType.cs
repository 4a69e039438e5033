namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 按钮的操作类型
    /// </summary>
    public enum EmButtonOperType
    {
        /// <summary>
        /// 编辑文件
        /// </summary>
        FileEdit,
        /// <summary>
        /// 导入文件
        /// </summary>
        ImportFile,
        /// <summary>
        /// 导出文件
        /// </summary>
        ExportFile,
        /// <summary>
        /// 保存文件
        /// </summary>
        SaveFile,
        /// <summary>
        /// 文件格式
        /// </summary>
        FileFormat,
        /// <summary>
        /// 开标一览表
        /// </summary>
        OpenListIndex,
        /// <summary>
        /// 去索引页码
        /// </summary>
        GoBindPage,
        /// <summary>
        /// 远程开标
        /// </summary>
        RemoteBid,
        /// <summary>
        /// 去签章
        /// </summary>
        GoSign,
        /// <summary>
        /// 去签章（商务标）
        /// </summary>
        GoSignBusBidFile,
        /// <summary>
        /// 电子签章
        /// </summary>
        EleSign,
        /// <summary>
        /// 批量签章
        /// </summary>
        BatchSign,
        /// <summary>
        /// 搜索
        /// </summary>
        Search,
        /// <summary>
        /// 打印
        /// </summary>
        Print,
        /// <summary>
        /// 去上传文件
        /// </summary>
        UploadFile,
        /// <summary>
        /// 保存临时文件
        /// </summary>
        SaveTmpFile,
        /// <summary>
        /// 打印投标文件
        /// </summary>
        BidPrint
    }
}
