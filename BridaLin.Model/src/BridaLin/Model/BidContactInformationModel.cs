using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidContactInformation
    /// </summary>
    public class BidContactInformationModel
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
	    /// entry.AuditType 
	    /// </summary>	
       public int AuditType {get;set;}

       	/// <summary>
	    /// entry.Name 
	    /// </summary>	
       public string Name {get;set;}

       	/// <summary>
	    /// entry.ContactPhone 
	    /// </summary>	
       public string ContactPhone {get;set;}

       	/// <summary>
	    /// entry.ContactPerson 
	    /// </summary>	
       public string ContactPerson {get;set;}

       	/// <summary>
	    /// entry.CreateTime 
	    /// </summary>	
       public DateTime? CreateTime {get;set;}

       	/// <summary>
	    /// entry.Remark 
	    /// </summary>	
       public string Remark {get;set;}

       	/// <summary>
	    /// entry.UpdateTime 
	    /// </summary>	
       public DateTime? UpdateTime {get;set;}

       	/// <summary>
	    /// entry.Updator 
	    /// </summary>	
       public string Updator {get;set;}

       	/// <summary>
	    /// entry.SortNumber 
	    /// </summary>	
       public int SortNumber {get;set;}
    }
}
