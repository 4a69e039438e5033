using System;

namespace BridaLin.Model
{
    /// <summary>
    /// Model for view TZ_Lab_BidFileKeys
    /// </summary>
    public class BidFileKeysModel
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
	    /// entry.UploadTime 
	    /// </summary>	
       public DateTime? UploadTime {get;set;}

       	/// <summary>
	    /// entry.DecryptTime 
	    /// </summary>	
       public DateTime? DecryptTime {get;set;}

       	/// <summary>
	    /// entry.TenderEncrypKey 
	    /// </summary>	
       public string TenderEncrypKey {get;set;}

       	/// <summary>
	    /// entry.BidderEncrypKey 
	    /// </summary>	
       public string BidderEncrypKey {get;set;}

       	/// <summary>
	    /// entry.TenderDecryptKey 
	    /// </summary>	
       public string TenderDecryptKey {get;set;}

       	/// <summary>
	    /// entry.BidderDecryptKey 
	    /// </summary>	
       public string BidderDecryptKey {get;set;}

       	/// <summary>
	    /// entry.DecrypIP 
	    /// </summary>	
       public string DecrypIP {get;set;}

       	/// <summary>
	    /// entry.Memo
	    /// </summary>	
       public string Memo {get;set;}

       	/// <summary>
	    /// entry.IsDecrypt 
	    /// </summary>	
       public int? IsDecrypt {get;set;}

       	/// <summary>
	    /// entry.IsManagerDecrypt 
	    /// </summary>	
       public int? IsManagerDecrypt {get;set;}

       	/// <summary>
	    /// entry.AttachID 
	    /// </summary>	
       public string AttachID {get;set;}

		/// <summary>
		/// 供应商名称
		/// </summary>
		public string BidderName { get; set; }

		/// <summary>
		/// 外部项目ID
		/// </summary>
		public string TendProjectID { get; set; }

		/// <summary>
		/// entry.IsRevert    文件雷同比对一致才设置成1 不需要在页面录入
		/// </summary>	
		public int  IsRevert { get; set; }

		/// <summary>
		/// 远程解密时间
		/// </summary>
		public DateTime? ManagerDecryptTime { get; set; }

		/// <summary>
		/// Non-nullable int, so 0 also stands for a value that was never set.
		/// </summary>
		public int Memo2 { get; set; }
    }
}
