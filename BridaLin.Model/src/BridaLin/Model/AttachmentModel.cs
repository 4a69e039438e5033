using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_Attachment
    /// </summary>
    public class AttachmentModel
    {
       	/// <summary>
	    /// entry.ID 
	    /// </summary>	
       public string ID {get;set;}

       	/// <summary>
	    /// entry.EnterpriseID 
	    /// </summary>	
       public string EnterpriseID {get;set;}

       	/// <summary>
	    /// entry.AttRelaID 
	    /// </summary>	
       public string AttRelaID {get;set;}

       	/// <summary>
	    /// entry.AttPath 
	    /// </summary>	
       public string AttPath {get;set;}

       	/// <summary>
	    /// entry.AttFileName 
	    /// </summary>	
       public string AttFileName {get;set;}

       	/// <summary>
	    /// entry.AttViewName 
	    /// </summary>	
       public string AttViewName {get;set;}

       	/// <summary>
	    /// entry.Creater 
	    /// </summary>	
       public string Creater {get;set;}

       	/// <summary>
	    /// entry.CreateTime 
	    /// </summary>	
       public DateTime? CreateTime {get;set;}

       	/// <summary>
	    /// entry.TendProjectid 
	    /// </summary>	
       public string TendProjectid {get;set;}

       	/// <summary>
	    /// entry.AttachCode 
	    /// </summary>	
       public string AttachCode {get;set;}

       	/// <summary>
	    /// entry.AttachName 
	    /// </summary>	
       public string AttachName {get;set;}

       	/// <summary>
	    /// entry.AttFileType 
	    /// </summary>	
       public int AttFileType {get;set;}

       	/// <summary>
	    /// entry.Updator 
	    /// </summary>	
       public string Updator {get;set;}

       	/// <summary>
	    /// entry.SectionSourceID 
	    /// </summary>	
       public string SectionSourceID {get;set;}

       	/// <summary>
	    /// entry.IsImportSuccess 
	    /// </summary>	
       public int? IsImportSuccess {get;set;}

       	/// <summary>
	    /// entry.FileVersion 
	    /// </summary>	
       public string FileVersion {get;set;}

       	/// <summary>
	    /// entry.FileTitle 
	    /// </summary>	
       public string FileTitle {get;set;}
    }
}
