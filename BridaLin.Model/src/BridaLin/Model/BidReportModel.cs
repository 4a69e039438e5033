using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidReport
    /// </summary>
    public class BidReportModel
    {
       	/// <summary>
	    /// entry.BidSectionID 
	    /// </summary>	
       public string BidSectionID {get;set;}

       	/// <summary>
	    /// entry.WordFileID 
	    /// </summary>	
       public string WordFileID {get;set;}

       	/// <summary>
	    /// entry.WordFileName 
	    /// </summary>	
       public string WordFileName {get;set;}

       	/// <summary>
	    /// entry.PdfFileID 
	    /// </summary>	
       public string PdfFileID {get;set;}

       	/// <summary>
	    /// entry.PdfFileName 
	    /// </summary>	
       public string PdfFileName {get;set;}

       	/// <summary>
	    /// entry.Creator 
	    /// </summary>	
       public string Creator {get;set;}

       	/// <summary>
	    /// entry.CreateTime 
	    /// </summary>	
       public DateTime? CreateTime {get;set;}

       	/// <summary>
	    /// entry.AttPath 
	    /// </summary>	
       public string AttPath {get;set;}

       	/// <summary>
	    /// entry.WordAttPath 
	    /// </summary>	
       public string WordAttPath {get;set;}

       	/// <summary>
	    /// entry.PdfReportContent 
	    /// </summary>	
       public byte[] PdfReportContent {get;set;}

		/// <summary>
		/// 存证ID
		/// </summary>
		public string ESignFileID { get; set; }

		/// <summary>
		/// 流程ID
		/// </summary>
		public string ESignFlowID { get; set; }
	}
}
