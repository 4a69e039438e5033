using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 项目标段信息
    /// </summary>
    public class ProjectModel
    {
        /// <summary>
        /// Project and section information; it also carries per-section fields such as
        /// BidSectionID, BidderName and OpenDate for listing.
        /// </summary>
        public string ProjectID { get; set; }
        public string EnterpriseID { get; set; }
        public string ProjectNumber { get; set; }
        public string ProjectName { get; set; }
        public string ProjectManager { get; set; }
        public string TenderID { get; set; }
        /// <summary>
        /// 外部代理机构ID
        /// </summary>
        public string AgencyID { get; set; }
        /// <summary>
        /// 外部代理机构是否参与项目
        /// </summary>
        public Nullable<int> OrganizationType { get; set; }
        public Nullable<int> IsDivideNumber { get; set; }
        public Nullable<int> State { get; set; }
        public string Creator { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public string Updator { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
        public string Remark { get; set; }
        public string BusinessType { get; set; }
        /// <summary>
        /// 评审方式
        /// </summary>
        public string EvalType { get; set; }
        /// <summary>
        /// 上一次操作的时间
        /// </summary>
        public Nullable<System.DateTime> Version { get; set; }
        public string ProjectSourceID { get; set; }
        public string TendWaysName { get; set; }

        /// <summary>
        /// 行业分类
        /// </summary>
        public string IndustryTwoClsCode { get; set; }
        /// <summary>
        /// 项目额度分类 用于报价评审
        /// </summary>
        public decimal? CValue { get; set; }
        /// <summary>
        /// 招标编号
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string BidderName { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public string BidSectionID { get; set; }
        /// <summary>
        /// 开标时间
        /// </summary>
        public DateTime OpenDate { get; set; }
        /// <summary>
        /// 是否折分中标项目（默认：0 否；1 是）
        /// </summary>
        public int IsHFSZProject { get; set; }

        /// <summary>
        /// 拼接项目编号
        /// </summary>
        public string TendProjectNoHF { get; set; }

        /// <summary>
        /// 订单类型(1采办2医用3标准版4办公版)
        /// </summary>
        public int? ProjectStyle { get; set; }
    }
}
