using System;

namespace TenderInfoClear.ViewModel.AH
{
    /// <summary>
    /// 单位工程费用汇总项；CostKind 1～5 为各项费用，6 为合计
    /// </summary>
    [Serializable]
    public class SummaryItem
    {
        [Custom("费用类别", "")]
        public int CostKind { get; set; }

        [Custom("费用名称", "")]
        public string Name { get; set; }

        [Custom("金额(元)", "")]
        public decimal Total { get; set; }

        [Custom("备注", "")]
        public string Remark { get; set; }
    }

    /// <summary>
    /// 分部分项清单项：合价 = 工程量 × 综合单价
    /// </summary>
    [Serializable]
    public class BQItem
    {
        [Custom("项目编码", "NeedCheck")]
        public string Code { get; set; }

        [Custom("项目名称", "NeedCheck")]
        public string Name { get; set; }

        [Custom("工程量", "NeedCheck")]
        public decimal Quantity { get; set; }

        [Custom("综合单价", "")]
        public decimal Rate { get; set; }

        [Custom("合价", "")]
        public decimal Addup { get; set; }

        [Custom("备注", "")]
        public string Remark { get; set; }

        /// <summary>
        /// 定额子目
        /// </summary>
        public NormTable NormTable { get; set; }
    }

    /// <summary>
    /// 定额子目：合价 = 工程量 × 单价
    /// </summary>
    [Serializable]
    public class BQNormItem
    {
        [Custom("定额编号", "")]
        public string Code { get; set; }

        [Custom("定额名称", "")]
        public string Name { get; set; }

        [Custom("工程量", "")]
        public decimal Quantity { get; set; }

        [Custom("单价", "")]
        public decimal Rate { get; set; }

        [Custom("合价", "")]
        public decimal Total { get; set; }
    }

    /// <summary>
    /// 措施项目：金额 = 计算基础 × 费率
    /// </summary>
    [Serializable]
    public class MeasureItem
    {
        [Custom("序号", "")]
        public string OrdCode { get; set; }

        [Custom("项目名称", "")]
        public string Name { get; set; }

        [Custom("计算基础", "")]
        public decimal? BaseAmount { get; set; }

        [Custom("费率", "")]
        public decimal? CostRate { get; set; }

        [Custom("金额(元)", "")]
        public decimal Total { get; set; }

        [Custom("备注", "")]
        public string Remark { get; set; }
    }

    /// <summary>
    /// 其他项目
    /// </summary>
    [Serializable]
    public class OtherItem
    {
        [Custom("金额(元)", "")]
        public decimal Total { get; set; }
    }

    /// <summary>
    /// 不可竞争费项目：CostKind 为 "0" 的行是合计行，其余行金额 = 计算基础 × 费率
    /// </summary>
    [Serializable]
    public class LawfeeItem
    {
        [Custom("项目编码", "")]
        public string Code { get; set; }

        [Custom("项目名称", "")]
        public string Name { get; set; }

        [Custom("费用类别", "")]
        public string CostKind { get; set; }

        [Custom("计算基础", "")]
        public decimal CostBase { get; set; }

        [Custom("费率", "")]
        public decimal CostRate { get; set; }

        [Custom("金额(元)", "")]
        public decimal Total { get; set; }

        [Custom("备注", "")]
        public string Remark { get; set; }
    }

    /// <summary>
    /// 税金项目：金额 = 计算基础 × 费率
    /// </summary>
    [Serializable]
    public class TaxItem
    {
        [Custom("序号", "")]
        public string OrdCode { get; set; }

        [Custom("项目名称", "")]
        public string Name { get; set; }

        [Custom("计算基础", "")]
        public decimal CostBase { get; set; }

        [Custom("费率", "")]
        public decimal CostRate { get; set; }

        [Custom("金额(元)", "")]
        public decimal Total { get; set; }

        [Custom("备注", "")]
        public string Remark { get; set; }
    }

    /// <summary>
    /// 主要材料：合价 = 数量 × 市场价
    /// </summary>
    [Serializable]
    public class ResourceItem
    {
        [Custom("材料编码", "")]
        public string Code { get; set; }

        [Custom("材料名称", "")]
        public string Name { get; set; }

        [Custom("数量", "")]
        public decimal? Quantity { get; set; }

        [Custom("市场价", "")]
        public decimal MarketRate { get; set; }

        [Custom("合价", "")]
        public decimal? Addup { get; set; }

        [Custom("备注", "")]
        public string Remark { get; set; }
    }

    /// <summary>
    /// 需评审材料：合价 = 数量 × 单价
    /// </summary>
    [Serializable]
    public class ExamMaterialItem
    {
        [Custom("序号", "")]
        public string OrdCode { get; set; }

        [Custom("材料名称", "")]
        public string Name { get; set; }

        [Custom("数量", "")]
        public decimal? Quantity { get; set; }

        [Custom("单价", "")]
        public decimal? Rate { get; set; }

        [Custom("合价", "")]
        public decimal? Addup { get; set; }

        [Custom("备注", "")]
        public string Remark { get; set; }
    }
}
