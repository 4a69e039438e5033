using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_Chapter
    /// </summary>
    public class ChapterModel
    {
       	/// <summary>
	    /// entry.ID 
	    /// </summary>	
       public string ID {get;set;}

       	/// <summary>
	    /// entry.BidsectionID 
	    /// </summary>	
       public string BidsectionID {get;set;}

       	/// <summary>
	    /// entry.FileID 
	    /// </summary>	
       public string FileID {get;set;}

       	/// <summary>
	    /// entry.FileType 
	    /// </summary>	
       public int? FileType {get;set;}

       	/// <summary>
	    /// entry.ChapterID 
	    /// </summary>	
       public string ChapterID {get;set;}

       	/// <summary>
	    /// entry.ChapterName 
	    /// </summary>	
       public string ChapterName {get;set;}

       	/// <summary>
	    /// entry.ChapterType 
	    /// </summary>	
       public int? ChapterType {get;set;}

       	/// <summary>
	    /// entry.Level 
	    /// </summary>	
       public int? Level {get;set;}

       	/// <summary>
	    /// entry.IsMustResponse 
	    /// </summary>	
       public int? IsMustResponse {get;set;}

       	/// <summary>
	    /// entry.SortNumber 
	    /// </summary>	
       public int? SortNumber {get;set;}

       	/// <summary>
	    /// entry.ParentChapterID 
	    /// </summary>	
       public string ParentChapterID {get;set;}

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
