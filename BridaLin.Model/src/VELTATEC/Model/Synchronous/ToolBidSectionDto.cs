using System;
using System.Xml.Serialization;
using BridaLin.Model;

namespace VELTATEC.Model.Synchronous
{
    /// <summary>
    /// Lot summary used in project lists and push payloads. Most times and flags are plain strings,
    /// so callers do their own parsing and must handle empty values. The XmlElement names here
    /// match the property names, so renaming a property alone changes nothing on the wire, but
    /// renaming the ElementName does.
    /// </summary>
    [Serializable]
    public class ToolBidSectionDto
    {
        /// <summary>
        /// 标段ID(前端)
        /// </summary>
        public string NewBidSectionId { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionId { get; set; }
        /// <summary>
        /// 标段编号
        /// </summary>
        public string BidSectionNo { get; set; }
        /// <summary>
        /// 标段名称
        /// </summary>
        public string BidSectionName { get; set; }
        /// <summary>
        /// 开标时间
        /// </summary>
        public string OpenBidTime { get; set; }
        /// <summary>
        /// 是否资格预审
        /// </summary>
        public string IsPrePart { get; set; }
        /// <summary>
        /// 是否线上售标
        /// </summary>
        public string FileSaleStatus { get; set; }
        /// <summary>
        /// 截止报名时间（开标前三天）
        /// </summary>
        public string AfterOpenBidTime { get; set; }
        /// <summary>
        /// 是否网上开标
        /// </summary>
        [XmlElement(ElementName = "IsOnLine")]
        public int IsOnLine { get; set; }
        /// <summary>
        /// 是否要求投标人提供CA数字证书
        /// </summary>
        [XmlElement(ElementName = "IsUseCA")]
        public int? IsUseCA { get; set; }
        /// <summary>
        /// 评标服务器使用方案
        /// </summary>
        [XmlElement(ElementName = "IsBiddingByLaw")]
        public int? IsBiddingByLaw { get; set; }
        /// <summary>
        /// 是否谈判定标
        /// </summary>
        [XmlElement(ElementName = "IsNegotiation")]
        public int? IsNegotiation { get; set; }
        /// <summary>
        /// 开启解密
        /// </summary>
        [XmlElement(ElementName = "OpenDecipheringTime")]
        public string OpenDecipheringTime { get; set; }
        /// <summary>
        /// 代理机构联系人
        /// </summary>
        [XmlElement(ElementName = "TenderName")]
        public string TenderName { get; set; }
        /// <summary>
        /// 代理机构名称
        /// </summary>
        [XmlElement(ElementName = "TendAgencyOrgName")]
        public string TendAgencyOrgName { get; set; }
        /// <summary>
        /// 澄清截止时间
        /// </summary>
        public string InvitationReplayEndTime { get; set; }
        /// <summary>
        /// 项目编码
        /// </summary>
        public string TendProjectNo { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string TendProjectName { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string TendProjectId { get; set; }
        /// <summary>
        /// 项目类型
        /// </summary>
        public string ProjectTypeCode { get; set; }
        /// <summary>
        /// 招标类型
        /// </summary>
        public string TendWaysName { get; set; }
        /// <summary>
        /// 招标文件领取开始时间
        /// </summary>
        public string TendFileGetStartTime { get; set; }
        /// <summary>
        /// 招标文件领取截止时间
        /// </summary>
        public string TendFileGetEndTime { get; set; }
        /// <summary>
        /// 投标文件截止时间
        /// </summary>
        public string BidFileSubmitEndTime { get; set; }
        /// <summary>
        /// 项目状态
        /// </summary>
        public string ProjectStatus { get; set; }
        /// <summary>
        /// 项目异常
        /// </summary>
        public string IsException { get; set; }
        /// <summary>
        /// 项目异常原因
        /// </summary>
        public string ExpName { get; set; }
        /// <summary>
        /// 开标地点
        /// </summary>
        [XmlElement(ElementName = "OpenBidPlace")]
        public string OpenBidPlace { get; set; }
        /// <summary>
        /// 评标地点
        /// </summary>
        [XmlElement(ElementName = "ReviewBidPlace")]
        public string ReviewBidPlace { get; set; }
        /// <summary>
        /// 保证金额
        /// </summary>
        [XmlElement(ElementName = "DepositFee")]
        public string DepositFee { get; set; }
        /// <summary>
        /// A plain int, so it defaults to 0 when the element is missing from the XML.
        /// </summary>
        [XmlElement(ElementName = "IsMakeTendFile")]
        public int IsMakeTendFile { get; set; }

        /// <summary>
        /// Kept as a string and sent under the element name "Number".
        /// </summary>
        [XmlElement(ElementName = "Number")]
        public string Number { get; set; }

        /// <summary>
        /// A non-nullable Guid, so it reads as Guid.Empty when it is missing.
        /// </summary>
        public Guid AgencyId { get; set; }

        /// <summary>
        /// 社会资本回复是否二次报价
        /// </summary>
        public string IsSecondBid { get; set; }

        /// <summary>
        /// 投标文件提交状态
        /// </summary>
        public string BidFileSubmitStatus { get; set; }

        /// <summary>
        /// 是否允许投标人下载打印
        /// </summary>
        [XmlElement(ElementName = "IsDownload")]
        public int IsDownload { get; set; }


        /// <summary>
        /// 金额确定状态：已确认，未确认，已提醒
        /// </summary>
        /// <returns></returns>
        [XmlElement(ElementName = "PayStatus")]
        public int PayStatus { get; set; }

        /// <summary>
        /// 报名截止时间，12小时
        /// </summary>
        /// <returns></returns>
        public string SignUpEndTime { get; set; }

        /// <summary>
        /// 招标公告
        /// </summary>
        /// <returns></returns>
        [XmlElement(ElementName = "BulletinContent")]
        public string BulletinContent { get; set; }


        /// <summary>
        /// 1未确认2已确认
        /// </summary>
        [XmlElement(ElementName = "ConfirmStatus")]
        public int ConfirmStatus { get; set; }

        /// <summary>
        /// 公告发布时间
        /// </summary>
        [XmlElement(ElementName = "BulletinIssueTime")]
        public string BulletinIssueTime { get; set; }

        /// <summary>
        /// 公告名称
        /// </summary>
        [XmlElement(ElementName = "BulletinName")]
        public string BulletinName { get; set; }

        /// <summary>
        /// 公告Id
        /// </summary>
        [XmlElement(ElementName = "BulletinId")]
        public Guid BulletinId { get; set; }

        /// <summary>
        /// 公告路径
        /// </summary>
        [XmlElement(ElementName = "BulletinViewURL")]
        public string BulletinViewURL { get; set; }

        /// <summary>
        /// 失败的唯一标识
        /// </summary>
        [XmlElement(ElementName = "QualExaminationWay")]
        public int QualExaminationWay { get; set; }

        /// <summary>
        /// 领取申请书地址
        /// </summary>
        [XmlElement(ElementName = "ApplayConfirmURL")]
        public string ApplayConfirmURL { get; set; }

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

    }
}
