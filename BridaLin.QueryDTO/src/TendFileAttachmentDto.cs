using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// One uploaded tender file attachment and its relation row. Guid fields default to Guid.Empty
    /// when unset, and nullable ones stay null. BidSectionIds carries several sections in one
    /// string next to the single BidSectionId. FileLength is in bytes, so 2048 means 2 KB.
    /// UploadFileType 0 is a normal file and 1 a clarification attachment.
    /// </summary>
    public class TendFileAttachmentDto
    {
        /// <summary>
        /// 附件主键id
        /// </summary>
        public Guid BaseAttachmentId { get; set; }
        /// <summary>
        /// 附件路径 上传返回
        /// </summary>
        public string AttPath { get; set; }
        /// <summary>
        /// 附件名称 上传返回
        /// </summary>
        public string AttFileName { get; set; }
        /// <summary>
        /// 附件命名
        /// </summary>
        public string AttViewName { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        public Guid? TendProjectId { get; set; }
        /// <summary>
        /// 机构Id
        /// </summary>
        public Guid? OrgId { get; set; }
        /// <summary>
        /// 附件类型主键
        /// </summary>
        public string AttTypeCode { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public Guid? Creator { get; set; }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreatorName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreatTime { get; set; }
        /// <summary>
        /// 大小 byte
        /// </summary>
        public long FileLength { get; set; }
        
        ///文件关系主键
        public Guid TendFileAttRelaId { get; set; }
        /// <summary>
        /// 附件主键（关系表主键）
        /// </summary>
        public Guid AttRelaId { get; set; }
        /// <summary>
        /// 关联的标段Id
        /// </summary>
        public Guid BidSectionId { get; set; }
        /// <summary>
        /// 企业Id
        /// </summary>
        public Guid CompanyID { get; set; }
        /// <summary>
        /// 标段Ids
        /// </summary>
        public string BidSectionIds { get; set; }
        /// <summary>
        /// 表示原id
        /// </summary>
        public Guid OldId { get; set; }
        /// <summary>
        /// Type is an int code separate from AttTypeCode and UploadFileType.
        /// </summary>
        public int Type { get; set; }
        //机器上传文件指纹
        public string FileDesc { get; set; }

        //文件来源
        public string FileSource { get; set; }

        /// <summary>
        /// Stored as a string, not a bool.
        /// </summary>
        public string IsPreQualPart { get; set; }

        /// <summary>
        /// 上传文件标识 0 为正常文件 1为澄清附件
        /// </summary>
        public int UploadFileType { get; set; }
    }
}
