/*
 * Serves both as paging query input (page index and size, user, agency, admin flag, query type)
 * and as one row of tender project and bid section data. TendProjectList holds rows of this same
 * type, and TotalNum holds a count. Flag-like members are plain ints that read 0 when unset.
 * IsBiddingByLaw and ProjSourceType are nullable, so an absent value stays distinct from 0.
 */
using System;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    public class NORRINIX_ToolTendProjectServiceDto
    {
        /// <summary>
        /// 页数
        /// </summary>
        public int PageIndex { get; set; }

        public int PageSize { get; set; }

        /// <summary>
        ///用户ID
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// 代理机构ID
        /// </summary>
        public Guid AgencyId { get; set; }

        /// <summary>
        /// IsAdmin, like IsEnterArena, IsUseCA, IsSecondTend and IsOnLine, is an int that reads 0
        /// when unset; QueryType just below is a string, so its documented 0 and 1 compare as "0"
        /// and "1".
        /// </summary>
        public int IsAdmin { get; set; }

        /// <summary>
        /// 判断查询的是证书还是工具 0 证书  1 工具
        /// </summary>
        public string QueryType { get; set; }

        public int IsEnterArena { get; set; }

        public int num { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public Guid TendProjectId { get; set; }

        /// <summary>
        /// 序号 项目编号
        /// </summary>
        public string TendProjectNo { get; set; }

        /// <summary>
        /// 工程项目 项目名称
        /// </summary>
        public string TendProjectName { get; set; }

        /// <summary>
        /// 代理机构 招标人
        /// </summary>
        public string TenderName { get; set; }

        /// <summary>
        /// 开标方式 交易方式
        /// </summary>
        public int TendWays { get; set; }

        /// <summary>
        /// 工程类别
        /// </summary>
        public string ProjectTypeCode { get; set; }

        /// <summary>
        /// 标段数
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 是否资格预审
        /// </summary>
        public int IsPreQual { get; set; }

        /// <summary>
        /// 建设单位 需求单位
        /// </summary>
        public string DemandDeptName { get; set; }

        public Guid DemandDeptID { get; set; }

        /// <summary>
        /// 项目负责人联系方式
        /// </summary>

        public string ProjectPersons { get; set; }

        /// <summary>
        /// 工程地点 招标地点
        /// </summary>
        public string ProjectProperty { get; set; }
        /// <summary>
        /// 标段ID
        /// </summary>
        public Guid BidSectionId { get; set; }
        /// <summary>
        /// 标段编号
        /// </summary>
        public string BidSectionNum { get; set; }
        /// <summary>
        /// 标段名称
        /// </summary>
        public string BidSectionName { get; set; }
        /// <summary>
        /// 开标时间
        /// </summary>
        public DateTime? PreOpenTime { get; set; }

        /// <summary>
        /// OpenDate and PreOpenTime are nullable, so a section with no opening time carries null
        /// rather than DateTime.MinValue.
        /// </summary>
        public DateTime? OpenDate { get; set;}

        /// <summary>
        /// OpenDecipheringTime is a string, not a DateTime, so parsing or ordering by it falls to
        /// the reader.
        /// </summary>
        public string OpenDecipheringTime { get; set; }
        public int  IsException { get; set; }

        /// <summary>
        /// 项目经理 主持人
        /// </summary>
        public string ExpName { get; set; }

        /// <summary>
        /// 投标保证金 保证金金额
        /// </summary>
        public decimal DepositFee { get; set; }

        /// <summary>
        /// 法定评标 判断该项目是否为法定项目
        /// </summary>
        public int? IsBiddingByLaw { get; set; }

        public int IsUseCA { get; set; }

        public int IsSecondTend { get; set; }

        public int IsOnLine { get; set; }

        public int TotalNum { get; set; }

        public string UnifiedDealCode { get; set; }
        /// <summary>
        /// Holds rows of this same type, so any row can itself carry a nested list; null until
        /// assigned.
        /// </summary>
        public List<NORRINIX_ToolTendProjectServiceDto> TendProjectList { get; set; }

        public int? ProjSourceType { get; set; }
    }
}
