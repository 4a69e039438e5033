using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// One bid-file key row with its decryption, import, revocation and rejection states; states
    /// are mixed text and int codes.
    /// </summary>
    public class BidFileKeysDto
    {
        //赋值给显示的序号
        public int SortNumber { get; set; }
        public string BidderName { get; set; }
        public int AttFileType { get; set; }
        public string AttachID { get; set; }
        public string AttRelaID { get; set; }
        /// <summary>
        /// 投标人解密状态（已解密、未解密、投标人解密失败）
        /// </summary>
        public string BidderDecryptState { get; set; }
        /// <summary>
        /// 招标人解密状态（已解密、未解密）
        /// </summary>
        public string ManageDecryptState { get; set; }
        /// <summary>
        /// 导入本地文件状态（已导入、未导入）
        /// </summary>
        public int ImportLocalFileState { get; set; }
        /// <summary>
        /// 投标文件秘钥ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string BidderID { get; set; }
        /// <summary>
        /// 分段ID
        /// </summary>
        public string SectionSourceID { get; set; }
        /// <summary>
        /// 分标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime? UploadTime { get; set; }
        /// <summary>
        /// 投标人解密时间
        /// </summary>
        public DateTime? BidderDecryptTime { get; set; }
        /// <summary>
        /// 经办人解密时间
        /// </summary>
        public DateTime? ManagerDecryptTime { get; set; }
        /// <summary>
        /// 投标文件加密私钥
        /// </summary>
        public string TenderEncrypKey { get; set; }
        /// <summary>
        /// 投标文件加密公钥
        /// </summary>
        public string BidderEncrypKey { get; set; }
        /// <summary>
        /// 投标文件解密密钥
        /// </summary>
        public string TenderDecryptKey { get; set; }
        /// <summary>
        /// 投标文件解密公钥
        /// </summary>
        public string BidderDecryptKey { get; set; }
        /// <summary>
        /// 解密IP
        /// </summary>
        public string DecrypIP { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }
        /// <summary>
        /// 投标人是否解密
        /// </summary>
        public int? IsBidderDecrypt { get; set; }
        /// <summary>
        /// 经办人是否解密
        /// </summary>
        public int? IsManagerDecrypt { get; set; }
        /// <summary>
        /// 导入文件路径
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 是否导入成功
        /// </summary>
        public int? IsImportSuccess { get; set; }
        /// <summary>
        /// 解密状态
        /// </summary>
        public string DecryptState { get; set; }
        /// <summary>
        /// 解密时间
        /// </summary>
        public string DecryptTimestr { get; set; }
        /// <summary>
        /// 挂接关系ID
        /// </summary>
        public string RelationID { get; set; }
        /// <summary>
        /// 文件标题
        /// </summary>
        public string FileTitle { get; set; }

        /// <summary>
        /// 是否撤销
        /// </summary>
        public int? IsRevert { get; set; }

        /// <summary>
        /// 撤销时间
        /// </summary>
        public DateTime? RevertTime { get; set; }

        /// <summary>
        /// 是否是二段式招标
        /// </summary>
        public int IsTwoStage { get; set; }

        /// <summary>
        /// StageType, IsPretrial and StageNum go with IsTwoStage for two-stage tenders.
        /// </summary>
        public int StageType { get; set; }

        public int IsPretrial { get; set; }

        public int StageNum { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string AttFilePath { get; set; }

        /// <summary>
        /// 投标人加密密钥
        /// </summary>
        public string TendererBidderEncrypt { get; set; }

        /// <summary>
        ///是否被驳回 0未驳回 1已驳回
        /// </summary>
        public int IsRejection { get; set; }

        /// <summary>
        /// 是否已提交投标文件（在线投标方式用以判断是否驳回） 0未提交 1已提交
        /// </summary>
        public int IsSubmitFile { get; set; }

        /// <summary>
        /// 项目ID(也就是项目分段（pb_project）的ID)
        /// </summary>
        public string ProjectID { get; set; }

        /// <summary>
        /// 项目分段源ID
        /// </summary>    
        public string ProjectSourceID { get; set; }

        /// <summary>
        /// 签名Sign
        /// </summary>
        public string SignCert { get; set; }

        /// <summary>
        /// CA证书密码
        /// </summary>
        public string CAKeyPwd { get; set; }
    }
}
