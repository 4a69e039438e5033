using System;
using System.Xml.Serialization;
using BridaLin.Model;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Full lot and project detail. Properties in lower camel case are mapped to Pascal-case
    /// element names through XmlElement, so the XML contract depends on the ElementName values and
    /// not on the property names. Renaming a property is safe, but changing an ElementName breaks
    /// the exchange.
    /// </summary>
    [Serializable]
    public class ToolBidSectionInfoDto
    {
        /// <summary>
        /// 标段ID;标段关联Id
        /// </summary>
        [XmlElement(ElementName = "BidSectionId")]
        public string bidSectionID { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        [XmlElement(ElementName = "TenderProjectID")]
        public string TenderProjectID { get; set; }
        /// <summary>
        /// 版本号? 控制价为二进制
        /// </summary>
        [XmlElement(ElementName = "FileVersion")]
        public string FileVersion { get; set; }
        /// <summary>
        /// 报名地点
        /// </summary>
        [XmlElement(ElementName = "BMDD")]
        public string BMDD { get; set; }
        /// <summary>
        /// 报名开始时间
        /// </summary>
        [XmlElement(ElementName = "BMKSSJ")]
        public string BMKSSJ { get; set; }
        /// <summary>
        /// 报名截止时间
        /// </summary>
        [XmlElement(ElementName = "BMJZSJ")]
        public string BMJZSJ { get; set; }
        /// <summary>
        /// 报名时间
        /// </summary>
        [XmlElement(ElementName = "BMSJ")]
        public string BMSJ { get; set; } 
        /// <summary>
        /// 标段编号
        /// </summary>
        [XmlElement(ElementName = "BidSectionCode")]
        public string bidSectionCode { get; set; }
        /// <summary>
        /// 标段名称
        /// </summary>
        [XmlElement(ElementName = "BidSectionName")]
        public string bidSectionName { get; set; }
        /// <summary>
        /// 项目负责人  
        /// </summary>
        [XmlElement(ElementName = "ResponsibleName")]
        public string responsibleName { get; set; }
        /// <summary>
        /// 工期
        /// </summary>
        [XmlElement(ElementName = "Duration")]
        public string duration { get; set; }
        /// <summary>
        /// 公告发布类别
        /// </summary>
        [XmlElement(ElementName = "BulletinMedia")]
        public string bulletinMedia { get; set; }
        /// <summary>
        /// 公告发布时间
        /// </summary>
        [XmlElement(ElementName = "BulletinIssueTime")]
        public string bulletinIssueTime { get; set; } 
        /// <summary>
        /// 公告失效时间
        /// </summary>
        [XmlElement(ElementName = "BulletinEndTime")]
        public string bulletinEndTime { get; set; }
        /// <summary>
        /// 开标方式
        /// </summary>
        [XmlElement(ElementName = "OpenType")]
        public string openType { get; set; }
        /// <summary>
        /// 监督单位名称
        /// </summary>
        [XmlElement(ElementName = "SuperviseDeptName")]
        public string superviseDeptName { get; set; }
        /// <summary>
        /// 开标地点
        /// </summary>
        [XmlElement(ElementName = "BidOpeningAddress")]
        public string bidOpeningAddress { get; set; }
        /// <summary>
        /// 开标时间
        /// </summary>
        [XmlElement(ElementName = "BidOpeningTime")]
        public string bidOpeningTime { get; set; } 
        /// <summary>
        /// 开户银行
        /// </summary>
        [XmlElement(ElementName = "OpeningBank")]
        public string openingBank { get; set; }
        /// <summary>
        /// 报建人 
        /// </summary>
        [XmlElement(ElementName = "InfoReporterName")]
        public string infoReporterName { get; set; }
        /// <summary>
        /// 项目建设单位名称
        /// </summary>
        [XmlElement(ElementName = "ApproveDeptName")]
        public string approveDeptName { get; set; }
        /// <summary>
        /// 是否对外开放
        /// </summary>
        [XmlElement(ElementName = "IsOpen")]
        public string isOpen { get; set; }
        /// <summary>
        /// 是否投标联合体暨 ZGSCFS投标资格生成方式
        /// </summary>
        [XmlElement(ElementName = "IsUnion")]
        public string isUnion { get; set; }
        /// <summary>
        /// TBBZJ投标保证金 应该用的deposi... 服务器端获取 可能不用此字段
        /// </summary>
        [XmlElement(ElementName = "TBBZJ")]
        public string TBBZJ { get; set; }
        /// <summary>
        /// 标限额
        /// </summary>
        [XmlElement(ElementName = "BidAmount")]
        public string bidAmount { get; set; }
        /// <summary>
        /// 投标人资格要求
        /// </summary>
        [XmlElement(ElementName = "BidQualification")]
        public string bidQualification { get; set; }
        /// <summary>
        /// 招标文件获取方式
        /// </summary>
        [XmlElement(ElementName = "BidDocReferMethod")]
        public string bidDocReferMethod { get; set; }
        /// <summary>
        /// 招标文件获取截止时间
        /// </summary>
        [XmlElement(ElementName = "BidDocReferEndTime")]
        public string bidDocReferEndTime { get; set; }
        /// <summary>
        /// 招标公告发布时间
        /// </summary>
        [XmlElement(ElementName = "BidInviteIssueTime")]
        public string bidInviteIssueTime { get; set; }
        /// <summary>
        /// 招标公告截止时间
        /// </summary>
        [XmlElement(ElementName = "BidInviteEndTime")]
        public string bidInviteEndTime { get; set; }
        /// <summary>
        /// TBYXQ投标有效期
        /// </summary>
        [XmlElement(ElementName = "TBYXQ")]
        public string TBYXQ { get; set; } 
        /// <summary>
        /// 标段编号
        /// </summary>
        [XmlElement(ElementName = "BidSectionCodes")]
        public string bidSectionCodes { get; set; }
        /// <summary>
        /// 招标内容
        /// </summary>
        [XmlElement(ElementName = "TenderContent")]
        public string tenderContent { get; set; }
        /// <summary>
        /// 招标文件获取方式
        /// </summary>
        [XmlElement(ElementName = "TenderDocGetMethod")]
        public string tenderDocGetMethod { get; set; }
        /// <summary>
        /// 招标文件截止时间
        /// </summary>
        [XmlElement(ElementName = "TenderDocDeadLine")]
        public string tenderDocDeadLine { get; set; }
        /// <summary>
        /// 招标文件获取开始时间
        /// </summary>
        [XmlElement(ElementName = "TenderDocGetStartTime")]
        public string tenderDocGetStartTime { get; set; }
        /// <summary>
        /// 招标内容补充
        /// </summary>
        [XmlElement(ElementName = "TenderProject")]
        public string tenderProject { get; set; } 
        /// <summary>
        /// 建设资金来源
        /// </summary>
        [XmlElement(ElementName = "RegCapital")]
        public string regCapital { get; set; }
        /// <summary>
        /// 投标人资格要求文件
        /// </summary>
        [XmlElement(ElementName = "ZGSCFS")]
        public string ZGSCFS { get; set; }
        /// <summary>
        /// 资格预审文件获取方式
        /// </summary>
        [XmlElement(ElementName = "ApplicationDocReferMethod")]
        public string applicationDocReferMethod { get; set; }
        /// <summary>
        /// 资格预审公告截止时间
        /// </summary>
        [XmlElement(ElementName = "ApplicationDocReferEndTime")]
        public string applicationDocReferEndTime { get; set; }
        /// <summary>
        /// 资格预审文件获取方式
        /// </summary>
        [XmlElement(ElementName = "QualificationsDocGetMethod")]
        public string qualificationsDocGetMethod { get; set; }
        /// <summary>
        /// 资格预审文件截止时间
        /// </summary>
        [XmlElement(ElementName = "QualificationDocDeadLine")]
        public string qualificationDocDeadLine { get; set; }
        /// <summary>
        /// 投标人资格审查文件获取开始时间
        /// </summary>
        [XmlElement(ElementName = "QualificationsDocGetStartTime")]
        public string qualificationsDocGetStartTime { get; set; }
        /// <summary>
        /// 资金来源
        /// </summary>
        [XmlElement(ElementName = "FundSource")]
        public string fundSource { get; set; }
        /// <summary>
        /// 政府投资比例
        /// </summary>
        [XmlElement(ElementName = "CreditRate")]
        public string creditRate { get; set; }
        /// <summary>
        /// 保证金帐户
        /// </summary>
        [XmlElement(ElementName = "DepositAccount")]
        public string DepositAccount { get; set; } 
        /// <summary>
        /// 项目编号
        /// </summary>
        [XmlElement(ElementName = "ProjectCode")]
        public string projectCode { get; set; } 
        /// <summary>
        /// 地址
        /// </summary>
        [XmlElement(ElementName = "Address")]
        public string address { get; set; }
        /// <summary>
        /// 项目法人(项目建设单位法人)
        /// </summary>
        [XmlElement(ElementName = "LegalPerson")]
        public string legalPerson { get; set; }
        /// <summary>
        /// 立项规模
        /// </summary>
        [XmlElement(ElementName = "ProjectScale")]
        public string projectScale { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement(ElementName = "CreateTime")]
        public string createTime { get; set; } 
        /// <summary>
        /// 项目负责人名称
        /// </summary>
        [XmlElement(ElementName = "PMName")]
        public string pmName { get; set; } 
        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement(ElementName = "ProjectName")]
        public string projectName { get; set; }
        /// <summary>
        /// 项目采购招标单位名称(代理机构)
        /// </summary>
        [XmlElement(ElementName = "TenderAgencyName")]
        public string tenderAgencyName { get; set; }
        /// <summary>
        /// 招标方式 TenderMode 储存编码
        /// </summary>
        [XmlElement(ElementName = "TenderMode")]
        public string tenderMode { get; set; }
        /// <summary>
        /// ZBLXDH
        /// </summary>
        [XmlElement(ElementName = "ZBLXDH")]
        public string ZBLXDH { get; set; }
        /// <summary>
        /// 招标联系人 ZBLXR   供联系人用
        /// </summary>
        [XmlElement(ElementName = "ZBLXR")]
        public string ZBLXR { get; set; }
        /// <summary>
        /// 招标人传真 ZBRCZ  供招标人用
        /// </summary>
        [XmlElement(ElementName = "ZBRCZ")]
        public string ZBRCZ { get; set; }
        /// <summary>
        /// 招标人地址 ZBRDZ  供招标人用
        /// </summary>
        [XmlElement(ElementName = "ZBRDZ")]
        public string ZBRDZ { get; set; }
        /// <summary>
        /// 代理机构联系人
        /// </summary>
        [XmlElement(ElementName = "TenderName")]
        public string TenderName { get; set; }
        /// <summary>
        /// ZBRYB 招标人电话 供招标人用
        /// </summary>
        [XmlElement(ElementName = "ZBRYB")]
        public string ZBRYB { get; set; }
        /// <summary>
        /// ZBRYX
        /// </summary>
        [XmlElement(ElementName = "ZBRYX")]
        public string ZBRYX { get; set; }
        /// <summary>
        /// 招标项目名称
        /// </summary>
        [XmlElement(ElementName = "TenderProjectName")]
        public string tenderProjectName { get; set; }
        /// <summary>
        /// 招标项目编号
        /// </summary>
        [XmlElement(ElementName = "TenderProjectCode")]
        public string tenderProjectCode { get; set; }
        /// <summary>
        /// 虚拟账户名称
        /// </summary>
        [XmlElement(ElementName = "VirtualAccountName")]
        public string VirtualAccountName { get; set; }
        /// <summary>
        /// 招标组织形式 TenderOrganizeForm
        /// </summary>
        [XmlElement(ElementName = "TenderOrganizeForm")]
        public string tenderOrganizeForm { get; set; }
        /// <summary>
        /// 联系人 TenderContactUser  供联系人用
        /// </summary>
        [XmlElement(ElementName = "TenderContactUser")]
        public string TenderContactUser { get; set; }
        /// <summary>
        /// 代理传真 DLCZ  供代理机构用
        /// </summary>
        [XmlElement(ElementName = "DLCZ")]
        public string DLCZ { get; set; }
        /// <summary>
        /// 代理机构地址 DLJGDZ
        /// </summary>
        [XmlElement(ElementName = "DLJGDZ")]
        public string DLJGDZ { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [XmlElement(ElementName = "ContactNumber")]
        public string contactNumber { get; set; }
        /// <summary>
        /// 联系人 DLLXR  供代理机构用
        /// </summary>
        [XmlElement(ElementName = "DLLXR")]
        public string DLLXR { get; set; }
        /// <summary>
        /// 电话 DLYB DLDH
        /// </summary>
        [XmlElement(ElementName = "DLYB")]
        public string DLYB { get; set; } 
        /// <summary>
        /// 邮箱 DLYX
        /// </summary>
        [XmlElement(ElementName = "DLYX")]
        public string DLYX { get; set; }
        /// <summary>
        /// 批准地点 PBDD
        /// </summary>
        [XmlElement(ElementName = "PBDD")]
        public string PBDD { get; set; }
        /// <summary>
        /// 批准时间 PBSJ
        /// </summary>
        [XmlElement(ElementName = "PBSJ")]
        public string PBSJ { get; set; }
        /// <summary>
        /// Element "Unit", a string that is passed through as it arrives.
        /// </summary>
        [XmlElement(ElementName = "Unit")]
        public string Unit { get; set; }
        /// <summary>
        /// Property artificialPerson is serialized as element "ArtificialPerson".
        /// </summary>
        [XmlElement(ElementName = "ArtificialPerson")]
        public string artificialPerson { get; set; }
        /// <summary>
        /// 委托人
        /// </summary>
        [XmlElement(ElementName = "BidderName")]
        public string bidderName { get; set; }
        /// <summary>
        /// 是否资格预审
        /// </summary>
        public string IsPrePart { get; set; }
        /// <summary>
        /// 是否支持售标功能
        /// </summary>
        [XmlElement(ElementName = "FileSaleStatus")]
        public string FileSaleStatus { get; set; }
        /// <summary>
        /// 组织机构名称
        /// </summary>
        public string DeptName { get; set; }
        /// <summary>
        /// 部门编码
        /// </summary>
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
        /// 招标Guid
        /// </summary>
        [XmlElement(ElementName = "TenderGuid")]
        public string TenderGuid { get; set; }
        /// <summary>
        /// 招标公钥
        /// </summary>
        [XmlElement(ElementName = "TenderKey")]
        public string TenderKey { get; set; }

        /// <summary>
        /// 是否网上开标
        /// </summary>
        [XmlElement(ElementName = "IsOnLine")]
        public int IsOnLine { get; set; }
        /// <summary>
        /// 是否要求投标人提供CA数字证书
        /// </summary>
        [XmlElement(ElementName = "IsUseCA")]
        public int IsUseCA { get; set; }
        /// <summary>
        /// 称标时间  解密时间
        /// </summary>
        /// <returns></returns>
        [XmlElement(ElementName = "OpenDecipheringTime")]
        public int OpenDecipheringTime { get; set; }

        /// <summary>
        /// 是否二次报价
        /// </summary>
        [XmlElement(ElementName = "IsSecondBid")]
        public int? IsSecondBid { get; set; }

        /// <summary>
        /// 文件版本号
        /// </summary>
        [XmlElement(ElementName = "VersionNum")]
        public string VersionNum { get; set; }

        /// <summary>
        /// 变更审批ID
        /// </summary>
        [XmlElement(ElementName = "NewTenderFileChangeId")]
        public string NewTenderFileChangeId { get; set; }

        /// <summary>
        /// 是否是政府转方保障房
        /// </summary>
        [XmlElement(ElementName = "IsHFSZProject")]
        public string IsHFSZProject { get; set; }

        /// <summary>
        /// 合肥政府转方保障房编号
        /// </summary>
        [XmlElement(ElementName = "TendProjectNoHF")]
        public string TendProjectNoHF { get; set; }

        /// <summary>
        /// 项目类型:0施工 1设备 2工程总承包
        /// </summary>
        [XmlElement(ElementName = "ProjectStyle")]
        public int? ProjectStyle { get; set; }

        /// <summary>
        /// 是否设备清标
        /// </summary>
        [XmlElement(ElementName = "IsEquipmentClearBid")]
        public int IsEquipmentClearBid { get; set; }

        /// <summary>
        /// 行业二级分类
        /// </summary>
        [XmlElement(ElementName = "IndustryTwoClsCode")]
        public string IndustryTwoClsCode { get; set; }

        /// <summary>
        /// 项目是否存在异常
        /// </summary>
        [XmlElement(ElementName = "IsException")]
        public string IsException { get; set; }

        /// <summary>
        /// 项目异常描述
        /// </summary>
        [XmlElement(ElementName = "ExpName")]
        public string ExpName { get; set; }

        /// <summary>
        /// 是否是工程总承包清标
        /// </summary>
        public bool IsEngineeringClear { get; set; }

        /// <summary>
        /// 是否是设备清标
        /// </summary>
        public bool IsEquipmentClear { get; set; }

        /// <summary>
        /// 是否是模拟评标
        /// </summary>
        public bool IsUseTemplate { get; set; }

        /// <summary>
        /// 是否启用清标新调用（0代表正式调用，1代表测试调用）
        /// </summary>
        [XmlElement(ElementName = "IsNewCADrive")]
        public int IsNewCADrive { get; set; }

        /// <summary>
        /// 是否是二次报价项目
        /// </summary>
        [XmlElement(ElementName = "IsNeedTwoRoundQuote")]
        public int IsNeedTwoRoundQuote { get; set; }

        /// <summary>
        /// 截止时间
        /// </summary>
        public Nullable<DateTime> DeadLine { get; set; }
        /// <summary>
        /// 回复内容
        /// </summary>
        public string QuoteContent { get; set; }

        /// <summary>
        /// 当前账户类型（加密类型） 国标 -- 1    地方CA -- 2    123
        /// </summary>
        [XmlElement(ElementName = "EncryptType")]
        public int EncryptType { get; set; }

        /// <summary>
        /// 是否发起变更：0正常，1发起变更
        /// </summary>
        [XmlElement(ElementName = "IsChangeOpenSet")]
        public int IsChangeOpenSet { get; set; }
        /// <summary>
        /// 清单报价( true必须项,false非必须项)
        /// </summary>
        [XmlElement(ElementName = "IsHaveItemizedQuote")]
        public bool IsHaveItemizedQuote { get; set; }
        /// <summary>
        /// 价格浮动
        /// </summary>
        [XmlElement(ElementName = "PriceFloating")]
        public Nullable<decimal> PriceFloating { get; set; }
        /// <summary>
        /// 价格下浮
        /// </summary>
        [XmlElement(ElementName = "PriceFalling")]
        public Nullable<decimal> PriceFalling { get; set; }
        /// <summary>
        /// 控制价(必须上传)
        /// </summary>
        [XmlElement(ElementName = "PriceAttRelaId")]
        public Nullable<Guid> PriceAttRelaId { get; set; }
        /// <summary>
        /// 控制价隐藏(true不隐藏且不必传 false隐藏且必传)
        /// </summary>
        [XmlElement(ElementName = "PriceIsHidden")]
        public int PriceIsHidden { get; set; }
        /// <summary>
        /// 控制价文件名
        /// </summary>
        [XmlElement(ElementName = "PriceAttFileName")]
        public string PriceAttFileName { get; set; }
        /// <summary>
        /// 无清单控制价(可能为空)
        /// </summary>
        [XmlElement(ElementName = "NoPriceAttRelaId")]
        public Nullable<Guid> NoPriceAttRelaId { get; set; }
        /// <summary>
        /// 是否有清单预警
        /// </summary>
        public int IsHavePriceWarning { get; set; }

        /// <summary>
        /// 是否市中心项目（"1" 是）
        /// </summary>
        [XmlElement(ElementName = "IsDORMENEXProject")]
        public string IsDORMENEXProject { get; set; }
    }
}
