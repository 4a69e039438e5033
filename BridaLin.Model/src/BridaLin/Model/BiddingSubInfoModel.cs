using System;
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// 分行-投标人信息
    /// </summary>
    public class BiddingSubInfoModel
    {
        /// <summary>
        ///投标人基础信息Id
        /// </summary>
        public Guid BiddingSubInfoId { get; set; }

        /// <summary>
        /// 分行机构代码
        /// </summary>
        public string SubOrgCode { get; set; }

        /// <summary>
        /// 投标人公司名称
        /// </summary>
        public string SubName { get; set; }

        /// <summary>
        /// 负责人
        /// </summary>
        public string PersonInCharge { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// 公司性质
        /// </summary>
        public string CompanyPropert { get; set; }

        /// <summary>
        /// 地域
        /// </summary>
        public string RegionCode { get; set; }

        /// <summary>
        /// 二级行企(事)业单位 （原：二级行业代码 ）
        /// </summary>
        public string IndustrySecondCode { get; set; }

        /// <summary>
        /// 二级行企(事)业单位 （原：二级行业名称 ）
        /// </summary>
        public string IndustrySecondName { get; set; }

        /// <summary>
        /// 行业代码
        /// </summary>
        public string IndustryCode { get; set; }

        /// <summary>
        /// 三级行企(事)业单位 （原：三级行业代码） 
        /// </summary>
        public string IndustryThreeCode { get; set; }

        /// <summary>
        /// 三级行企(事)业单位 （原：三级行业名称） 
        /// </summary>
        public string IndustryThreeName { get; set; }

        /// <summary>
        /// 法人营业执照号
        /// </summary>
        public string BusinessLicenseNo { get; set; }

        /// <summary>
        /// CA号
        /// </summary>
        public string CANumber { get; set; }

        /// <summary>
        /// 税务登记号
        /// </summary>
        public string TaxRegistarationNo { get; set; }

        /// <summary>
        /// 信用等级
        /// </summary>
        public string CreditGrade { get; set; }

        /// <summary>
        /// 开户银行
        /// </summary>
        public string BankOfDeposit { get; set; }

        /// <summary>
        /// 基本账户
        /// </summary>
        public string BasicAccount { get; set; }

        /// <summary>
        /// 注册资本
        /// </summary>
        public decimal? RegisterCapital { get; set; }

        /// <summary>
        /// 货币资本
        /// </summary>
        public string CurrencyCapital { get; set; }

        /// <summary>
        /// 注册资本单位
        /// </summary>
        public string RegCapitalUnit { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string InfoDeclarer { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string TelPhone { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactUser { get; set; }

        /// <summary>
        /// 联系地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// E-Mail
        /// </summary>
        public string EMail { get; set; }

        /// <summary>
        /// 公司类型
        /// </summary>
        public string SubType { get; set; }

        /// <summary>
        /// 供应商经办人
        /// </summary>
        public string PlatformVerifier { get; set; }

        /// <summary>
        /// 采购申请时间
        /// </summary>
        public DateTime? ProvingTime { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string Updator { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string UpdatorName { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreatTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatorName { get; set; }

        //审核状态 0未提交审核，1提交审核
        public int? AuditStatus { get; set; }
        /// <summary>
        /// AuditDesc, AuditTime and AuditorName go with AuditStatus. AuditTime is nullable until an
        /// audit happens.
        /// </summary>
        public string AuditDesc { get; set; }
        //供应商附件配置
        public string AttConfig { get; set; }
        public DateTime? AuditTime { get; set; }
        public string AuditorName { get; set; }
        /// <summary>
        /// 变更审核人
        /// </summary>
        public string Auditor { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 法定代表人
        /// </summary>
        public string LegalTex { get; set; }
        /// <summary>
        /// 法定代表人联系电话
        /// </summary>
        public string LegalPhone { get; set; }
        /// <summary>
        /// 经营范围
        /// </summary>
        public string BusinessScope { get; set; }
        /// <summary>
        /// 供应商是否实施化省会 0不使用省会 1使用省会
        /// </summary>
        public int? IsProvince { get; set; }
        /// <summary>
        /// 公司地址
        /// </summary>
        public string CompanyAddress { get; set; }

        /// <summary>
        /// 工商注册时间
        /// </summary>
        public DateTime? IndustryRegTime { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string ContactUserPhone { get; set; }
        /// <summary>
        /// 官网地址
        /// </summary>
        public string CompanyWeb { get; set; }
        /// <summary>
        /// 发证时间
        /// </summary>
        public DateTime? IndustryCardTime { get; set; }
        /// <summary>
        /// 法人
        /// </summary>
        public string Legal { get; set; }
        /// <summary>
        /// 国家名称
        /// </summary>
        public string CountryName { get; set; }
        /// <summary>
        /// 会员等级
        /// </summary>
        public string MemberGrade { get; set; }
        /// <summary>
        /// 交易主体类型
        /// </summary>
        public string SubjectType { get; set; }
        /// <summary>
        /// 投标人类型
        /// </summary>
        public string UserType { get; set; }
        /// <summary>
        /// 地域名称
        /// </summary>
        public string RegionName { get; set; }
        /// <summary>
        /// 行业名称
        /// </summary>
        public string IndustryCodeName { get; set; }
        /// <summary>
        /// 公司类型名称
        /// </summary>
        public string CompanyTypeName { get; set; }
        /// <summary>
        /// 投标人Id拼接
        /// </summary>
        public string BidderIds { get; set; }
        /// <summary>
        /// 企业简介
        /// </summary>
        public string CompanyIntroduction { get; set; }
        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get; set; }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string TrueName { get; set; }
        /// <summary>
        /// 账户类型
        /// </summary>
        public string AccountType { get; set; }
        /// <summary>
        /// 用户邮箱
        /// </summary>
        public string Mail { get; set; }
        /// <summary>
        /// 财务人员
        /// </summary>
        public string FinancePerson { get; set; }
        /// <summary>
        /// 创建人手机
        /// </summary>
        public string FinancePhone { get; set; }
        /// <summary>
        /// 决定授予单位
        /// </summary>
        public string AwardUnit { get; set; }
        //备案操作时间
        public DateTime? RemarksTime { get; set; }
        //备案操作人
        public string RemarksName { get; set; }
        //备案次数
        public int? RecordNumber { get; set; }
        /// <summary>
        /// 完整性承诺书
        /// </summary>
        public string FullInfoNote { get; set; }
        /// <summary>
        /// 信息变更说明
        /// </summary>
        public string ChangeInfoNote { get; set; }
        /// <summary>
        /// 是否屏蔽企业信息
        /// </summary>
        public int? IsShow { get; set; }
        /// <summary>
        /// LogoAttID and LogoAttachName identify the logo attachment. AttrLogoPath holds its path.
        /// </summary>
        public string LogoAttID { get; set; }
        public string CompanyTitle { get; set; }
        public string CompanyModel { get; set; }
        public string MainProduct { get; set; }
        /// <summary>
        /// IsOpenWeb and IsPublishWeb are int flags that cannot be null, so they are 0 when not
        /// set. IsShow and IsProvince are nullable.
        /// </summary>
        public int IsOpenWeb { get; set; }
        public string LogoAttachName { get; set; }
        public int IsPublishWeb { get; set; }
        /// <summary>
        /// SupplyPerson, SupplyTelPhone and SupplyMobilePhone are plain strings, with no format
        /// checked here.
        /// </summary>
        public string SupplyPerson { get; set; }
        public string SupplyTelPhone { get; set; }
        public string SupplyMobilePhone { get; set; }
        /// <summary>
        /// 三证合一（Y-是；N-否）
        /// </summary>
        public string IsThreeOne { get; set; }
        /// <summary>
        /// 是否是 经办人
        /// </summary>
        public string IsShowPass { get; set; }
        /// <summary>
        /// OperateFlag is a string with no values defined in this class.
        /// </summary>
        public string OperateFlag { get; set; }
        /// <summary>
        /// 行政区域编码(区划代码)
        /// </summary>
        public string RegionProviceCode { get; set; }
        /// <summary>
        /// 企业资质是否存在
        /// </summary>
        public string QualityQuery { get; set; }
        /// <summary>
        /// 资质等级code
        /// </summary>
        public string QualityGradeCode { get; set; }
        /// <summary>
        /// 投标人名称
        /// </summary>
        public String BidderName { get; set; }
        /// <summary>
        /// 变更审核人姓名
        /// </summary>
        public String AuditName { get; set; }
        /// <summary>
        /// 例如:营业执照、法人身份证
        /// </summary>
        public string AttachCode { get; set; }
        /// <summary>
        /// 附件名称
        /// </summary>
        public string AttachName { get; set; }
        /// <summary>
        /// 附件关系Id
        /// </summary>
        public Guid AttRelaId { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime? UploadTime { get; set; }
        /// <summary>
        /// 访问路径
        /// </summary>
        public Guid AttachmentId { get; set; }
        /// <summary>
        /// 审批结果(0未审核 1审核通过 2审核驳回))
        /// </summary>
        public int? AttrAuditStatus { get; set; }
        /// <summary>
        /// 审核意见
        /// </summary>
        public string AttrAuditDesc { get; set; }
        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string AttrAuditName { get; set; }
        /// <summary>
        /// logo url
        /// </summary>
        public string AttrLogoPath { get; set; }
        /// <summary>
        /// 其他证书List
        /// </summary>
        public List<AttachmentModel> OtherList { get; set; }
        /// <summary>
        /// 变更审核原因
        /// </summary>
        public string ChangeRemark { get; set; }

        /// <summary>
        /// 供应商变更状态,0变更中，1变更成功
        /// </summary>
        public int? ChangeStatus { get; set; }

        /// <summary>
        /// 业务负责人或法人
        /// </summary>
        public string ReportPerson { get; set; }


        /// <summary>
        /// 附件分类名称
        /// </summary>
        public string AttachTypeName { get; set; }

        /// <summary>
        /// 证书类型名称【法人身份证|个人身份证】
        /// </summary>
        public string TypeName { get; set; }
    }
}
