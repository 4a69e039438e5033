using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidOpenSetting
    /// </summary>
    public class BidOpenSettingModel
    {
       	/// <summary>
	    /// entry.OpenSetID 
	    /// </summary>	
       public string OpenSetID {get;set;}

       	/// <summary>
	    /// entry.BidSectionID 
	    /// </summary>	
       public string BidSectionID {get;set;}

       	/// <summary>
	    /// entry.StepName 
	    /// </summary>	
       public string StepName {get;set;}

       	/// <summary>
	    /// entry.SortID 
	    /// </summary>	
       public int? SortID {get;set;}

       	/// <summary>
	    /// entry.OpenProcessType 
	    /// </summary>	
       public int? OpenProcessType {get;set;}

       	/// <summary>
	    /// entry.IsSubmit 
	    /// </summary>	
       public int? IsSubmit {get;set;}

       	/// <summary>
	    /// entry.Remark 
	    /// </summary>	
       public string Remark {get;set;}

       	/// <summary>
	    /// entry.OpenTime 
	    /// </summary>	
       public DateTime? OpenTime {get;set;}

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
