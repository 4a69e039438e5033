using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// DataType is a non-nullable int and defaults to 0.
/// </summary>
public class DataDictionaryVM
{
    #region ...
    /// <summary>
    /// ID
    /// </summary>
    public string ID { get; set; }
    /// <summary>
    /// Value
    /// </summary>
    public string DataValue { get; set; }
    /// <summary>
    /// 默认值
    /// </summary>
    public string DefaultValue { get; set; }
    /// <summary>
    /// EnterpriseID
    /// </summary>
    public string EnterpriseID { get; set; }
    /// <summary>
    /// 类型
    /// </summary>
    public int DataType { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }
    #endregion
}
}
