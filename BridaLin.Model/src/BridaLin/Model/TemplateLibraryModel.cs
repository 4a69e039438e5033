using System;
using BridaLin.Model;

namespace BridaLin.Model
{
    /// <summary>
    /// 模板库
    /// </summary>
    public class TemplateLibraryModel
    {
        /// <summary>
        /// 模板库Id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 模板附件id
        /// </summary>
        public string AttachmentId { get; set; }
        /// <summary>
        /// 行业ID
        /// </summary>
        public string IndustryId { get; set; }
        /// <summary>
        /// 模板适用部门
        /// </summary>
        public string Department { get; set; }
        /// <summary>
        /// 模板类型
        /// </summary>
        public string TemplateType { get; set; }
        /// <summary>
        /// 模板业务类型
        /// </summary>
        public string ProjectType { get; set; }
        /// <summary>
        /// 模板分类ID
        /// </summary>
        public int? ClassifyId { get; set; }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName { get; set; }
        /// <summary>
        /// 模板简介
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 企业ID
        /// </summary>
        public string EnterpriseId { get; set; }
        /// <summary>
        /// 审批状态
        /// </summary>
        public int? ApprovalStatus { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 地域Id
        /// </summary>
        public string Region { get; set; }
        /// <summary>
        /// 封面CRC码
        /// </summary>
        public string CoverCRC { get; set; }
        /// <summary>
        /// 封面图片
        /// </summary>
        public byte[] CoverImage { get; set; }
        /// <summary>
        /// 父级Id
        /// </summary>
        public string PID { get; set; }
        /// <summary>
        /// 原始模板
        /// </summary>
        public string RootID { get; set; }
        /// <summary>
        /// 模板版本号
        /// </summary>
        public string Version { get; set; }
    }
}
