namespace BridaLin.ViewModel
{
/// <summary>
/// 投标报告配置
/// </summary>
public class BidReportConfigVM
{
    /// <summary>
    /// 唯一 ID
    /// </summary>
    public string ID { get; set; }

    /// <summary>
    /// 招标报告静态章节ID
    /// </summary>
    public string ReportID { get; set; }

    /// <summary>
    /// 标段ID
    /// </summary>
    public string BidSectionID { get; set; }

    /// <summary>
    /// 配置参数
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// 配置类型
    /// </summary>
    public int BidReportConfigType { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; }

    /// <summary>
    /// 报告名称
    /// </summary>
    public string ReportName { get; set; }

    /// <summary>
    /// 报告类型
    /// </summary>
    public int ReportType { get; set; }

    /// <summary>
    /// 排序号
    /// </summary>
    public int SortNum { get; set; }

    /// <summary>
    /// Both IsSelected and IsSave are bools defaulting to false. Saved is the int counterpart of
    /// IsSave, and nothing keeps the two in agreement.
    /// </summary>
    public bool IsSelected { get; set; }

    /// <summary>
    /// Non-nullable, 0 when unset.
    /// </summary>
    public int ChapterType { get; set; }

    /// <summary>
    /// 是否已保存
    /// </summary>
    public int Saved { get; set; }

    /// <summary>
    /// Separate from the int Saved above.
    /// </summary>
    public bool IsSave { get; set; }
}
}
