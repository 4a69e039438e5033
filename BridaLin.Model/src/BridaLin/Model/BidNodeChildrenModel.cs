namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidNodeChildren
    /// </summary>
    public class BidNodeChildrenModel
    {
       	/// <summary>
	    /// entry.ID 
	    /// </summary>	
       public string ID {get;set;}

       	/// <summary>
	    /// entry.ParentNodeID 
	    /// </summary>	
       public string ParentNodeID {get;set;}

       	/// <summary>
	    /// entry.NodeName 
	    /// </summary>	
       public string NodeName {get;set;}

       	/// <summary>
	    /// entry.NodeChinese 
	    /// </summary>	
       public string NodeChinese {get;set;}

       	/// <summary>
	    /// entry.NodeSate 
	    /// </summary>	
       public int? NodeSate {get;set;}

       	/// <summary>
	    /// entry.Remark 
	    /// </summary>	
       public string Remark {get;set;}

       	/// <summary>
	    /// entry.BidSectionID 
	    /// </summary>	
       public string BidSectionID {get;set;}

       	/// <summary>
	    /// entry.DynamicID 
	    /// </summary>	
       public string DynamicID {get;set;}

       	/// <summary>
	    /// entry.NodeSortID 
	    /// </summary>	
       public int NodeSortID {get;set;}
    }
}
