/*
 * Groups the current section, the sections to sync with it, a clarification item and the chosen
 * bidders into a single object passed as one argument.
 */
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// No member has an initializer, so both lists and both objects start null.
    /// </summary>
    public class MultBidSectionOfferVM
    {
        /// <summary>
        /// 需要同步的标段列表
        /// </summary>
        public List<BidSectionVM> NeedSyncBidSectionList { get; set; }
        /// <summary>
        /// 询标项
        /// </summary>
        public ClarifyVM Clarify { get; set; }

        /// <summary>
        /// 已选投标人列表
        /// </summary>
        public List<BidderVM> SelectedBidderList { get; set; }

        /// <summary>
        /// 当前标段
        /// </summary>
        public BidSectionVM CurrentBidSection { get; set; }
    }
}
