using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// Join row between an evaluation item and an attachment. Each pair is one row.
/// </summary>
public class ResponseAttachVM : BaseVM
{
    #region ...
    /// <summary>
    /// ID
    /// </summary>
    public string ID { get; set; }
    /// <summary>
    /// 评审项ID
    /// </summary>
    public string ItemID { get; set; }
    /// <summary>
    /// 附件ID
    /// </summary>
    public string AttachID { get; set; }
    #endregion
}
}
