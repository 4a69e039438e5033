namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 文件下载
    /// </summary>
    public class FileDto
    {
        /// <summary>
        /// 招标文件解密秘钥 
        /// </summary>
        public string TenderDecryptKey { get; set; }

        /// <summary>
        /// 投标文件解密秘钥
        /// </summary>
        public string BidderDecryptKey { get; set; }

        /// <summary>
        /// 文件地址
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Bidder and section ids that identify which file to fetch; IsPretrial is an int flag
        /// rather than a bool.
        /// </summary>
        public string BidSectionId { get; set; }
        public string BidderId { get; set; }
        public string BidderName { get; set; }
        public int IsPretrial { get; set; }
        /// <summary>
        /// Relation id of the attachment, kept separate from AttachID and BidFileID below. AttPath
        /// is a second path next to FilePath; the two are independent values.
        /// </summary>
        public string AttRelaID { get; set; }
        /// <summary>
        /// 1:两阶段 2 单阶段 3三环节
        /// </summary>
        public int IsTwoStage { get; set; }
        /// <summary>
        /// 当前阶段
        /// </summary>
        public int StageType { get; set; }
        /// <summary>
        /// 文件Id
        /// </summary>
        public string AttachID { get; set; }
        /// <summary>
        /// 投标文件ID
        /// </summary>
        public string BidFileID { get; set; }

        /// <summary>
        /// 附件路径
        /// </summary>
        public string AttPath { get; set; }
    }
}
