/*
 * Represents one engineering project with its number, name, tenderer and agency identifiers, type
 * codes, and the objects a screen needs around it: its sections, manager, tenderer, current user
 * and a department. It inherits from BaseVM, whose paging values Clone reads. The only behaviour
 * is Clone, which builds a new instance and copies a fixed set of members across, leaving all
 * others at their defaults. Code that needs any other member on the copy must set it after calling
 * Clone.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// XmlSerializer writes the project as a TB_Project element; tagged members use the listed
    /// names, and untagged public properties, including BidSectionList and the other object
    /// members, are written under their own names. A null list is left out of the output while an
    /// empty list is written as an empty element, so after a round trip a null list and an empty
    /// list come back differently.
    /// </summary>
    [XmlRoot(ElementName = "TB_Project")]
    public class ProjectVM : BaseVM
    {
        /// <summary>
        /// 工程项目ID
        /// </summary>
        [XmlElement(ElementName = "ProjectID")]
        public string ProjectID { get; set; }
        /// <summary>
        /// 工程编号
        /// </summary>
        [XmlElement(ElementName = "ProjectNumber")]
        public string ProjectNumber { get; set; }
        /// <summary>
        /// 工程名称
        /// </summary>
        [XmlElement(ElementName = "ProjectName")]
        public string ProjectName { get; set; }
        /// <summary>
        /// 项目经理
        /// </summary>
        [XmlElement(ElementName = "ProjectManager")]
        public string ProjectManager { get; set; }
        /// <summary>
        /// 招标人
        /// </summary>
        [XmlElement(ElementName = "TenderID")]
        public string TenderID { get; set; }
        /// <summary>
        /// 招标代理机构
        /// </summary>
        [XmlElement(ElementName = "AgencyID")]
        public string AgencyID { get; set; }
        /// <summary>
        /// (0普通项目,1 国际商务项目,2 联合体,3国际招标)
        /// </summary>
        [XmlElement(ElementName = "OrganizationType")]
        public int? OrganizationType { get; set; }
        /// <summary>
        /// 是否把项目的部分信息同步到各个标段(0否1是)
        /// </summary>
        [XmlElement(ElementName = "IsDivideNumber")]
        public int IsDivideNumber { get; set; }
        /// <summary>
        /// 状态 工程状态(0 普通项目,1国际项目,2联合体项目,3 国际招标)
        /// </summary>
        [XmlElement(ElementName = "State")]
        public int? State { get; set; }
        /// <summary>
        /// 招标文件添加用户
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 招标文件添加时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 招标文件修改用户
        /// </summary>
        public string Updator { get; set; }

        /// <summary>
        /// 招标文件修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 业务类型对象(ProjectInfo对象json格式)
        /// </summary>
        public string BusinessType { get; set; }

        /// <summary>
        /// 标段信息
        /// </summary>
        public List<BidSectionVM> BidSectionList { get; set; }
        /// <summary>
        /// 项目经理信息
        /// </summary>
        public ManagerVM Manager { get; set; }
        /// <summary>
        /// 项目经理信息列表
        /// </summary>
        public List<ManagerVM> ManagerList { get; set; }

        /// <summary>
        /// 招标人信息
        /// </summary>
        public TenderVM Tender { get; set; }

        /// <summary>
        /// 当前用户
        /// </summary>
        public UserInfoVM CurrentUser { get; set; }

        public BidSectionVM BidSection { get; set; }

        /// <summary>
        /// 额外查询条件
        /// </summary>
        public string StrCondition { get; set; }

        /// <summary>
        /// 工程类型
        /// </summary>
        public string EvalType { get; set; }

        /// <summary>
        /// ADO.NET entity FrameWork自动添加的主键Version
        /// </summary>
        public DateTime? Version { get; set; }

        public string ProjectSourceID { get; set; }

        /// <summary>
        /// 临时存储开标记录单位信息
        /// </summary>
        public DepartmentVM Department { get; set; }

        public string EnterpriseID { get; set; }
        /// <summary>
        /// 0 空白正式 1空白备案 2备案 3 查看
        /// </summary>
        public int OperationType { get; set; }

        /// <summary>
        /// 建设项目专家评标工作管理平台4.00系统流程具体来源(5.09)
        /// </summary>
        public string TendWaysName { get; set; }

        /// <summary>
        /// 唯一编号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 是否市中心项目
        /// </summary>
        public int IsDORMENEXProject { get; set; }
        /// <summary>
        /// 市中心项目编号
        /// </summary>
        public string TendProjectNoHF { get; set; }

        /// <summary>
        /// 工期(月份数)
        /// </summary>
        public int? ProjectStyle { get; set; }

        /// <summary>
        /// 市中心允许进入的IP
        /// </summary>
        public string DORMENEXAllowEvalIp { get; set; }

        /// <summary>
        /// Creates a shallow copy: value members and strings are copied as they are, but
        /// BidSectionList is copied by reference. Members not assigned below, such as Updator,
        /// UpdateTime, BusinessType, Manager, Tender, CurrentUser, EnterpriseID, ProjectSourceID,
        /// IsOnline and IsUseCA, come back as null or 0 on the copy.
        /// </summary>
        public ProjectVM Clone()
        {
            ProjectVM pVM = new ProjectVM();
            pVM.AgencyID = this.AgencyID;
            // Both projects now hold the same list object, so adding or removing a section through
            // the copy also changes the original, and the BidSectionVM items inside are shared as
            // well.
            pVM.BidSectionList = this.BidSectionList;
            pVM.CreateTime = this.CreateTime;
            pVM.Creator = this.Creator;
            pVM.IsDivideNumber = this.IsDivideNumber;
            pVM.OrganizationType = this.OrganizationType;
            // PageIndex and PageSize are inherited from BaseVM, so the paging position carries
            // over to the copy.
            pVM.PageIndex = this.PageIndex;
            pVM.PageSize = this.PageSize;
            pVM.ProjectID = this.ProjectID;
            pVM.ProjectManager = this.ProjectManager;
            pVM.ProjectName = this.ProjectName;
            pVM.ProjectNumber = this.ProjectNumber;
            pVM.Remark = this.Remark;
            pVM.State = this.State;
            pVM.TenderID = this.TenderID;
            pVM.Number = this.Number;
            pVM.IsDORMENEXProject = this.IsDORMENEXProject;
            // IndustryTwoClsCode is declared after this method but is still copied; declaration
            // order does not affect member access in C#.
            pVM.IndustryTwoClsCode = this.IndustryTwoClsCode;
            return pVM;
        }
        /// <summary>
        /// 项目属性(0施工类,1货物类,2服务类)
        /// </summary>
        public int ProjectProperty { get; set; }

        /// <summary>
        /// 是否线上项目(0为线下项目，1为线上项目)
        /// </summary>
        public int IsOnline { get; set; }
        /// <summary>
        /// 是否使用CA密钥(0:否 1：是)
        /// </summary>
        public int IsUseCA { get; set; }
        /// <summary>
        /// 广东所有项目类型,工程建设
        /// </summary>
        public string IndustryTwoClsCode { get; set; }
        /// <summary>
        /// 合同金额
        /// </summary>
        public decimal? CValue { get; set; }
        /// <summary>
        /// 交易统一代码
        /// </summary>
        public string UNIFIED_DEAL_CODE { get; set; }
    }
}
