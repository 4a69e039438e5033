using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_Bidder
    /// </summary>
    public class BidderModel
    {
       	/// <summary>
	    /// entry.ID 
	    /// </summary>	
       public string ID {get;set;}

       	/// <summary>
	    /// entry.Name 
	    /// </summary>	
       public string Name {get;set;}

       	/// <summary>
	    /// entry.SynchronousID 
	    /// </summary>	
       public string SynchronousID {get;set;}

       	/// <summary>
	    /// entry.ContactPhone 
	    /// </summary>	
       public string ContactPhone {get;set;}

       	/// <summary>
	    /// entry.ContactPerson 
	    /// </summary>	
       public string ContactPerson {get;set;}

       	/// <summary>
	    /// entry.Company 
	    /// </summary>	
       public string Company {get;set;}

       	/// <summary>
	    /// entry.BusinessLicense 
	    /// </summary>	
       public string BusinessLicense {get;set;}

       	/// <summary>
	    /// entry.EnterpriseID 
	    /// </summary>	
       public string EnterpriseID {get;set;}

       	/// <summary>
	    /// entry.Remark 
	    /// </summary>	
       public string Remark {get;set;}

       	/// <summary>
	    /// entry.LoginID 
	    /// </summary>	
       public string LoginID {get;set;}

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
    }
}
