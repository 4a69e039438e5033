/*
 * Describes one bid section as a flat XML record that XmlSerializer writes under the root
 * TB_BidSection, together with values that have no XmlElement attribute, such as the selection
 * flag and the counters. Properties marked with XmlElement keep their XML name even if the
 * property is renamed. The unmarked ones are still serialized under their own property names, so
 * renaming them changes the XML. On reading, elements whose names do not match are skipped and the
 * property keeps its default, and text that cannot be parsed into an int, decimal, DateTime, bool
 * or Guid property makes the deserializer throw.
 */
using System;
using System.Xml.Serialization;
namespace BridaLin.ViewModel {
    /// <summary>
    /// TB_BidSection
    /// </summary>
    [XmlRoot(ElementName = "TB_BidSection")]
    public class BidSectionExport : BaseVM {
        /// <summary>
        /// ID
        /// </summary>
        [XmlElement(ElementName = "BidSectionID")]
        public string BidSectionID {
            // A null ID is left out of the output rather than written as an empty element.
            get;
            set;
        }
        /// <summary>
        /// 工程ID
        /// </summary>
        [XmlElement(ElementName = "ProjectID")]
        public string ProjectID {
            // Uses the same element name and string type as ProjectExport.ProjectID, so a section
            // record and a project record can be paired by comparing these values.
            get;
            set;
        }
        /// <summary>
        /// 标段编号
        /// </summary>
        [XmlElement(ElementName = "BidSectionNum")]
        public string BidSectionNum {
            get;
            set;
        }
        /// <summary>
        /// 标段名称
        /// </summary>
        [XmlElement(ElementName = "BidSectionName")]
        public string BidSectionName {
            get;
            set;
        }
        /// <summary>
        /// 工程类别
        /// </summary>
        [XmlElement(ElementName = "ProjectType")]
        public int ProjectType {
            // Not nullable, so it is always written; an unset value appears as 0 and cannot be
            // told apart from a real 0.
            get;
            set;
        }
        /// <summary>
        /// 投标保证金
        /// </summary>
        [XmlElement(ElementName = "DepositAmount")]
        public string DepositAmount {
            // Kept as text and never parsed here, unlike WinnerAmount and ControlPrice, which are
            // decimals and so go through XML's invariant number format on the way in and out.
            get;
            set;
        }
        /// <summary>
        /// 标段内容
        /// </summary>
        [XmlElement(ElementName = "SectionContent")]
        public string SectionContent {
            get;
            set;
        }
        /// <summary>
        /// 中标人
        /// </summary>
        [XmlElement(ElementName = "WinnerBindder")]
        public string WinnerBindder {
            get;
            set;
        }
        /// <summary>
        /// 监理（咨询）机构代理编号
        /// </summary>
        [XmlElement(ElementName = "SupervisionID")]
        public string SupervisionID {
            get;
            set;
        }
        /// <summary>
        /// 报价方式
        /// </summary>
        [XmlElement(ElementName = "QuoteType")]
        public Nullable<int> QuoteType {
            get;
            set;
        }
        /// <summary>
        /// 绝对价(元)/绝对价(元)下浮(%)
        /// </summary>
        [XmlElement(ElementName = "Unit")]
        public string Unit {
            get;
            set;
        }
        /// <summary>
        /// 状态
        /// </summary>
        [XmlElement(ElementName = "BidStateName")]
        public string BidStateName {
            get;
            set;
        }
        /// <summary>
        /// 中标金额
        /// </summary>
        [XmlElement(ElementName = "WinnerAmount")]
        public Nullable<decimal> WinnerAmount {
            // Decimal, so XmlSerializer writes and reads it with a dot as separator and no digit
            // grouping, whatever the machine culture.
            get;
            set;
        }
        /// <summary>
        /// 是否二阶段
        /// </summary>
        [XmlElement(ElementName = "IsTwoStage")]
        public Nullable<int> IsTwoStage {
            // The yes/no flags from here on are stored as nullable ints rather than bools, so a
            // reader must handle null as well as the numeric values.
            get;
            set;
        }
        /// <summary>
        /// 是否网上开评标
        /// </summary>
        [XmlElement(ElementName = "IsOnline")]
        public Nullable<int> IsOnline {
            get;
            set;
        }
        /// <summary>
        /// 是否使用CA
        /// </summary>
        [XmlElement(ElementName = "IsUseCA")]
        public Nullable<int> IsUseCA {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so callers must check HasValue before using it as a number; its XML name
        /// matches the property name.
        /// </summary>
        [XmlElement(ElementName = "PackageOrder")]
        public Nullable<int> PackageOrder {
            get;
            set;
        }
        /// <summary>
        /// 开标时间
        /// </summary>
        [XmlElement(ElementName = "OpenDate")]
        public Nullable<DateTime> OpenDate {
            // OpenDate and EvalDate are read and written in the XML date-time format, not a local
            // display format, and null means no time has been set.
            get;
            set;
        }
        /// <summary>
        /// 开标地点
        /// </summary>
        [XmlElement(ElementName = "OpenAddress")]
        public string OpenAddress {
            get;
            set;
        }
        /// <summary>
        /// 评标时间
        /// </summary>
        [XmlElement(ElementName = "EvalDate")]
        public Nullable<DateTime> EvalDate {
            get;
            set;
        }
        /// <summary>
        /// 评标地点
        /// </summary>
        [XmlElement(ElementName = "EvalAddress")]
        public string EvalAddress {
            get;
            set;
        }
        /// <summary>
        /// 开评标状态
        /// </summary>
        [XmlElement(ElementName = "OpenEvalState")]
        public Nullable<int> OpenEvalState {
            get;
            set;
        }
        /// <summary>
        /// 是否有控制价
        /// </summary>
        [XmlElement(ElementName = "IsHaveControlPrice")]
        public Nullable<int> IsHaveControlPrice {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement(ElementName = "Remark")]
        public string Remark {
            get;
            set;
        }
        /// <summary>
        /// 控制价
        /// </summary>
        [XmlElement(ElementName = "ControlPrice")]
        public Nullable<decimal> ControlPrice {
            // ControlPrice may hold a value even when IsHaveControlPrice is null or zero, since
            // nothing here ties the two together.
            get;
            set;
        }
        /// <summary>
        /// 开标人
        /// </summary>
        [XmlElement(ElementName = "OpenPerson")]
        public string OpenPerson {
            get;
            set;
        }
        /// <summary>
        /// 评标人
        /// </summary>
        [XmlElement(ElementName = "EvalPerson")]
        public string EvalPerson {
            get;
            set;
        }
        [XmlElement(ElementName = "PreStatus")]
        public Nullable<int> PreStatus {
            get;
            set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [XmlElement(ElementName = "Creator")]
        public string Creator {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        [XmlElement(ElementName = "CreateTime")]
        public Nullable<DateTime> CreateTime {
            get;
            set;
        }
        /// <summary>
        /// 更新人
        /// </summary>
        [XmlElement(ElementName = "Updator")]
        public string Updator {
            get;
            set;
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        [XmlElement(ElementName = "UpdateTime")]
        public Nullable<DateTime> UpdateTime {
            get;
            set;
        }
        /// <summary>
        /// 招标范围
        /// </summary>
        [XmlElement(ElementName = "BidRange")]
        public string BidRange {
            get;
            set;
        }
        /// <summary>
        /// 审查方式
        /// </summary>
        [XmlElement(ElementName = "AuditType")]
        public Nullable<int> AuditType {
            get;
            set;
        }

        /// <summary>
        /// 是否有开标环节
        /// </summary>
        [XmlElement(ElementName = "IsNeedOpen")]
        public int IsNeedOpen {
            // IsNeedOpen, IsHideExperter and IsHideBid are plain ints, so unlike the nullable
            // flags above they are always written, as 0 when never set.
            get;
            set;
        }

        /// <summary>
        /// 是否隐藏专家名单
        /// </summary>
        [XmlElement(ElementName = "IsHideExperter")]
        public int IsHideExperter {
            get;
            set;
        }

        /// <summary>
        /// 是否隐藏投标人信息
        /// </summary>
        [XmlElement(ElementName = "IsHideBid")]
        public int IsHideBid {
            get;
            set;
        }
        /// <summary>
        /// 工程编号
        /// </summary>
        [XmlElement(ElementName = "ProjectNumber")]
        public string ProjectNumber {
            // ProjectNumber, ProjectName and TenderName repeat project-level data on the section
            // record; they are separate copies, not read from a ProjectExport object.
            get;
            set;
        }
        /// <summary>
        /// 工程名称
        /// </summary>
        [XmlElement(ElementName = "ProjectName")]
        public string ProjectName {
            get;
            set;
        }
        /// <summary>
        /// 招标人
        /// </summary>
        [XmlElement(ElementName = "TenderName")]
        public string TenderName {
            get;
            set;
        }
        /// <summary>
        /// From here most properties have no XmlElement attribute, but they are still public
        /// read/write, so XmlSerializer writes each one under its property name, for example
        /// SortNumber.
        /// </summary>
        public string SortNumber {
            get;
            set;
        }
        /// <summary>
        /// 是否（00334902）
        /// </summary>
        public string IsSyn {
            get;
            set;
        }
        public string Number {
            get;
            set;
        }
        /// <summary>
        /// Written as lowercase true or false; on reading, 1 and 0 are accepted as well.
        /// </summary>
        public bool Selected {
            get;
            set;
        }
        /// <summary>
        /// 工程属性：施工--010101,勘察--010102,设计--010103,监理--010104,项目管理--010105
        /// 质保保险--010106,信贷保险--010107,货物--010108,服务--010109
        /// </summary>
        public int ProjectProperty {
            // An int, so it is always written; it is not checked against the listed codes.
            get;
            set;
        }
        /// <summary>
        /// 原批次管理中标段ID（本地附件ID）
        /// </summary>
        public string SectionSourceID {
            get;
            set;
        }
        /// <summary>
        /// 变更文件id
        /// </summary>
        public string NewTenderFileChangeId {
            get;
            set;
        }
        /// <summary>
        /// 解密时是否使用解密工具 0:不使用 1：使用(默认为0)
        /// </summary>
        public int IsRunHSTTool {
            // Has no initializer, so the default of 0 described above comes from the int default,
            // and it stays 0 until a caller sets it.
            get;
            set;
        }
        /// <summary>
        /// 投标人数量
        /// </summary>
        public Nullable<int> BidderCount {
            // BidderCount and BidderSignCount are nullable, so null means the count was not filled
            // in, which is different from a count of zero.
            get;
            set;
        }
        /// <summary>
        /// 签到人数量
        /// </summary>
        public Nullable<int> BidderSignCount {
            get;
            set;
        }
        /// <summary>
        /// 招标方式中文名
        /// </summary>
        public string TendWaysName {
            get;
            set;
        }
        /// <summary>
        /// Lower-case name, so its XML element is also spelled num; renaming the property would
        /// change the element name.
        /// </summary>
        public int num {
            get;
            set;
        }
        /// <summary>
        /// 标段已解密的数
        /// </summary>
        public int DecryptCount {
            // DecryptCount and UnDecryptCount are independent ints; nothing here keeps their sum
            // equal to BidderCount or keeps either one non-negative.
            get;
            set;
        }
        /// <summary>
        /// 标段未解密的数
        /// </summary>
        public int UnDecryptCount {
            get;
            set;
        }
        /// <summary>
        /// 是否离线招标项目:0- 否，1-是 
        /// 项目交易子类型中添加了离线招标,该项目为离线项目,
        /// </summary>
        public int IsAllOffline {
            get;
            set;
        }
        /// <summary>
        /// 原批次管理项目ID（本地附件ID）
        /// </summary>
        public string ProjectSourceID {
            get;
            set;
        }
        /// <summary>
        /// 分类名称转GUID
        /// </summary>
        public Guid GroupID {
            // Written in the standard Guid text form; an unset Guid is still written, and input
            // that is not a valid Guid makes reading fail.
            get;
            set;
        }
        /// <summary>
        /// 是否当前标段 0 不是  1是
        /// </summary>
        public int IsCurrent {
            get;
            set;
        }

        /// <summary>
        /// 项目模式
        /// </summary>
        [XmlElement(ElementName = "ProjectStyle")]
        public int ProjectStyle {
            // Has an explicit XmlElement name although its neighbours do not; both ways produce an
            // element named after the property.
            get;
            set;
        }

        /// <summary>
        /// 代理单位id
        /// </summary>
        public string AgencyId {
            // Spelled AgencyId, while ProjectExport uses AgencyID; XML names are case-sensitive,
            // so the two elements do not share a name.
            get;
            set;
        }
    }
}
