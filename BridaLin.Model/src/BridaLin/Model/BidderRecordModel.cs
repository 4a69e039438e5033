using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidderRecord
    /// </summary>
    public class BidderRecordModel
    {
       	/// <summary>
	    /// entry.RecordID 
	    /// </summary>	
       public string RecordID {get;set;}

       	/// <summary>
	    /// entry.BidderID 
	    /// </summary>	
       public string BidderID {get;set;}

       	/// <summary>
	    /// entry.BidSectionID 
	    /// </summary>	
       public string BidSectionID {get;set;}

       	/// <summary>
	    /// entry.SortNumber 
	    /// </summary>	
       public int? SortNumber {get;set;}

       	/// <summary>
	    /// entry.HideName 
	    /// </summary>	
       public string HideName {get;set;}

       	/// <summary>
	    /// entry.BidderDate 
	    /// </summary>	
       public DateTime? BidderDate {get;set;}

       	/// <summary>
	    /// entry.IsSign 
	    /// </summary>	
       public int? IsSign {get;set;}

       	/// <summary>
	    /// entry.SignTime 
	    /// </summary>	
       public DateTime? SignTime {get;set;}

       	/// <summary>
	    /// entry.BidderAmount 
	    /// </summary>	
       public decimal? BidderAmount {get;set;}

       	/// <summary>
	    /// entry.BidderOfferPrice 
	    /// </summary>	
       public string BidderOfferPrice {get;set;}

       	/// <summary>
	    /// entry.IsWinner 
	    /// </summary>	
       public int? IsWinner {get;set;}

       	/// <summary>
	    /// entry.Score 
	    /// </summary>	
       public decimal? Score {get;set;}

       	/// <summary>
	    /// entry.IsSubmit 
	    /// </summary>	
       public int? IsSubmit {get;set;}

       	/// <summary>
	    /// entry.State 
	    /// </summary>	
       public int? State {get;set;}

       	/// <summary>
	    /// entry.Remark 
	    /// </summary>	
       public string Remark {get;set;}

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
	    /// entry.IsPass 
	    /// </summary>	
       public int? IsPass {get;set;}

       	/// <summary>
	    /// entry.PassedStepId 
	    /// </summary>	
       public string PassedStepId {get;set;}

       	/// <summary>
	    /// entry.Ranking 
	    /// </summary>	
       public int? Ranking {get;set;}

       	/// <summary>
	    /// entry.OperatorAuditStatus 
	    /// </summary>	
       public int? OperatorAuditStatus {get;set;}

       	/// <summary>
	    /// entry.IsDecrypt 
	    /// </summary>	
       public int? IsDecrypt {get;set;}

       	/// <summary>
	    /// entry.IsImportSuccess 
	    /// </summary>	
       public int IsImportSuccess {get;set;}

       	/// <summary>
	    /// entry.IsUpload 
	    /// </summary>	
       public int IsUpload {get;set;}

       	/// <summary>
	    /// entry.DecryptDate 
	    /// </summary>	
       public DateTime DecryptDate {get;set;}

       	/// <summary>
	    /// entry.IsReturnFile 
	    /// </summary>	
       public string IsReturnFile {get;set;}

       	/// <summary>
	    /// entry.IsEnterPrice 
	    /// </summary>	
       public int? IsEnterPrice {get;set;}

       	/// <summary>
	    /// entry.SignNumber 
	    /// </summary>	
       public int? SignNumber {get;set;}

       	/// <summary>
	    /// entry.Series 
	    /// </summary>	
       public string Series { get; set; }

        	/// <summary>
	    /// entry.CandidateRanking 
	    /// </summary>	
       public int? CandidateRanking { get; set; }

        /// <summary>
		/// entry.DiscountRatio 
		/// </summary>	
		public decimal? DiscountRatio { get; set; }

		/// <summary>
		/// entry.DiscountBidderAmount 
		/// </summary>	
		public decimal? DiscountBidderAmount { get; set; }

		/// <summary>
		/// First-round item-quote attachment reference and its display name. These are kept as
		/// strings and are not checked against any attachment.
		/// </summary>
		public string ItemQuoteAttRelaId_First { get; set; }
		
		public string ItemQuoteAttRelaName_First { get; set; }
		
    }
}
