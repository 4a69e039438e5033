namespace BridaLin.ViewModel
{
/// <summary>
/// Paged through BaseVM. ID is a long, not a string as in the other view models. Quantity,
/// UnitPrice and TotalPrice are independent nullable decimals, and nothing here computes TotalPrice
/// from the other two.
/// </summary>
public class MaterialListVM:BaseVM
{
	/// <summary>
	/// ID
	/// </summary>
	public long ID{get;set;}
	
    /// <summary>
	/// 物料编号
	/// </summary>
	public string MaterialCode{get;set;}
	
    /// <summary>
	/// 物料名称
	/// </summary>
	public string MaterialName{get;set;}
	
    /// <summary>
	/// 物料品牌
	/// </summary>
	public string MaterialBrand{get;set;}
	
    /// <summary>
	/// 规格型号
	/// </summary>
	public string Specification{get;set;}
	
    /// <summary>
	/// 计量单位
	/// </summary>
	public string Unit{get;set;}
	
    /// <summary>
	/// 其它属性
	/// </summary>
	public string OtherAttribute{get;set;}
	
    /// <summary>
	/// 需方
	/// </summary>
	public string DemandSide{get;set;}
	
    /// <summary>
	/// 物资用途
	/// </summary>
	public string Purpose{get;set;}
	
    /// <summary>
	/// 数量
	/// </summary>
	public decimal? Quantity{get;set;}
	
    /// <summary>
	/// 单价
	/// </summary>
	public decimal? UnitPrice{get;set;}
	
    /// <summary>
	/// 总价
	/// </summary>
	public decimal? TotalPrice{get;set;}
	
    /// <summary>
	/// 备注
	/// </summary>
	public string Memo{get;set;}
	
    /// <summary>
	/// 投标人ID
	/// </summary>
	public string BidderID{get;set;}
	
    /// <summary>
	/// 标段ID
	/// </summary>
	public string BidsectionID{get;set;}

    /// <summary>
    /// 投标人名称
    /// </summary>
    public string BidderName { get; set; }
   
}
}
