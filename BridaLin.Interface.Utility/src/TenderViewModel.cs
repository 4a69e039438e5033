using System;
using VELTATEC.Model.Synchronous;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// 工具中的招标项目（标段）行：平台标段与项目合并后的显示信息
    /// </summary>
    public class TenderViewModel
    {
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 标段编号
        /// </summary>
        public string BidSectionNum { get; set; }

        /// <summary>
        /// 标段名称
        /// </summary>
        public string BidSectionName { get; set; }

        /// <summary>
        /// 招标项目ID
        /// </summary>
        public string TendProjectId { get; set; }

        /// <summary>
        /// 招标项目编号
        /// </summary>
        public string TendProjectNo { get; set; }

        /// <summary>
        /// 招标项目名称（含资格预审、次数标记）
        /// </summary>
        public string TendProjectName { get; set; }

        /// <summary>
        /// 项目名称/标段编号
        /// </summary>
        public string ProjectNameWithBidNum { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        public string ProjectNumber { get; set; }

        /// <summary>
        /// 项目类型编码
        /// </summary>
        public string ProjectType { get; set; }

        /// <summary>
        /// 项目性质
        /// </summary>
        public string ProjectProperty { get; set; }

        /// <summary>
        /// 项目负责人
        /// </summary>
        public string ProjectManager { get; set; }

        /// <summary>
        /// 招标人
        /// </summary>
        public string TenderName { get; set; }

        /// <summary>
        /// 招标人
        /// </summary>
        public string Tender { get; set; }

        /// <summary>
        /// 招标代理机构
        /// </summary>
        public string TendAgencyOrgName { get; set; }

        /// <summary>
        /// 招标代理机构
        /// </summary>
        public string Agency { get; set; }

        /// <summary>
        /// 招标代理机构标识
        /// </summary>
        public Guid AgencyId { get; set; }

        /// <summary>
        /// 招标方式
        /// </summary>
        public string TendWaysName { get; set; }

        /// <summary>
        /// 招标内容
        /// </summary>
        public string BidRange { get; set; }

        /// <summary>
        /// 保证金
        /// </summary>
        public string DepositAmount { get; set; }

        /// <summary>
        /// 开标地点
        /// </summary>
        public string OpenAddress { get; set; }

        /// <summary>
        /// 开标时间
        /// </summary>
        public string OpenDate { get; set; }

        /// <summary>
        /// 投标文件递交截止时间
        /// </summary>
        public string SubmitEndDate { get; set; }

        /// <summary>
        /// 招标文件获取开始时间
        /// </summary>
        public string TendFileGetStartTime { get; set; }

        /// <summary>
        /// 招标文件获取截止时间
        /// </summary>
        public string TendFileGetEndTime { get; set; }

        /// <summary>
        /// 是否资格预审（1 是）
        /// </summary>
        public string IsPreQual { get; set; }

        /// <summary>
        /// 是否两阶段（1 是）
        /// </summary>
        public string IsSecondBid { get; set; }

        /// <summary>
        /// 是否使用CA
        /// </summary>
        public int? IsUseCA { get; set; }

        /// <summary>
        /// 加密方式
        /// </summary>
        public int EncryptType { get; set; }

        /// <summary>
        /// 是否制作招标文件
        /// </summary>
        public int IsMakeTendFile { get; set; }

        /// <summary>
        /// 项目状态（1 投标文件编制）
        /// </summary>
        public string BidStatus { get; set; }

        /// <summary>
        /// 项目状态文字
        /// </summary>
        public string strBidStatus { get; set; }

        /// <summary>
        /// 投标文件递交状态
        /// </summary>
        public string BidFileSubmitStatus { get; set; }

        /// <summary>
        /// 招标次数（汉字）
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 平台返回的标段
        /// </summary>
        public ToolBidSectionDto _ToolBidSectionDto { get; set; }

        /// <summary>
        /// 平台返回的项目
        /// </summary>
        public ToolTendProjectDto _ToolTendProjectDto { get; set; }
    }
}
