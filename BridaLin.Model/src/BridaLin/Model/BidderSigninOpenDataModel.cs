using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidderSigninOpenData
    /// </summary>
    public class BidderSigninOpenDataModel
    {
       	/// <summary>
	    /// entry.ID 
	    /// </summary>	
       public string ID {get;set;}

       	/// <summary>
	    /// entry.BidderID 
	    /// </summary>	
       public string BidderID {get;set;}

       	/// <summary>
	    /// entry.SectionSourceID 
	    /// </summary>	
       public string SectionSourceID {get;set;}

       	/// <summary>
	    /// entry.FileNme
	    /// </summary>	
       public string FileNme {get;set;}

       	/// <summary>
	    /// entry.OpenBidType 
	    /// </summary>	
       public int? OpenBidType {get;set;}

       	/// <summary>
	    /// entry.FileContent 
	    /// </summary>	
       public byte[] FileContent {get;set;}

       	/// <summary>
	    /// entry.AuditType 
	    /// </summary>	
       public int? AuditType {get;set;}

       	/// <summary>
	    /// entry.Creator 
	    /// </summary>	
       public string Creator {get;set;}

       	/// <summary>
	    /// entry.CreateTime 
	    /// </summary>	
       public DateTime? CreateTime {get;set;}

       	/// <summary>
	    /// entry.AttRelaID 
	    /// </summary>	
       public string AttRelaID {get;set;}
    }
}
