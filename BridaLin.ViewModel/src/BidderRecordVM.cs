/*
 * Holds one bidder's record within one section: bidder and section identifiers, opening order,
 * sign-in and decryption state, bid and discount amounts, score and ranking, a state code, contact
 * details, union partner details, platform exchange fields and second-round quote figures. It has
 * no behaviour, and every code value listed in the comments is kept by the callers that set it.
 * The record links to its section through the string BidSectionID, matching
 * BidSectionVM.BidSectionID by value only. Figures such as DiscountBidderAmount, Ranking and
 * AgainTotalScore are stored, not computed here from BidderAmount, DiscountRatio or AgainScore.
 */
using System;
using System.Xml.Serialization;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// XmlSerializer writes the record as TB_BidderRecord. Members with XmlElement use those names;
    /// the rest are still serialized under their property names. The string property
    /// BidderOfferPrice shares its name with the BidderOfferPrice class, but here it is only text
    /// and travels as one element value. DecryptDate is a non-nullable DateTime, so a record where
    /// it was never set carries DateTime.MinValue and writes that value rather than leaving the
    /// element out. The State code 5 and the int IsRejection flag are separate members, and nothing
    /// here keeps them in step.
    /// </summary>
    [XmlRoot(ElementName = "TB_BidderRecord")]
    public class BidderRecordVM : BaseVM
    {
        /// <summary>
        /// 数据表主键标识
        /// </summary>
        [XmlElement(ElementName = "RecordID")]
        public string RecordID { get; set; }
        /// <summary>
        /// 投标人
        /// </summary>
        [XmlElement(ElementName = "BidderID")]
        public string BidderID { get; set; }
        /// <summary>
        /// 标段
        /// </summary>
        [XmlElement(ElementName = "BidSectionID")]
        public string BidSectionID { get; set; }
        /// <summary>
        /// 开标序号
        /// </summary>
        [XmlElement(ElementName = "SortNumber")]
        public int? SortNumber { get; set; }
        /// <summary>
        ///投标人姓名 
        /// </summary>
        [XmlElement(ElementName = "HideName")]
        public string HideName { get; set; }
        /// <summary>
        /// 投标时间
        /// </summary>
        [XmlElement(ElementName = "BidderDate")]
        public DateTime? BidderDate { get; set; }
        /// <summary>
        /// 是否签到
        /// </summary>
        [XmlElement(ElementName = "IsSign")]
        public int? IsSign { get; set; }
        /// <summary>
        /// 签到时间
        /// </summary>
        [XmlElement(ElementName = "SignTime")]
        public DateTime? SignTime { get; set; }
        /// <summary>
        /// 投标价格
        /// </summary>
        [XmlElement(ElementName = "BidderAmount")]
        public decimal? BidderAmount { get; set; }
        /// <summary>
        /// 对应投标书的开标参数
        /// </summary>
        [XmlElement(ElementName = "BidderOfferPrice")]
        public string BidderOfferPrice { get; set; }
        /// <summary>
        /// 是否中标人
        /// </summary>
        [XmlElement(ElementName = "IsWinner")]
        public int? IsWinner { get; set; }

        /// <summary>
        /// 评标得分
        /// </summary>
        [XmlElement(ElementName = "Score")]
        public decimal? Score { get; set; }

        /// <summary>
        /// 投标人状态(0无效投标，虽然可以进行报价但是不能参与评标1有效投标 2弃权 3中标 4放弃中标  5废标6流标)
        /// </summary>
        [XmlElement(ElementName = "State")]
        public int? State { get; set; }

        /// <summary>
        /// 投标人在开标阶段的备注,用于记录投标人不能签到,不能解密的原因
        /// </summary>
        [XmlElement(ElementName = "Remark")]
        public string Remark { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        [XmlElement(ElementName = "Creator")]
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement(ElementName = "CreateTime")]
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        [XmlElement(ElementName = "Updator")]
        public string Updator { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [XmlElement(ElementName = "UpdateTime")]
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 判断投标人是否已经提交(0未提交 1已提交)
        /// </summary>
        public int? IsSubmit { get; set; }
        /// <summary>
        /// 判断投标人是否已经被通过并退出(0未通过 1已通过)
        /// </summary>
        public int? IsPass { get; set; }
        /// <summary>
        /// 投标人最后所在的开标阶段Id
        /// </summary>
        public string PassedStepId { get; set; }

        /// <summary>
        /// 投标排名
        /// </summary>
        public int? Ranking { get; set; }

        /// <summary>
        /// 是否已解密
        /// </summary>
        public int? IsDecrypt { get; set; }

        /// <summary>
        /// IsUpload is a non-nullable int with no doc comment; it reads 0 until set, and also when
        /// its element is absent from XML input. Unlike IsDecrypt and IsSubmit, it cannot hold
        /// null. Likewise CandidateRanking further down is a plain int while Ranking is int?, so
        /// only Ranking can show that no rank was given.
        /// </summary>
        public int IsUpload { get; set; }

        /// <summary>
        /// 解密时间
        /// </summary>
        public DateTime DecryptDate { get; set; }

        /// <summary>
        /// 议标数据库
        /// </summary>
        public string BidderNagotiation { get; set; }

        /// <summary>
        /// 开标查询人是否有投标人的标书文件
        /// </summary>
        public int IsImportSuccess { get; set; }

        /// <summary>
        /// 招标人设置的折扣率
        /// </summary>
        public decimal? DiscountRatio { get; set; }
        /// <summary>
        /// 折后价 DiscountTotalPrice
        /// </summary>
        public decimal? DiscountBidderAmount { get; set; }
        /// <summary>
        /// 标书文件名
        /// </summary>
        public string BidderName { get; set; }
        /// <summary>
        /// 业务接口临时记录投标人标书文件ID
        /// </summary>
        public string SynchronousID { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string ContactPhone { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactPerson { get; set; }
        /// <summary>
        /// 所在公司
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 企业代码
        /// </summary>
        public string EnterpriseID { get; set; }
        /// <summary>
        /// 操作人员审核状态(0未审核 1已审核)
        /// </summary>
        public int? OperatorAuditStatus { get; set; }
        /// <summary>
        /// 是否废标(0否 1是)
        /// </summary>
        public int IsRejection { get; set; }
        /// <summary>
        /// 废标时间
        /// </summary>
        public DateTime? RejectionTime { get; set; }
        /// <summary>
        /// 项目经理姓名(临时变量供远程签到界面读取)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// SignNumber is nullable and has no doc comment; it is separate from the IsSign flag and
        /// from SortNumber, and nothing here derives one from another.
        /// </summary>
        public int? SignNumber { get; set; }

        /// <summary>
        /// Series is a free string with no format check; it starts null.
        /// </summary>
        public string Series { get; set; }

        /// <summary>
        /// 投标人让价
        /// </summary>
        public decimal PriceReduction { get; set; }

        /// <summary>
        /// 标书序号
        /// </summary>
        public int SerialNumber { get; set; }
        /// <summary>
        /// 标书通过的阶段Id
        /// </summary>
        public string StepID { get; set; }

        /// <summary>
        /// 开标排序投标文件解密秘钥进行加密0否,1:是
        /// </summary>
        public string FileDecryptKey { get; set; }
        /// <summary>
        ///  是否需要退回(可退回重传!IsOnline=1有加密文件没有投标文件用到这个字段)
        /// </summary>
        public string IsReturnFile { get; set; }
        /// <summary>
        ///  1已参与报价(开始报价阶段)
        /// </summary>
        public int? IsEnterPrice { get; set; }

        /// <summary>
        /// bSelected uses explicit get and set accessor lines but is still an auto-property; it
        /// starts false, and XmlSerializer writes it as true or false under the name bSelected.
        /// </summary>
        public bool bSelected
        {
            get;
            set;
        }
        /// <summary>
        /// 交易公共平台唯一编号
        /// </summary>
        public string TENDER_PROJECT_CODE
        {
            // The upper-case members from here on are all strings, including the time and code
            // values, so no date parsing or format check happens here; callers store and read the
            // text as given.
            get;
            set;
        }
        /// <summary>
        /// 招标文件网上下载时间
        /// </summary>
        public string BID_DOC_DOWNLOAD_TIME
        {
            // BID_DOC_DOWNLOAD_TIME, MARGIN_RECEIVE_TIME and CHECKIN_TIME hold times as text,
            // whereas SignTime and BidderDate are DateTime?; any conversion between the two kinds
            // is left to the calling code.
            get;
            set;
        }
        /// <summary>
        /// 保证金支付形式
        /// </summary>
        public string MARGIN_PAY_FORM
        {
            get;
            set;
        }
        /// <summary>
        /// 保证金到账时间
        /// </summary>
        public string MARGIN_RECEIVE_TIME
        {
            get;
            set;
        }

        /// <summary>
        /// 联合体企业名称
        /// </summary>
        public string UNION_ENTERPRISE_NAME
        {
            // The four union members are independent nullable strings; a record can carry a union
            // name without a code or contact, and nothing here requires them to be set together.
            get;
            set;
        }

        /// <summary>
        /// 联合体企业信用代码
        /// </summary>
        public string UNION_ORGAN_SET_CODE
        {
            get;
            set;
        }

        /// <summary>
        /// 联合体负责人姓名
        /// </summary>
        public string UNION_CONTACT_NAME
        {
            get;
            set;
        }

        /// <summary>
        /// 联合体负责人电话
        /// </summary>
        public string UNION_CONTACT_PHONE
        {
            get;
            set;
        }
        /// <summary>
        /// 投标文件版本
        /// </summary>
        public string BIDDER_INFO_VERSION { get; set; }
        /// <summary>
        /// 币种
        /// </summary>
        public string PRICE_CURRENCY { get; set; }
        /// <summary>
        /// 开标时限	
        /// </summary>
        public string TIME_LIMIT { get; set; }
        /// <summary>
        /// 签到时间
        /// </summary>
        public string CHECKIN_TIME { get; set; }
        /// <summary>
        /// 机器对应的Mac
        /// </summary>
        public string MACHINEMAC { get; set; }
        /// <summary>
        /// 文件Mac
        /// </summary>
        public string FILE_MACCODE { get; set; }
        /// <summary>
        /// 平台简要名称（ JYPT_HYJD、JYPT_HBJD、JYPT_WNJD等）
        /// </summary>
        public string PLATFORM_CODE { get; set; }
        /// <summary>
        /// 数据更新时间戳
        /// </summary>
        public string DATA_TIMESTAMP { get; set; }
        /// <summary>
        /// 投标单位全程电子化交易统一报文编号
        /// </summary>
        public string BIDDER_GUID { get; set; }
        /// <summary>
        /// 是否可以参与远程开标(0 否 1 是)
        /// </summary>
        public int? IsRemoteBid { get; set; }
        /// <summary>
        /// 候选人排名
        /// </summary>
        public int CandidateRanking { get; set; }
        /// <summary>
        /// 第一次报价附件关联ID(ItemQuote)
        /// </summary>
        public string  ItemQuoteAttRelaId_First { get; set; }
        /// <summary>
        /// 第一次报价附件name
        /// </summary>
        public string ItemQuoteAttRelaName_First { get; set; }
        /// <summary>
        /// 未通过的阶段（1：投标阶段，2：开标记录阶段）
        /// </summary>
        public int? NotPassStage { get; set; }
        /// <summary>
        /// 第二次报价
        /// </summary>
        public decimal? AgainAmount { get; set; }
        /// <summary>
        /// 第二次报价得分
        /// </summary>
        public decimal? AgainScore { get; set; }
        /// <summary>
        /// 第二次报价排名
        /// </summary>
        public int? AgainRanking { get; set; }
        /// <summary>
        /// 第二次报价总得分
        /// </summary>
        public decimal? AgainTotalScore { get; set; }
    }
}
