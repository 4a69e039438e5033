using System;
using System.Xml.Serialization;


namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标人记录视图
    /// </summary>
    [XmlRoot("TB_Bidder")]
    public class BidderVM:BaseVM
    {
        #region 前端对应实体
        /// <summary>
        /// 主键
        /// </summary>
        [XmlElement(ElementName = "ID")]
        public string ID { get; set; }

        /// <summary>
        /// 投标人名称
        /// </summary>
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// 同步ID
        /// </summary>
        [XmlElement(ElementName = "SynchronousID")]
        public string SynchronousID { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        [XmlElement(ElementName = "ContactPhone")]
        public string ContactPhone { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        [XmlElement(ElementName = "ContactPerson")]
        public string ContactPerson { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        [XmlElement(ElementName = "Company")]
        public string Company { get; set; }

        /// <summary>
        /// 营业执照编号
        /// </summary>
        [XmlElement(ElementName = "BusinessLicense")]
        public string BusinessLicense { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement(ElementName = "Remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 投标人平台登录名
        /// </summary>
        [XmlElement(ElementName = "LoginID")]
        public string LoginID { get; set; }

        /// <summary>
        /// 关联企业ID(招标人）
        /// </summary>
        public string EnterpriseID { get; set; }

        /// <summary>
        ///创建人--将标段ID--》标段ID$$标段SourceID
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string Updator { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// 排序编号
        /// </summary>
        public int? SortNumber { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// 是否按手印:0否 1是 （业务服务使用）
        /// </summary>
        public int? IsSign { get; set; }

        /// <summary>
        /// 报价
        /// </summary>
        public string QuoteValue { get; set; }

        /// <summary>
        /// 第二次报价
        /// </summary>
        public string SecondOffer { get; set; }


        #endregion

        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }

        /// <summary>
        /// 标段sourceID
        /// </summary>
        public string SectionSourceID { get; set; }

        /// <summary>
        /// 单位标识码
        /// </summary>
        public string BIDDER_DANWEIGUID { get; set; }

        /// <summary>
        /// 单位标识类别 结合BIDDER_DANWEIGUID使用0 未知  1 法人单位编码 2 其他组织机构编码 3企业投资项目备案证1002
        /// </summary>
        public string BIDDER_CODE_TYPE { get; set; }

        /// <summary>
        /// 组织机构代码
        /// </summary>
        public string BIDDER_ORG_CODE { get; set; }

        /// <summary>
        /// Kept as a string; no set of allowed values is enforced here.
        /// </summary>
        public string BIDDER_ROLE { get; set; }

        /// <summary>
        /// 单位注册地区划编码
        /// </summary>
        public string BIDDER_REGION_CODE { get; set; }

        /// <summary>
        /// 投标联系人
        /// </summary>
        public string BID_MANAGER { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime BIDDER_INFO_VERSION { get; set; }

        /// <summary>
        /// 唯一码
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Shown in place of Name when the real name must be hidden.
        /// </summary>
        public string HideName { get; set; }

        /// <summary>
        /// 子项编号
        /// </summary>
        public string BisSectionNum { get; set; }
    }
}
