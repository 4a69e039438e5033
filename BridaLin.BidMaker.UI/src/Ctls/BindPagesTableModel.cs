namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 评标办法索引树的一行：评分项与其绑定的页码（树按 ID/ParentID 成层级）
    /// </summary>
    public class BindPagesTableModel
    {
        /// <summary>
        /// 评分项ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 父评分项ID（顶级为 "0"）
        /// </summary>
        public string ParentID { get; set; }

        /// <summary>
        /// 评分项名称（「评标办法」列）
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 是否目录
        /// </summary>
        public int IsCatalog { get; set; }

        /// <summary>
        /// 排序编号
        /// </summary>
        public int SortNumber { get; set; }

        /// <summary>
        /// 评分项原始对象（EvalConformItemModel 或 TechnologyItemModel）
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 绑定的页码（「响应点页码范围」列）
        /// </summary>
        public EvalItemBindPages EvalItemPages { get; set; }
    }
}
