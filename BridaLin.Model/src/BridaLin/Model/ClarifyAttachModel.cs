using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_ClarifyAttach
    /// </summary>
    public class ClarifyAttachModel
    {
       	/// <summary>
	    /// entry.ID 
	    /// </summary>	
       public string ID {get;set;}

       	/// <summary>
	    /// entry.clarifyID 
	    /// </summary>	
       public string clarifyID {get;set;}

       	/// <summary>
	    /// entry.FileName 
	    /// </summary>	
       public string FileName {get;set;}

       	/// <summary>
	    /// entry.FileContent 
	    /// </summary>	
       public byte[] FileContent {get;set;}

       	/// <summary>
	    /// entry.Creater 
	    /// </summary>	
       public string Creater {get;set;}

       	/// <summary>
	    /// entry.CreateTime 
	    /// </summary>	
       public DateTime? CreateTime {get;set;}

       	/// <summary>
	    /// entry.ReplyContent 
	    /// </summary>	
       public string ReplyContent {get;set;}

       	/// <summary>
	    /// entry.OfferQuote 
	    /// </summary>	
       public decimal OfferQuote {get;set;}

       	/// <summary>
	    /// entry.AttRelaID 
	    /// </summary>	
       public string AttRelaID {get;set;}

       	/// <summary>
	    /// entry.AttFileName 
	    /// </summary>	
       public string AttFileName {get;set;}

        /// <summary>
        /// Quote attachment reference and its display name. OfferQuote above is a non-nullable
        /// decimal, so a clarification without a quote reads as 0.
        /// </summary>
        public string QuoteAttRelaId { get; set; }

        public string QuoteAttRelaName { get; set; }

    }
}
