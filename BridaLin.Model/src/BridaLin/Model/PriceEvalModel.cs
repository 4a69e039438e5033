namespace BridaLin.Model
{
    /// <summary>
    /// Price evaluation inputs and computed averages for a bid section. All values are non-nullable
    /// decimals, so unset values read as 0 and a zero control price must be handled before
    /// dividing.
    /// </summary>
    public class PriceEvalModel
    {
        public string ID { get; set; }
        /// <summary>
        /// 项目性质
        /// </summary>
        public int ProjectType { get; set; }
        /// <summary>
        /// 项目性质
        /// </summary>
        public int ProjectType_CValue { get; set; }
        /// <summary>
        /// 额度
        /// </summary>
        public decimal CValue { get; set; }
        /// <summary>
        /// K值
        /// </summary>
        public decimal KValue { get; set; }
        /// <summary>
        /// 价格平均值N+
        /// </summary>
        public decimal NHigh { get; set; }
        /// <summary>
        /// 价格平均值N-
        /// </summary>
        public decimal NLow { get; set; }
        /// <summary>
        /// M值
        /// </summary>
        public decimal MValue { get; set; }
        /// <summary>
        /// G值
        /// </summary>
        public decimal GValue { get; set; }
        /// <summary>
        /// Y+值
        /// </summary>
        public decimal YHigh { get; set; }
        /// <summary>
        /// Y-值
        /// </summary>
        public decimal YLow { get; set; }
        /// <summary>
        /// 控制价
        /// </summary>
        public decimal ControlPrice { get; set; }
        /// <summary>
        /// 平均价
        /// </summary>
        public decimal AveragePrice { get; set; }
        /// <summary>
        /// 中位价
        /// </summary>
        public decimal MiddleValue { get; set; }
        /// <summary>
        /// 均值专家打分系数
        /// </summary>
        public decimal Avaiable { get; set; }
        /// <summary>
        /// 偏离度专家打分系数
        /// </summary>
        public decimal AvaiableD { get; set; }
        /// <summary>
        /// 参考值
        /// </summary>
        public decimal ReferenceValue { get; set; }
        /// <summary>
        /// 均值N+
        /// </summary>
        public decimal AverageH { get; set; }
        /// <summary>
        /// 均值N-
        /// </summary>
        public decimal AverageL { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 预留资金
        /// </summary>
        public decimal ReservedFund { get; set; }
        /// <summary>
        /// 是否去掉最高价 最低价
        /// </summary>
        public int IsClearHighOrLow { get; set; }
    }
}
