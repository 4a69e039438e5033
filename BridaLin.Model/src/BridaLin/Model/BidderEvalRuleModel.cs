namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidderEvalRule
    /// </summary>
    public class BidderEvalRuleModel
    {
       	/// <summary>
	    /// entry.Id 
	    /// </summary>	
       public string Id {get;set;}

       	/// <summary>
	    /// entry.BidderId 
	    /// </summary>	
       public string BidderId {get;set;}

        /// <summary>
        /// Carried alongside the view's own columns for display; it has no entry. comment like the
        /// members around it.
        /// </summary>
        public string BidderName { get; set; }

       	/// <summary>
	    /// entry.SectionId 
	    /// </summary>	
       public string sectionId {get;set;}

       	/// <summary>
	    /// entry.ProjectEvalRuleId 
	    /// </summary>	
       public string ProjectEvalRuleId {get;set;}

       	/// <summary>
	    /// entry.ResDesc 
	    /// </summary>	
       public string ResDesc {get;set;}

       	/// <summary>
	    /// entry.ResAttRelaId 
	    /// </summary>	
       public string ResAttRelaId {get;set;}

       	/// <summary>
	    /// entry.OperatorEvalScroe 
	    /// </summary>	
       public string OperatorEvalScroe {get;set;}
    }
}
