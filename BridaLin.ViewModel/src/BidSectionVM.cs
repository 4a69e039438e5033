/*
 * Carries one tender section's settings and state as a plain data object: its identity and owning
 * project, opening and evaluation times and places, price figures, workflow flags coded as
 * integers, and the people assigned to the opening. It inherits from BaseVM and has no behaviour
 * of its own, so every rule about which codes are valid is kept by the code that fills and reads
 * it. ProjectVM holds a list of these sections, and MultBidSectionOfferVM holds a current section
 * plus the sections to sync with it. Bidder records point back to a section through a string
 * BidSectionID, not through an object reference.
 */
using System;
using System.Xml.Serialization;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// XmlSerializer writes an instance as a TB_BidSection root element. Members tagged with
    /// XmlElement use the given names, which here equal the property names. Untagged public
    /// properties and the public field OperationType are still written under their own names,
    /// because XmlSerializer includes every public read/write member not marked XmlIgnore. Element
    /// names are matched case-sensitively when reading. On deserialization the parameterless
    /// constructor runs first, so IsFreeEvalBid and IsHideLogoReport start at 1, IsShowOpenResult
    /// at 0 and OperationType at 4. An element absent from the input leaves that starting value in
    /// place, and other non-nullable numbers stay 0.
    /// </summary>
    [XmlRoot(ElementName = "TB_BidSection")]
    public class BidSectionVM : BaseVM
    {
        /// <summary>
        /// 数据表主键标识
        /// </summary>
        [XmlElement(ElementName = "BidSectionID")]
        public string BidSectionID { get; set; }
        /// <summary>
        /// 所属工程ID
        /// </summary>
        [XmlElement(ElementName = "ProjectID")]
        public string ProjectID { get; set; }
        /// <summary>
        /// 标段编号
        /// </summary>
        [XmlElement(ElementName = "BidSectionNum")]
        public string BidSectionNum { get; set; }
        /// <summary>
        /// 标段名称
        /// </summary>
        [XmlElement(ElementName = "BidSectionName")]
        public string BidSectionName { get; set; }
        /// <summary>
        /// 标段类型(0施工,5货物,7工程类,8服务类)
        /// </summary>
        [XmlElement(ElementName = "ProjectType")]
        public int ProjectType { get; set; }
        /// <summary>
        /// 投标保证金纯数字金额
        /// </summary>
        [XmlElement(ElementName = "DepositAmount")]
        public string DepositAmount { get; set; }
        /// <summary>
        /// 标段范围
        /// </summary>
        [XmlElement(ElementName = "SectionContent")]
        public string SectionContent { get; set; }
        /// <summary>
        /// 中标标段赋值
        /// </summary>
        [XmlElement(ElementName = "WinnerBindder")]
        public string WinnerBindder { get; set; }
        /// <summary>
        /// 监督员
        /// </summary>
        [XmlElement(ElementName = "SupervisionID")]
        public string SupervisionID { get; set; }
        /// <summary>
        /// 报价方式(0默认1单价2综合单价)
        /// </summary>
        [XmlElement(ElementName = "QuoteType")]
        public int? QuoteType { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        [XmlElement(ElementName = "Unit")]
        public string Unit { get; set; }
        /// <summary>
        /// 中标价格
        /// </summary>
        [XmlElement(ElementName = "WinnerAmount")]
        public decimal? WinnerAmount { get; set; }
        /// <summary>
        /// 是否两阶段开标(是1，否0，仅国际业务使用)
        /// </summary>
        [XmlElement(ElementName = "IsTwoStage")]
        public int? IsTwoStage { get; set; }
        /// <summary>
        /// 一阶段开标先后顺序(仅国际业务使用)
        /// </summary>
        [XmlElement(ElementName = "PackageOrder")]
        public int? PackageOrder { get; set; }
        /// <summary>
        /// 开标日期
        /// </summary>
        [XmlElement(ElementName = "OpenDate")]
        public DateTime? OpenDate { get; set; }
        /// <summary>
        /// 开标地点
        /// </summary>
        [XmlElement(ElementName = "OpenAddress")]
        public string OpenAddress { get; set; }
        /// <summary>
        /// 评标截止时间
        /// </summary>
        [XmlElement(ElementName = "EvalDate")]
        public DateTime? EvalDate { get; set; }
        /// <summary>
        /// 开标结果是否通知所有投标人
        /// </summary>
        [XmlElement(ElementName = "EvalState")]
        public int? EvalState { get; set; }
        ///// <summary>
        ///// 提前投标截止时间
        ///// </summary>
        public DateTime? EvalBidStopTime { get; set; }
        /// <summary>
        /// 评标地点
        /// </summary>
        [XmlElement(ElementName = "EvalAddress")]
        public string EvalAddress { get; set; }
        /// <summary>
        /// 开标情况是否已完成(0否1是)
        /// </summary>
        [XmlElement(ElementName = "OpenEvalState")]
        public int? OpenEvalState { get; set; }
        /// <summary>
        /// 是否设置控制价
        /// </summary>
        [XmlElement(ElementName = "IsHaveControlPrice")]
        public int? IsHaveControlPrice { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement(ElementName = "Remark")]
        public string Remark { get; set; }
        /// <summary>
        /// 控制价
        /// </summary>
        [XmlElement(ElementName = "ControlPrice")]
        public decimal? ControlPrice { get; set; }
        /// <summary>
        /// 唱标人
        /// </summary>
        [XmlElement(ElementName = "OpenPerson")]
        public string OpenPerson { get; set; }
        /// <summary>
        /// 抽签人
        /// </summary>
        [XmlElement(ElementName = "EvalPerson")]
        public string EvalPerson { get; set; }
        ///// <summary>
        ///// 标段流程权限 0：主持人 1：唱标人 2：监督人
        ///// </summary>
        [XmlElement(ElementName = "PreStatus")]
        public int? PreStatus { get; set; }
        ///// <summary>
        ///// 创建人
        ///// </summary>
        [XmlElement(ElementName = "Creator")]
        public string Creator { get; set; }
        ///// <summary>
        ///// 创建时间
        ///// </summary>
        [XmlElement(ElementName = "CreateTime")]
        public DateTime? CreateTime { get; set; }
        ///// <summary>
        ///// 修改人
        ///// </summary>
        [XmlElement(ElementName = "Updator")]
        public string Updator { get; set; }
        ///// <summary>
        ///// 修改时间
        ///// </summary>
        [XmlElement(ElementName = "UpdateTime")]
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// (1:在投标人范围内评标 2：国家范围内评标)
        /// </summary>
        [XmlElement(ElementName = "BidRange")]
        public string BidRange { get; set; }
        /// <summary>
        /// (1:"一次定标"  2:"初步评审与详细评审定标模式"  )
        /// </summary>
        [XmlElement(ElementName = "AuditType")]
        public int? AuditType { get; set; }
        /// <summary>
        /// 是否需要开标
        /// </summary>
        [XmlElement(ElementName = "IsNeedOpen")]
        public int IsNeedOpen { get; set; }
        /// <summary>
        /// 是否隐藏专家信息
        /// </summary>
        [XmlElement(ElementName = "IsHideExperter")]
        public int IsHideExperter { get; set; }
        /// <summary>
        /// 是否隐藏投标人信息
        /// </summary>
        [XmlElement(ElementName = "IsHideBid")]
        public int IsHideBid { get; set; }
        /// <summary>
        /// 流标原因
        /// </summary>
        [XmlElement(ElementName = "FailReason")]
        public string FailReason { get; set; }
        /// <summary>
        /// 评审完成原因
        /// </summary>
        [XmlElement(ElementName = "FinishReason")]
        public string FinishReason { get; set; }
        /// <summary>
        /// 招标澄清时间下限(天)
        /// </summary>
        [XmlElement(ElementName = "BidTimeInterval")]
        public int? BidTimeInterval { get; set; }
        /// <summary>
        /// 投标参考价(保存时的临时投标参考价)
        /// </summary>
        public decimal? ReferencePrice { get; set; }
        /// <summary>
        /// 预留金(保存时的临时预留金)
        /// </summary>
        public decimal? YuLiuJin { get; set; }
        /// <summary>
        /// 暂定价
        /// </summary>
        public decimal? ZanDingJia { get; set; }
        /// <summary>
        /// 评审方法
        /// </summary>
        public string EvalMethodID { get; set; }
        /// <summary>
        /// 预审结果
        /// </summary>
        public string PreResult { get; set; }
        /// <summary>
        /// 招标公告
        /// </summary>
        public string BulletinContent { get; set; }
        /// <summary>
        /// 0预审专家，1复审专家
        /// </summary>
        public int? PreEvalRole { get; set; }
        /// <summary>
        /// 标段来源id，区分多个环境之间的标段
        /// </summary>
        [XmlElement(ElementName = "SectionSourceID")]
        public string SectionSourceID { get; set; }

        /// <summary>
        /// Mapped to the element TendProjectId, with a lower-case d in Id. XML names must match
        /// exactly, so input spelled TendProjectID, the way EnterpriseTemplateVM spells its member,
        /// would not fill this property and it would stay null. The value is a plain string with no
        /// format check. It sits beside SectionSourceID, whose comment ties it to telling sections
        /// apart across environments, but nothing in this class keeps the two consistent; any
        /// pairing is made by the code that fills them.
        /// </summary>
        [XmlElement(ElementName = "TendProjectId")]
        public string TendProjectId { get; set; }

        /// <summary>
        /// Unlike ProjectVM.IsOnline, which is a plain int, this flag is int?, so a section can
        /// carry null as well as a number. XmlSerializer writes a null here as an empty IsOnline
        /// element with xsi:nil set to true, and reads such an element back as null rather than 0.
        /// Code that copies the project value onto a section, or the reverse, has to choose what
        /// null becomes, for example through GetValueOrDefault, which turns null into 0. The same
        /// holds for IsUseCA just below, which is int? here but int on ProjectVM.
        /// </summary>
        [XmlElement(ElementName = "IsOnline")]
        public int? IsOnline { get; set; }
        /// <summary>
        // 有无Ca //1有
        /// </summary>
        [XmlElement(ElementName = "IsUseCA")]
        public int? IsUseCA { get; set; }

        /// <summary>
        /// 是否已摇号
        /// </summary>
        [XmlElement(ElementName = "IsBiddingByLaw")]
        public int IsBiddingByLaw { get; set; }

        /// <summary>
        /// 是否直接谈判标段
        /// </summary>
        [XmlElement(ElementName = "IsNegotiation")]
        public int IsNegotiation { get; set; }

        /// <summary>
        /// 发布投标人名单
        /// </summary>
        [XmlElement(ElementName = "IsPublishAllBidderList")]
        public int IsPublishAllBidderList { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        [XmlElement(ElementName = "VersionNum")]
        public string VersionNum { get; set; }
        /// <summary>
        /// 网络连接方式0：FTP,1：数据库
        /// </summary>
        public int ConnectMode { get; set; }
        /// <summary>
        /// FTP帐户信息
        /// </summary>
        public string FileTransferInfo { get; set; }
        /// <summary>
        /// 是否开启商务标1：是2：否
        /// </summary>
        public int IsOpenBusinessBid { get; set; }
        /// <summary>
        /// 判断是否通过并退出
        /// </summary>
        public int? IsPass { get; set; }
        /// <summary>
        /// 通过的阶段Id
        /// </summary>
        public string PassedStepId { get; set; }

        /// <summary>
        /// EnterpriseID, like several other members such as ReferencePrice, ConnectMode and
        /// EvalBidStopTime, carries no XmlElement attribute, yet XmlSerializer still writes and
        /// reads it under the element name EnterpriseID because it is a public read/write property.
        /// Adding XmlIgnore would drop it from the exchanged XML, and renaming the property would
        /// change the element name, so either change alters what the receiving side sees.
        /// ProjectVM, UserInfoVM, BidderRecordVM, EnterpriseTemplateVM and the workflow node models
        /// also declare an EnterpriseID string; no code in these models copies it from one to
        /// another.
        /// </summary>
        public string EnterpriseID { get; set; }
        /// <summary>
        /// 项目属性(0施工类,1货物类,2服务类)
        /// </summary>
        public int ProjectProperty { get; set; }

        /// <summary>
        /// 投标文件变更Id
        /// </summary>
        public string NewTenderFileChangeId { get; set; }
        /// <summary>
        /// 是否是澄清标 0否1是
        /// </summary>
        public int IsConsultation { get; set; }

        /// <summary>
        /// 标段投标方式：1-拍卖,2-挂牌,0-其它
        /// </summary>
        public int TenderWayType { get; set; }

        /// <summary>
        /// 是否运行互审互认工具（0、不运行；1、运行方案A；2、运行方案B）
        /// </summary>
        public int IsRunHSTTool { get; set; }
        /// <summary>
        /// 专家主场控制（0:不能进入专家主场,1:能进入专家主场）
        /// </summary>
        public int IsRemoteBid { get; set; }
        /// <summary>
        /// 投标文件是否需要电子签章(0不需要,1需要)
        /// </summary>
        public int IsESign { get; set; }
        /// <summary>
        /// 完全线下项目(0否，1是)
        /// </summary>
        public int IsAllOffline { get; set; }
        /// <summary>
        /// 是否允许手工排序(0不允许,1允许)
        /// </summary>
        public int IsManualRanking { get; set; }
        /// <summary>
        /// 是否允许手工录入基准价(0不允许,1允许)
        /// </summary>
        public int IsManualJZJ { get; set; }
        /// <summary>
        /// 基准价
        /// </summary>
        public decimal JZJValue { get; set; }
        /// <summary>
        /// 标段投标方式名称
        /// </summary>
        public string TendWaysName { get; set; }
        /// <summary>
        /// 评标截止时间
        /// </summary>
        public DateTime? EvalBidEndTime { get; set; }
        /// <summary>
        /// 所有标段的结果是否全部送审及审批后方可正式发布
        /// </summary>
        public int IsSummaryAllResults { get; set; }
        /// <summary>
        /// 是否两轮报价
        /// </summary>
        public int IsNeedTwoRoundQuote { get; set; }
        /// <summary>
        /// 第2轮报价需要上传的报价表截止时间
        /// </summary>
        public DateTime? DeadLine { get; set; }
        /// <summary>
        /// 第2轮报价需要上传的报价表
        /// </summary>
        public string QuoteContent { get; set; }
        /// <summary>
        /// 加密方式0.传统加密1.国密
        /// </summary>
        public int EncryptType { get; set; }

        /// <summary>
        /// ProjectSourceID is an untagged string that ProjectVM also declares; nothing in these
        /// models copies one into the other, and ProjectVM.Clone leaves it null on the copy. The
        /// bool IsSelected below serializes as true or false and starts false. Several later
        /// members are non-nullable numbers, such as JZJValue, IsManualJZJ and ProjSourceType, so a
        /// section that never had them set reads as 0, exactly like one explicitly set to 0. The
        /// nullable ones, such as IsAudit and TechnologyValueDiff, keep that difference by staying
        /// null until assigned.
        /// </summary>
        public string ProjectSourceID { get; set; }
        /// <summary>
        /// 父子标，标段是否为子标
        /// </summary>
        public bool IsSelected { get; set; }
        /// <summary>
        /// 记取价格公式
        /// </summary>
        public string PriceFormula { get; set; }
        /// <summary>
        /// 是否进行审核流程 0:不需要审核流程 1：需要审核流程
        /// </summary>
        public int? IsAudit { get; set; }
        /// <summary>
        /// 是否需要同步到主环境(0 否 1 是)
        /// </summary>
        public int? IsItemSynToOther { get; set; }

        /// <summary>
        /// 技术标分差
        /// </summary>
        public int? TechnologyValueDiff { get; set; }
        /// <summary>
        /// 标段变更备注
        /// </summary>
        public string NOTICE_NAME { get; set; }
        /// <summary>
        /// 监督人
        /// </summary>
        public string Inspector { get; set; }
        /// <summary>
        /// 业主代表Name
        /// </summary>
        public string YeZhuRep { get; set; }
        /// <summary>
        /// 记录人Name
        /// </summary>
        public string JiBiaoRen { get; set; }
        /// <summary>
        /// 唱标人Name
        /// </summary>
        public string ChangBiaoRen { get; set; }
        /// <summary>
        /// 资格审查委员会ID
        /// </summary>
        public Guid QualEvalCommitteeId { get; set; }
        /// <summary>
        /// 工程项目来源
        /// （0==市级中心，weixin_api中站点，1==公司，5==长期站）
        /// </summary>
        public int ProjSourceType { get; set; }
        /// <summary>
        /// 0 空白正式 1空白备案 2备案 3 查看
        /// </summary>
        public int OperationType = 4;
        /// <summary>
        /// 是否市中心项目
        /// </summary>
        public int IsDORMENEXProject { get; set; }

        /// <summary>
        /// //是否进行专家录入
        /// </summary>
        public int IsExpertRecord { get; set; }
        /// <summary>
        /// 迁移入口是否已经启用
        /// （未导入的情况取IsExpertRecord存储的值）
        /// </summary>
        public int ExpertRecordStatus { get; set; }

        /// <summary>
        /// 是否设备竞价包(0否，1是)
        /// </summary>
        public int IsEquipmentClearBid { get; set; }

        /// <summary>
        /// 是否先评审后投标食品(0否，1是)
        /// </summary>
        public int IsFreeEvalBid { get; set; } = 1;
        /// <summary>
        /// 是否不显示企业Logo中PKPM报表右上角（0 显示 1 不显示）
        /// </summary>
        public int IsHideLogoReport { get; set; } = 1;

        /// <summary>
        /// 是否开石阶段公布信息 0否,1是
        /// </summary>
        public int? IsShowOpenResult { get; set; } = 0;

        /// <summary>
        /// 是否是政府转方保障房（0否，1是）
        /// </summary>
        public int IsHFSZProject { get; set; }
    }
}
