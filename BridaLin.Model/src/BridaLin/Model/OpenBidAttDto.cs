using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// BidSectionId and Creator are non-nullable Guids, so they are Guid.Empty when not supplied.
    /// </summary>
    public class OpenBidAttDto
    {
       
        /// <summary>
        /// 标段Id
        /// </summary>
        public Guid BidSectionId { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public Guid Creator { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string CreateName { get; set; }
        /// <summary>
        /// 开标公共附件信息
        /// </summary>
        public List<ReportFileAttachmentDto> BaseAttachList { get; set; }

        /// <summary>
        /// 开标公共附件名称
        /// </summary>
        public List<EvalAttAttDto> EvalAttRelaIdList= new List<EvalAttAttDto>();
    }

    /// <summary>
    /// AttCategory is an int, so it is 0 when not set.
    /// </summary>
    public class EvalAttAttDto
    {
        /// <summary>
        /// 文件id
        /// </summary>
        public Guid AttID { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public int AttCategory { get; set; }
    }
    /// <summary>
    /// 开标公共附件dto
    /// </summary>
    public class ReportFileAttachmentDto
    {
        /// <summary>
        /// 附件ID
        /// </summary>
        public Guid BaseAttachmentId { get; set; }
        /// <summary>
        /// 附件对象
        /// </summary>
        public Guid AttRelaId { get; set; }
        /// <summary>
        /// 附件路径
        /// </summary>
        public string AttPath { get; set; }
        /// <summary>
        /// 附件名称
        /// </summary>
        public string AttFileName { get; set; }
        /// <summary>
        /// 附件名称
        /// </summary>
        public string AttViewName { get; set; }
        /// <summary>
        /// 项目id
        /// </summary>
        public Guid? TendProjectId { get; set; }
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
        /// 文件大小
        /// </summary>
        public long FileLength { get; set; }
        /// <summary>
        /// 文件描述
        /// </summary>
        public string FileDesc { get; set; }
    }
 }
