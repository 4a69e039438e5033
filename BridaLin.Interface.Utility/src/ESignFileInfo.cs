namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// Shared by upload and add-document calls: filepath is used for the upload, and fileId and
    /// flowId for adding the document.
    /// </summary>
    public class ESignFileInfo
    {
        /// <summary>
        /// 文件路径
        /// </summary>
        public string filepath { get; set; }

        /// <summary>
        /// 文件媒体类型
        /// </summary>
        public string fileMime
        {
            get
            {
                // Always the generic binary type, and the same value is used for both the upload
                // request and the PUT content type.
                return "application/octet-stream";
            }
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string fileName { get; set; }

        /// <summary>
        /// 文件id
        /// </summary>
        public string fileId { get; set; }

        /// <summary>
        /// 流程id
        /// </summary>
        public string flowId { get; set; }

        /// <summary>
        /// 账户id
        /// </summary>
        public string accountId { get; set; }
    }
}
