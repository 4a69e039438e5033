using BridaLin.ViewModel;
namespace BridaLin.ViewModel
{
/// <summary>
/// UploadTime is a string, not a DateTime, so sorting and comparing it follow its text format.
/// SimilarNum defaults to 0. Remark and Remark_Error are separate fields.
/// </summary>
public class BidFileAnalysisVM
{
    #region ...
    /// <summary>
    /// 投标单位ID
    /// </summary>
    public string BidderID { get; set; }
    /// <summary>
    /// 单位名称
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 联系人
    /// </summary>
    public string ContactPerson { get; set; }

    /// <summary>
    /// 联系电话
    /// </summary>
    public string ContactPhone { get; set; }

    /// <summary>
    /// 文件创建机器IP
    /// </summary>
    public string FileCreateIP { get; set; }

    /// <summary>
    /// Mac地址
    /// </summary>
    public string MAC { get; set; }

    /// <summary>
    /// 硬盘码
    /// </summary>
    public string HDNumber { get; set; }

    /// <summary>
    /// 上传时间
    /// </summary>
    public string UploadTime { get; set; }
    /// <summary>
    /// 相似数
    /// </summary>
    public int SimilarNum { get; set; }
    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }
    /// <summary>
    /// 不是只会报价数据表的原始标段Id
    /// </summary>
    public string SectionSourceID { get; set; }
    /// <summary>
    /// 提示备注
    /// </summary>
    public string Remark_Error { get; set; }
    #endregion
}
}
