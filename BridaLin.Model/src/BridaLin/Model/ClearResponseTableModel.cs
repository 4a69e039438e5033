using System;


namespace BridaLin.Model
{
    /// <summary>
    ///  清标响应表 模板表
    /// </summary>
    public class ClearResponseTableModel
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 目录名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 目录父ID
        /// </summary>
        public string ItemParentID { get; set; }
        /// <summary>
        /// 步骤ID
        /// </summary>
        public string StepID { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 是否预算
        /// </summary>
        public int IsPrePart { get; set; }

        /// <summary>
        /// Nullable sort order; readers must place rows without one.
        /// </summary>
        public Nullable<int> SortNumber { get; set; }

        /// <summary>
        /// Maximum text length for the value; null means no limit is set.
        /// </summary>
        public Nullable<int> MaxLength { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// 目录类型,0为目录
        /// </summary>
        public Nullable<int> IsCatalog { get; set; }


        /// <summary>
        /// 级别  1,2,3,4
        /// </summary>
        public Nullable<int> Level { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<System.DateTime> CreateTime { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        public string Updator { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public Nullable<System.DateTime> UpdateTime { get; set; }

        /// <summary>
        /// Bidder fields filled only when the template row is joined with a bidder's value for
        /// display.
        /// </summary>
        public string BidderID { get; set; }
        public string BidderName { get; set; }

        public string Value { get; set; }
    }
}
