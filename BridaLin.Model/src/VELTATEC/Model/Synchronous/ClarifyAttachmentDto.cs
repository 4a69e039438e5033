using System;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// One attachment record for a clarification. TendProjectId, OrgId, Creator and CreatTime are
    /// nullable and may be absent; the Guid ids default to Guid.Empty when they are not set.
    /// </summary>
    public class ClarifyAttachmentDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid BaseAttachmentId { get; set; }

        /// <summary>
        /// 附件路径
        /// </summary>
        public string AttPath { get; set; }

        /// <summary>
        /// 附件名
        /// </summary>
        public string AttFileName { get; set; }

        /// <summary>
        /// 视图名
        /// </summary>
        public string AttViewName { get; set; }

        /// <summary>
        /// 所属项目Id
        /// </summary>
        public Guid? TendProjectId { get; set; }

        /// <summary>
        /// 所属组织Id
        /// </summary>
        public Guid? OrgId { get; set; }

        /// <summary>
        /// 附件类型编码
        /// </summary>
        public string AttTypeCode { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public Guid? Creator { get; set; }

        /// <summary>
        /// 创建人名
        /// </summary>
        public string CreatorName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreatTime { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public long FileLength { get; set; }

        /// <summary>
        /// 文件关联Id
        /// </summary>
        public Guid TendFileAttRelaId { get; set; }

        /// <summary>
        /// 附件关联Id
        /// </summary>
        public Guid AttRelaId { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        public Guid BidSectionId { get; set; }

        /// <summary>
        /// 标段Ids
        /// </summary>
        public string BidSectionIds { get; set; }

        /// <summary>
        /// 旧Id
        /// </summary>
        public Guid OldId { get; set; }

        /// <summary>
        /// 后缀类型,是doc"0"还是pdf"1"
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 文件描述
        /// </summary>
        public string FileDesc { get; set; }


        /// <summary>
        /// pdf内容;
        /// </summary>
        public byte[] PdfReportContent { get; set; }

        /// <summary>
        /// 企业ID
        /// </summary>
        public string CompanyID { get; set; }


    }
}
