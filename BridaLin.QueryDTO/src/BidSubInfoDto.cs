using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Bidder organisation registration record, including contact, licence, bank and audit details.
    /// </summary>
    public class BidSubInfoDto
    {
        /// <summary>
        /// 投标人基本信息Id
        /// </summary>
        public Guid BiddingSubInfoId { get; set; }

        /// <summary>
        /// 社会信用代码
        /// </summary>
        public string SubOrgCode { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string SubName { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string PersonInCharge { get; set; }

        /// <summary>
        /// 国家/地区
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// 企业性质
        /// </summary>
        public string CompanyPropert { get; set; }

        /// <summary>
        /// 省市
        /// </summary>
        public string RegionCode { get; set; }

        /// <summary>
        /// 行政区域
        /// </summary>
        public string RegionProviceCode { get; set; }

        /// <summary>
        /// 行业代码
        /// </summary>
        public string IndustryCode { get; set; }

        /// <summary>
        /// 营业执照编号
        /// </summary>
        public string BusinessLicenseNo { get; set; }

        /// <summary>
        /// CA编码
        /// </summary>
        public string CANumber { get; set; }

        /// <summary>
        /// 税务登记号
        /// </summary>
        public string TaxRegistarationNo { get; set; }

        /// <summary>
        /// 资信等级
        /// </summary>
        public string CreditGrade { get; set; }

        /// <summary>
        /// 开户银行
        /// </summary>
        public string BankOfDeposit { get; set; }

        /// <summary>
        /// 银行账号
        /// </summary>
        public string BasicAccount { get; set; }

        /// <summary>
        /// 注册资金
        /// </summary>
        public decimal? RegisterCapital { get; set; }

        /// <summary>
        /// 货币类型
        /// </summary>
        public string CurrencyCapital { get; set; }

        /// <summary>
        /// 注册货币单位
        /// </summary>
        public string RegCapitalUnit { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string InfoDeclarer { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string TelPhone { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactUser { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string EMail { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string SubType { get; set; }

        /// <summary>
        /// 平台审核人
        /// </summary>
        public string PlatformVerifier { get; set; }

        /// <summary>
        /// 资质认定时间
        /// </summary>
        public DateTime? ProvingTime { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        public string Updator { get; set; }

        public string UpdatorName { get; set; }

        /// <summary>
        /// 更新时间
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

        public string CreatorName { get; set; }

        /// <summary>
        /// 审核状态(0待审核，1审核通过，2审核不通过 )
        /// </summary>
        public int? AuditStatus { get; set; }

        /// <summary>
        /// 审核意见
        /// </summary>
        public string AuditDesc { get; set; }

        /// <summary>
        /// 审批时间
        /// </summary>
        public DateTime? AuditTime { get; set; }

        /// <summary>
        /// 审批人姓名
        /// </summary>
        public string AuditorName { get; set; }

        /// <summary>
        /// 审批ID
        /// </summary>
        public string Auditor { get; set; }

        /// <summary>
        /// 投标人特殊配置（Json格式）
        /// 例如：{"OldPWDSubDate":"2017-02-10","IsFullAcce":1,"OnlyLocalROOKey":0}
        /// </summary>
        public string AttConfig { get; set; }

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
        /// 是否在省内
        /// </summary>
        public int? IsProvince { get; set; }

        /// <summary>
        /// 公司地址
        /// </summary>
        public string CompanyAddress { get; set; }

        /// <summary>
        /// 行政许可证书有效日期止
        /// </summary>
        public DateTime? IndustryRegTime { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string ContactUserPhone { get; set; }

        /// <summary>
        /// 公司网址
        /// </summary>
        public string CompanyWeb { get; set; }

        /// <summary>
        /// 行政许可证书有效日期起
        /// </summary>
        public DateTime? IndustryCardTime { get; set; }


        /// <summary>
        /// 法定代表人姓名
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
        /// 主体类型
        /// </summary>
        public string SubjectType { get; set; }

        /// <summary>
        /// 请求办理业务类型
        /// </summary>
        public string UserType { get; set; }

        /// <summary>
        /// 地区名称
        /// </summary>
        public string RegionName { get; set; }
        /// <summary>
        /// 行业代码名称
        /// </summary>
        public string IndustryCodeName { get; set; }
        /// <summary>
        /// 单位权属类型名称
        /// </summary>
        public string CompanyTypeName { get; set; }

        /// <summary>
        /// CA绑定Id，逗号分割
        /// </summary>
        public string BidderIds { get; set; }

        /// <summary>
        /// 备用联系人
        /// </summary>
        public string SpareContractUser { get; set; }

        /// <summary>
        /// 备用联系人电话
        /// </summary>
        public string SpareContractUserPhone { get; set; }

        /// <summary>
        /// 财务负责人
        /// </summary>
        public string FinancePerson { get; set; }

        /// <summary>
        /// 财务负责人电话
        /// </summary>
        public string FinancePhone { get; set; }

        /// <summary>
        /// 是否有代理机构
        /// </summary>
        public int IsPublishWeb { get; set; }

        /// <summary>
        /// 招标信息媒体
        /// </summary>
        public string TenderMedia { get; set; }

        /// <summary>
        /// 是否设为手机端默认账户
        /// </summary>
        public string IsSetPhone { get; set; }

        /// <summary>
        /// 企业QQ群
        /// </summary>
        public string QQGroup { get; set; }

        /// <summary>
        /// 公司电话
        /// </summary>
        public string CompanyTel { get; set; }

        /// <summary>
        /// 操作类型，1：添加关联，0：取消关联
        /// </summary>
        public bool IsAddUserAgency { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserAgencyID { get; set; }

        /// <summary>
        /// 是否三证合一--1代表是三证合一
        /// </summary>
        public string IsThreeOne { get; set; }
    }
}
