using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Project query and its reply. QueryType, ProjectStatus and ListType are codes whose meanings
    /// are given in their summaries. The paging fields default to 0. TendProjectList is read from
    /// element "TendProjectList".
    /// </summary>
    [Serializable]
    public class ToolTendProjectServiceDto
    {
        /// <summary>
        /// 0：同步所有自己的项目，包含作为评委身份的  
        /// 4-已发布项目 5-文件评审 6-资料评审 7-现场评审 //已发布项目，文件评审，资料评审，现场评审，开标结果公告，评标结果公告，评标结论公告，资格预审
        /// </summary>
        public string QueryType { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 采购机构编码
        /// </summary>
        public string AgencyId { get; set; }
        /// <summary>
        /// 是否平台管理员(适配多部门)
        /// </summary>
        public string IsAdmin { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement(ElementName = "TendProjectName")]
        public string TendProjectName { get; set; }

        /// <summary>
        /// 每页行数
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 总行数
        /// </summary>
        public int TotalNum { get; set; }

        /// <summary>
        /// 本次推送涉及的标段
        /// </summary>
        public string BidSectionId { get; set; }

        /// <summary>
        /// Bid file deadline, kept as text.
        /// </summary>
        public string BidFileSubmitEndTime { get; set; }
        /// <summary>
        /// 状态:1未开始2已截至3开标中4开标结束5流标
        /// </summary>
        public string ProjectStatus { get; set; }
        /// <summary>
        /// 是否中转库
        /// </summary>
        public int IsMakeTendFile { get; set; }
        /// <summary>
        /// 项目类型:0施工1设备2工程总承包
        /// </summary>
        public int ProjectTypeCode { get; set; }
        /// <summary>
        /// 是否使用CA
        /// </summary>
        public int? IsUseCA { get; set; }

        /// <summary>
        /// Opening time, kept as text.
        /// </summary>
        public string OpenBidTime { get; set; }
        /// <summary>
        /// 企业名称:投标人登录时所使用的
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 招投标方式
        /// </summary>
        public int TendWays { get; set; }
        /// <summary>
        /// The attribute applies to the property below it even with the blank line in between.
        /// </summary>
        [XmlElement(ElementName = "TendProjectList")]
       
        public List<ToolTendProjectDto> TendProjectList { get; set; }
        /// <summary>
        /// 公安确认状态 1未确认2已确认
        /// </summary>
        public int ConfirmStatus { get; set; }
        /// <summary>
        /// 列表类型  0需处理  1已处理 2开标结果 3 已过期项目(设备过期项目)
        /// </summary>
        public int ListType { get; set; }
        /// <summary>
        /// 标段List
        /// </summary>
        public List<ToolBidSectionDto> LstBidSection { get; set; }

    }
}
