using System.Collections.Generic;
using System.Data;

namespace BridaLin.ViewModel
{
/// <summary>
/// 报价汇总表
/// </summary>
public class ReportPrintVM
{
    /// <summary>
    /// ID
    /// </summary>
    public string ID { get; set; }
    /// <summary>
    /// 报表类型
    /// </summary>
    public int ReportType { get; set; }
    /// <summary>
    /// 报表标题
    /// </summary>
    public string ReportTitle { get; set; }
    /// <summary>
    /// 专家名称
    /// </summary>
    public string ExpertName { get; set; }
    /// <summary>
    /// 项目简称
    /// </summary>
    public string ProjectTenderNickName { get; set; }
    /// <summary>
    /// 专家ID
    /// </summary>
    public string ExpertNameID { get; set; }
    /// <summary>
    /// 基准价
    /// </summary>
    public string BenchMarkPrice { get; set; }
    /// <summary>
    /// 最大层级
    /// </summary>
    public int MaxLeval { get; set; }
    /// <summary>
    /// 锁定的列数
    /// </summary>
    public int LockMaxCol { get; set; }
    /// <summary>
    /// 参考价
    /// </summary>
    public string ControlPrice { get; set; }
    /// <summary>
    /// 标段ID
    /// </summary>
    public string BidSectionID { get; set; }
    /// <summary>
    /// 项目名称
    /// </summary>
    public string ProjectName { get; set; }
    /// <summary>
    /// 交易方式
    /// </summary>
    public string TendWaysName { get; set; }
    /// <summary>
    /// 项目编号
    /// </summary>
    public string ProjectNum { get; set; }
    /// <summary>
    /// 企业ID
    /// </summary>
    public string EnterpriseID { get; set; }
    /// <summary>
    /// 标包编号
    /// </summary>
    public int BidSectionNum { get; set; }
    /// <summary>
    /// 标段名称
    /// </summary>
    public string BidSectionName { get; set; }
    /// <summary>
    /// K值
    /// </summary>
    public string KValue { get; set; }
    /// <summary>
    /// R值
    /// </summary>
    public string RValue { get; set; }
    /// <summary>
    /// 推荐中标候选人的限制次数
    /// </summary>
    public string CandidateKValue { get; set; }
    /// <summary>
    /// 招标人
    /// </summary>
    public string TenderName { get; set; }
    /// <summary>
    /// 推荐中标候选人的最大次数
    /// </summary>
    public string CandidateRValue { get; set; }
    /// <summary>
    /// 开标时间
    /// </summary>
    public string OpenDate { get; set; }

    /// <summary>
    ///  报价单位
    /// </summary>
    public string Unit { get; set; }

    /// <summary>
    /// 标题文字大小
    /// </summary>
    public double TitleFontSize { set; get; }

    /// <summary>
    /// 单元格子大小
    /// </summary>
    public double CellFontSize { set; get; }

    /// <summary>
    /// 标题高度
    /// </summary>
    public double TitleHight { set; get; }

    /// <summary>
    /// 投标人单元格宽度
    /// </summary>
    public double ItemWidth { set; get; }

    /// <summary>
    /// 单元格高度
    /// </summary>
    public double CellHight { set; get; }

    /// <summary>
    /// 标题签名字体
    /// </summary>
    public double SigninFontSize { set; get; }

    /// <summary>
    /// 标题名称字体
    /// </summary>
    public double TableNameFontSize { set; get; }

    /// <summary>
    /// 明表暗表字体
    /// </summary>
    public double TableTypeFontSize { set; get; }

    /// <summary>
    /// 投标人个数
    /// </summary>
    public int BidNum { get; set; }

    /// <summary>
    /// KR值配置列表
    /// </summary>
    public List<KRValueConfigVM> KRConfigList { get; set; }

    /// <summary>
    /// 打印份数
    /// </summary>
    public int Copies { get; set; }

    /// <summary>
    /// 签章人列表
    /// </summary>
    public List<ElectronicSignatureVM> ElectronicSignList { get; set; }

    /// <summary>
    /// 评标系统评标专业
    /// </summary>
    public string EvalDiscipline { get; set; }

    /// <summary>
    /// 平台代理机构ID
    /// </summary>
    public string AgencyID { get; set; }

    /// <summary>
    /// 开标地点
    /// </summary>
    public string OpenAddr { get; set; }

    /// <summary>
    /// 评标地点
    /// </summary>
    public string EvalAddr { get; set; }

    /// <summary>
    /// 是否隐藏logo
    /// </summary>
    public int IsHideLogoReport { get; set; }

    /// <summary>
    /// 是否离线
    /// </summary>
    public int IsOffLine { get; set; }

    /*** 特殊标段价格计算公式****/
    #region
    /// <summary>
    /// N值（高值）
    /// </summary>
    public string NHigh { get; set; }
    /// <summary>
    /// N值（低值）
    /// </summary>
    public string NLow { get; set; }
    /// <summary>
    /// M值
    /// </summary>
    public string MValue { get; set; }
    /// <summary>
    /// 共值
    /// </summary>
    public string GValue { get; set; }
    /// <summary>
    /// 有效（高值）
    /// </summary>
    public string YHigh { get; set; }
    /// <summary>
    /// 有效（低值）
    /// </summary>
    public string YLow { get; set; }
    /// <summary>
    /// 平均值
    /// </summary>
    public string AveragePrice { get; set; }
    /// <summary>
    /// 中间值
    /// </summary>
    public string MiddleValue { get; set; }
    /// <summary>
    /// 可用
    /// </summary>
    public string Avaiable { get; set; }
    /// <summary>
    /// 可用(D)
    /// </summary>
    public string AvaiableD { get; set; }
    /// <summary>
    /// 参考价
    /// </summary>
    public string ReferenceValue { get; set; }
    /// <summary>
    /// 平均（高）
    /// </summary>
    public string AverageH { get; set; }
    /// <summary>
    /// 平均（低）
    /// </summary>
    public string AverageL { get; set; }
    /// <summary>
    /// 预留上浮或下浮资金
    /// </summary>
    public string ReservedFund { get; set; }
    /// <summary>
    /// c值
    /// </summary>
    public string CValue { get; set; }
    /// <summary>
    /// 有效最低价
    /// </summary>
    public bool IsEffectiveLowestPrice { get; set; }
    /// <summary>
    /// 价格计算公式
    /// </summary>
    public string PriceFormula { get; set; }
    /// <summary>
    /// 最大列数
    /// </summary>
    public int MaxColNum { get; set; }
    #endregion

    /// <summary>
    /// 预览表格的数据源
    /// </summary>
    public DataTable dtSource = new DataTable();

    /// <summary>
    /// 打印额外信息
    /// </summary>
    public List<string> MessageList { get; set; }
}
}
