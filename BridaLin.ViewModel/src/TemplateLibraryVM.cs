using System;
using BridaLin.ViewModel;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// Library entry for a template file; most numeric fields are nullable, so a missing value
    /// stays null.
    /// </summary>
    public class TemplateLibraryVM : BaseVM
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 附件ID
        /// </summary>
        public string AttachmentId { get; set; }

        /// <summary>
        /// 行业ID
        /// </summary>
        public string IndustryId { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// 模板类型
        /// </summary>
        public string TemplateType { get; set; }

        /// <summary>
        /// 分类ID
        /// </summary>
        public int? ClassifyId { get; set; }

        /// <summary>
        /// 项目类型 1工程2货物3服务
        /// </summary>
        public int ProjectType { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// 模板简述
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
        /// 招标上传人ID
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 地区
        /// </summary>
        public string Region { get; set; }

        /// <summary>
        /// 封面
        /// </summary>
        public string CoverCRC { get; set; }

        /// <summary>
        /// 封面大图
        /// </summary>
        public byte[] CoverImage { get; set; }


        /// <summary>
        /// pid
        /// </summary>
        public string PID { get; set; }

        /// <summary>
        /// Kept alongside PID; both are plain strings with no check that they point to an existing
        /// entry.
        /// </summary>
        public string RootID { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }
    }
}
