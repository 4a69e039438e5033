namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidReportTemplate
    /// </summary>
    public class BidReportTemplateModel
    {
       	/// <summary>
	    /// entry.ReportID 
	    /// </summary>	
       public int ReportID {get;set;}

       	/// <summary>
	    /// entry.ReportName 
	    /// </summary>	
       public string ReportName {get;set;}

       	/// <summary>
	    /// entry.ReportType 
	    /// </summary>	
       public int ReportType {get;set;}

       	/// <summary>
	    /// entry.IsUsing 
	    /// </summary>	
       public int IsUsing {get;set;}

       	/// <summary>
	    /// entry.IsSelected 
	    /// </summary>	
       public bool IsSelected {get;set;}

       	/// <summary>
	    /// entry.Remark 
	    /// </summary>	
       public string Remark {get;set;}

       	/// <summary>
	    /// entry.EnterpriseID 
	    /// </summary>	
       public string EnterpriseID {get;set;}

       	/// <summary>
	    /// entry.SortNum 
	    /// </summary>	
       public int SortNum {get;set;}

       /// <summary>
       /// entry.Selected 
       /// </summary>	
       public sbyte Selected { get; set; }
    }
}
