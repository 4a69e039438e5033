using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 清标响应表 投标人表
    /// </summary>
    public class ClearResponseTableValueModel
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 目录ID
        /// </summary>
        public string ItemID { get; set; }
        /// <summary>
        /// 目录名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 步骤ID
        /// </summary>
        public string StepID { get; set; }
        /// <summary>
        /// 投标人ID
        /// </summary>
        public string BidderID { get; set; }
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 是否预算
        /// </summary>
        public int IsPrePart { get; set; }

        /// <summary>
        /// Bidder's response to the item stored as text.
        /// </summary>
        public string Value { get; set; }

        public string Remark { get; set; }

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
        /// Copies of template structure so a value row can be shown in the tree without a join.
        /// </summary>
        public string ItemParentID { get; set; }
        public Nullable<int> SortNumber { get; set; }

        public Nullable<int> MaxLength { get; set; }
        /// <summary>
        /// 目录类型,0为目录
        /// </summary>
        public Nullable<int> IsCatalog { get; set; }
        /// <summary>
        /// 级别  1,2,3,4
        /// </summary>
        public Nullable<int> Level { get; set; }

        /// <summary>
        /// 是否隐藏行
        /// </summary>
        public bool IsHide { get; set; }
    }
}
