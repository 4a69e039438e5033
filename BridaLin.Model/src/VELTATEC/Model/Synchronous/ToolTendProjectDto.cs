using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BridaLin.Model;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// One project in a paged list. PageSize, PageIndex and TotalNum travel with each item.
    /// TendProjectId is a non-nullable Guid and reads as Guid.Empty when it is missing. Lots and
    /// members are read from "BidSectionList" and "MemberList" and may be null.
    /// </summary>
    [Serializable]
    public class ToolTendProjectDto
    {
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
        /// 项目编码(4206-1606-2158*)
        /// </summary>
        [XmlElement(ElementName = "ProjectNo")]
        public string ProjectNo { get; set; }
        /// <summary>
        /// 招标项目编码 TendProjectNo
        /// </summary>
        [XmlElement(ElementName = "TendProjectNo")]
        public string TendProjectNo { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        [XmlElement(ElementName = "TendProjectId")]
        public Guid TendProjectId { get; set; }

        /// <summary>
        /// 招标项目名称
        /// </summary>
        [XmlElement(ElementName = "TendProjectName")]
        public string TendProjectName { get; set; }

        /// <summary>
        /// 是否资格预审
        /// </summary>
        [XmlElement(ElementName = "IsPreQual")]
        public string IsPreQual { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [XmlElement(ElementName = "TenderName")]
        public string TenderName { get; set; }
        /// <summary>
        /// 代理机构
        /// </summary>
        [XmlElement(ElementName = "TendAgencyOrgName")]
        public string TendAgencyOrgName { get; set; }



        /// <summary>
        /// 组织机构名称
        /// </summary>
        [XmlElement(ElementName = "DeptName")]
        public string DeptName { get; set; }


        /// <summary>
        /// 部门编码
        /// </summary>
        [XmlElement(ElementName = "DeptId")]
        public string DeptId { get; set; }

        /// <summary>
        /// 项目成员
        /// </summary>
        [XmlElement(ElementName = "ProjectPersons")]
        public string ProjectPersons { get; set; }

        /// <summary>
        /// 项目类型
        /// </summary>
        [XmlElement(ElementName = "ProjectTypeCode")]
        public string ProjectTypeCode { get; set; }
        /// <summary>
        /// 项目属性
        /// </summary>
        [XmlElement(ElementName = "ProjectProperty")]
        public string ProjectProperty { get; set; }
        /// <summary>
        /// 标段List
        /// </summary>
        [XmlElement(ElementName = "BidSectionList")]
        public List<ToolBidSectionDto> LstBidSection { get; set; }

        /// <summary>
        /// 项目成员List
        /// </summary>
        [XmlElement(ElementName = "MemberList")]
        public List<ToolTendProjectMemberDto> LstMember { get; set; }

        /// <summary>
        /// 招标类型
        /// </summary>
        [XmlElement(ElementName = "TendWaysName")]
        public string TendWaysName { get; set; }

        /// <summary>
        /// 批准方式中的编号：E-- E3001156/38
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 是否二次报价
        /// </summary>
        public string IsSecondBid { get; set; }

        /// <summary>
        /// 是否是政府转方保障房
        /// </summary>
        public int IsHFSZProject { get; set; }
    }
}
