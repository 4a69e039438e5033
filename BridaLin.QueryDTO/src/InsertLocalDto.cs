/*
 * Carries the open-list results and bidder records for one section to store on this machine.
 */
using BridaLin.ViewModel;
using System.Collections.Generic;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 插入本机数据Dto
    /// </summary>
    public class InsertLocalDto
    {
        /// <summary>
        /// Neither list has an initialiser, so both are null until assigned.
        /// </summary>
        public List<OpenListResultVM> lsResult { get; set; }
        public List<BidderRecordVM> lstBidderRecordVM { get; set; }
        /// <summary>
        /// 招标分段ID
        /// </summary>
        public string bidsectionid { get; set; }
    }
}
