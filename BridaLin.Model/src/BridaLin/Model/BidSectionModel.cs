using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidSection
    /// </summary>
    public class BidSectionModel
    {
       	/// <summary>
	    /// entry.BidSectionID 
	    /// </summary>	
       public string BidSectionID {get;set;}

       	/// <summary>
	    /// entry.ProjectID 
	    /// </summary>	
       public string ProjectID {get;set;}

       	/// <summary>
	    /// entry.BidSectionNum 
	    /// </summary>	
       public string BidSectionNum {get;set;}

       	/// <summary>
	    /// entry.BidSectionName 
	    /// </summary>	
       public string BidSectionName {get;set;}

       	/// <summary>
	    /// entry.ProjectType 
	    /// </summary>	
       public int? ProjectType {get;set;}

       	/// <summary>
	    /// entry.BidRange 
	    /// </summary>	
       public string BidRange {get;set;}

       	/// <summary>
	    /// entry.DepositAmount 
	    /// </summary>	
       public string DepositAmount {get;set;}

       	/// <summary>
	    /// entry.SectionContent 
	    /// </summary>	
       public string SectionContent {get;set;}

       	/// <summary>
	    /// entry.WinnerBindder 
	    /// </summary>	
       public string WinnerBindder {get;set;}

       	/// <summary>
	    /// entry.SupervisionID 
	    /// </summary>	
       public string SupervisionID {get;set;}

       	/// <summary>
	    /// entry.QuoteType 
	    /// </summary>	
       public int? QuoteType {get;set;}

       	/// <summary>
	    /// entry.Unit 
	    /// </summary>	
       public string Unit {get;set;}

       	/// <summary>
	    /// entry.WinnerAmount 
	    /// </summary>	
       public decimal? WinnerAmount {get;set;}

       	/// <summary>
	    /// entry.IsTwoStage 
	    /// </summary>	
       public int? IsTwoStage {get;set;}

       	/// <summary>
	    /// entry.PackageOrder 
	    /// </summary>	
       public int? PackageOrder {get;set;}

       	/// <summary>
	    /// entry.OpenDate 
	    /// </summary>	
       public DateTime? OpenDate {get;set;}

       	/// <summary>
	    /// entry.OpenAddress 
	    /// </summary>	
       public string OpenAddress {get;set;}

       	/// <summary>
	    /// entry.EvalDate 
	    /// </summary>	
       public DateTime? EvalDate {get;set;}

       	/// <summary>
	    /// entry.EvalState 
	    /// </summary>	
       public int? EvalState {get;set;}

       	/// <summary>
	    /// entry.EvalBidStopTime 
	    /// </summary>	
       public DateTime? EvalBidStopTime {get;set;}

       	/// <summary>
	    /// entry.EvalAddress 
	    /// </summary>	
       public string EvalAddress {get;set;}

       	/// <summary>
	    /// entry.OpenEvalState 
	    /// </summary>	
       public int? OpenEvalState {get;set;}

       	/// <summary>
	    /// entry.IsHaveControlPrice 
	    /// </summary>	
       public int? IsHaveControlPrice {get;set;}

       	/// <summary>
	    /// entry.IsHideExperter 
	    /// </summary>	
       public int? IsHideExperter {get;set;}

       	/// <summary>
	    /// entry.IsHideBid 
	    /// </summary>	
       public int? IsHideBid {get;set;}

       	/// <summary>
	    /// entry.IsNeedOpen 
	    /// </summary>	
       public int? IsNeedOpen {get;set;}

       	/// <summary>
	    /// entry.AuditType 
	    /// </summary>	
       public int? AuditType {get;set;}

       	/// <summary>
	    /// entry.Remark 
	    /// </summary>	
       public string Remark {get;set;}

       	/// <summary>
	    /// entry.ControlPrice 
	    /// </summary>	
       public decimal? ControlPrice {get;set;}

       	/// <summary>
	    /// entry.OpenPerson 
	    /// </summary>	
       public string OpenPerson {get;set;}

       	/// <summary>
	    /// entry.EvalPerson 
	    /// </summary>	
       public string EvalPerson {get;set;}

       	/// <summary>
	    /// entry.PreStatus 
	    /// </summary>	
       public int? PreStatus {get;set;}

       	/// <summary>
	    /// entry.Creator 
	    /// </summary>	
       public string Creator {get;set;}

       	/// <summary>
	    /// entry.CreateTime 
	    /// </summary>	
       public DateTime? CreateTime {get;set;}

       	/// <summary>
	    /// entry.Updator 
	    /// </summary>	
       public string Updator {get;set;}

       	/// <summary>
	    /// entry.UpdateTime 
	    /// </summary>	
       public DateTime? UpdateTime {get;set;}

       	/// <summary>
	    /// entry.SectionSourceID 
	    /// </summary>	
       public string SectionSourceID {get;set;}

       	/// <summary>
	    /// entry.PreResult 
	    /// </summary>	
       public string PreResult {get;set;}

       	/// <summary>
	    /// entry.ReferencePrice 
	    /// </summary>	
       public decimal? ReferencePrice {get;set;}

       	/// <summary>
	    /// entry.PreEvalRole 
	    /// </summary>	
       public int? PreEvalRole {get;set;}

       	/// <summary>
	    /// entry.BulletinTitle 
	    /// </summary>	
       public string BulletinTitle {get;set;}

       	/// <summary>
	    /// entry.BulletinType 
	    /// </summary>	
       public string BulletinType {get;set;}

       	/// <summary>
	    /// entry.BulletinContent 
	    /// </summary>	
       public string BulletinContent {get;set;}

       	/// <summary>
	    /// entry.YuLiuJin 
	    /// </summary>	
       public decimal? YuLiuJin {get;set;}

       	/// <summary>
	    /// entry.ZanDingJia 
	    /// </summary>	
       public decimal? ZanDingJia {get;set;}

       	/// <summary>
	    /// entry.FailReason 
	    /// </summary>	
       public string FailReason {get;set;}

       	/// <summary>
	    /// entry.FinishReason 
	    /// </summary>	
       public string FinishReason {get;set;}

       	/// <summary>
	    /// entry.IsOnline 
	    /// </summary>	
       public int IsOnline {get;set;}

       	/// <summary>
	    /// entry.IsUseCA 
	    /// </summary>	
       public int IsUseCA {get;set;}

       	/// <summary>
	    /// entry.IsBiddingByLaw 
	    /// </summary>	
       public int IsBiddingByLaw {get;set;}

       	/// <summary>
	    /// entry.IsNegotiation 
	    /// </summary>	
       public int IsNegotiation {get;set;}

       	/// <summary>
	    /// entry.BidTimeInterval 
	    /// </summary>	
       public int BidTimeInterval {get;set;}

       	/// <summary>
	    /// entry.VersionNum 
	    /// </summary>	
       public string VersionNum {get;set;}

       	/// <summary>
	    /// entry.ConnectMode 
	    /// </summary>	
       public int ConnectMode {get;set;}

       	/// <summary>
	    /// entry.FileTransferInfo 
	    /// </summary>	
       public string FileTransferInfo {get;set;}

       	/// <summary>
	    /// entry.IsOpenBusinessBid 
	    /// </summary>	
       public int IsOpenBusinessBid {get;set;}

       	/// <summary>
	    /// entry.IsPublishAllBidderList 
	    /// </summary>	
       public int IsPublishAllBidderList {get;set;}

       	/// <summary>
	    /// entry.ProjectProperty 
	    /// </summary>	
       public int ProjectProperty {get;set;}

       	/// <summary>
	    /// entry.IsConsultation 
	    /// </summary>	
       public int IsConsultation {get;set;}

       	/// <summary>
	    /// entry.TenderWayType 
	    /// </summary>	
       public int TenderWayType {get;set;}

       	/// <summary>
	    /// entry.IsRunHSTTool 
	    /// </summary>	
       public int IsRunHSTTool {get;set;}

       	/// <summary>
	    /// entry.IsRemoteBid 
	    /// </summary>	
       public int IsRemoteBid {get;set;}

       	/// <summary>
	    /// entry.IsESign 
	    /// </summary>	
       public int IsESign {get;set;}

       	/// <summary>
	    /// entry.IsAllOffline 
	    /// </summary>	
       public int IsAllOffline {get;set;}

       	/// <summary>
	    /// entry.IsManualRanking 
	    /// </summary>	
       public int IsManualRanking {get;set;}

       	/// <summary>
	    /// entry.IsManualJZJ 
	    /// </summary>	
       public int IsManualJZJ {get;set;}

       	/// <summary>
	    /// entry.JZJValue 
	    /// </summary>	
       public decimal JZJValue {get;set;}

       	/// <summary>
	    /// entry.EvalBidEndTime 
	    /// </summary>	
       public DateTime? EvalBidEndTime {get;set;}

       	/// <summary>
	    /// entry.IsSummaryAllResults 
	    /// </summary>	
       public int IsSummaryAllResults {get;set;}

       	/// <summary>
	    /// entry.IsFreeEvalBid 
	    /// </summary>	
       public int IsFreeEvalBid {get;set;} = 1;

       /// <summary>
       /// Both this and IsFreeEvalBid default to 1 when a new object is created, so a row that
       /// never sets them is treated as enabled. Auto-property initializers need a C# 6 or later
       /// compiler, even when targeting .NET 4.0.
       /// </summary>
       public int IsHideLogoReport { get; set; }= 1;

       	/// <summary>
	    /// entry.IsNeedTwoRoundQuote 
	    /// </summary>	
       public int IsNeedTwoRoundQuote {get;set;}

       /// <summary>
       /// Nullable; null means no deadline was set.
       /// </summary>
       public DateTime? DeadLine { get; set; }

        public string QuoteContent { get; set; }

        /// <summary>
        /// Plain int, so it defaults to 0 when unset.
        /// </summary>
        public int EncryptType { get; set; }

        public string PriceFormula { get; set; }

        /// <summary>是否修改记录;0：不是；1：是</summary>
        public int? IsAudit { get; set; }

        /// <summary>
        /// Nullable flag; null is different from 0 and means never set.
        /// </summary>
        public int? IsItemSynToOther { get; set; }        

        /// <summary>
        /// Nullable so that the absence of a technical-score difference can be told apart from a
        /// difference of 0.
        /// </summary>
        public int? TechnologyValueDiff { get; set; }

        public string NOTICE_NAME { get; set; }

        /// <summary>
        /// 招标人监督人
        /// </summary>
        public string Inspector { get; set; }

        /// <summary>
        /// 业主（建设）代表
        /// </summary>
        public string YeZhuRep { get; set; }

        /// <summary>
        /// 经办人（技标人）
        /// </summary>
        public string JiBiaoRen { get; set; }

        /// <summary>
        /// 唱标人
        /// </summary>
        public string ChangBiaoRen { get; set; }

        /// <summary>
        /// Starts at 0 rather than null, so a new object reads as not showing the open result until
        /// it is set.
        /// </summary>
        public int? IsShowOpenResult { get; set; } = 0;

        /// <summary>
        /// Uses the same flag meaning as IsHFSZProject in SyncFileModel: 0 means no, 1 means yes.
        /// </summary>
        public int IsHFSZProject { get; set; }

        /// <summary>
        /// 是否需要进行专家报同意
        /// </summary>
        public int IsExpertRecord { get; set; }

        /// <summary>
        /// 专家登记同意状态
        /// </summary>
        public int ExpertRecordStatus { get; set; }
    }
}
