/*
 * Collects project search input: name and number, user and enterprise, search type and text,
 * paging, an optional date range, sort order, bid section, and sub-package search texts kept apart
 * for suppliers and experts. TotalNum and bidNum sit beside the criteria. Unset strings stay null,
 * ints 0 and dates null.
 */
using System;

namespace BridaLin.QueryDTO
{
    public class ProjectDto
    {
        public string ProjectName { get; set; }
        public string ProjectNumber { get; set; }
        /// <summary>
        /// userID is a string, unlike the Guid UserId in the tool query object, so values need
        /// converting before comparison.
        /// </summary>
        public string userID { get; set; }
        public int userType { get; set; }    
        public string userName { get; set; }
        /// <summary>
        /// 查询类型
        /// </summary>
        public string seachType { get; set; }
        /// <summary>
        /// 查询内容
        /// </summary>
        public string seachContent { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; } 
        public int TotalNum { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// OrderBy below defaults to 0, which its note maps to newest first, so an unset value
        /// sorts descending.
        /// </summary>
        public string EnterpriseID { get; set; }
        //0时间倒叙、1时间正序
        public int OrderBy { get; set; }

        /// <summary>
        /// 标段Id
        /// </summary>
        public string BidSectionId { get; set; }

        /// <summary>
        /// 开标数量 - 大于0：不允许修改
        /// </summary>
        public int IsSelectDecryptCount { get; set;  }

        /// <summary>
        /// 分包名称- 供应商搜索标段内容
        /// </summary>
        public string txtSubPackAgeContent { get; set; }
        /// <summary>
        /// 分包名称 - 专家搜索标段内容
        /// </summary>
        public string txtExpertSubPackAgeContent { get; set; }
        /// <summary>
        /// 分包名称 - 供应商标段名称内容
        /// </summary>
        public string txtSubPackAgeNameContent { get; set; }
        /// <summary>
        /// 分包名称 - 专家标段名称内容
        /// </summary>
        public string txtExpertSubPackAgeNameContent { get; set; }
        /// <summary>
        /// 投标家数 - 并发家数
        /// </summary>
        public int bidNum { get; set; }
    }
}
