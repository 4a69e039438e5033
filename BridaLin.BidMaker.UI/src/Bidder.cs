/*
 * The bidder whose bill-of-quantities file is shown in frmBidProjectFileClear: the name from the
 * file's tender information and the parsed project.
 */
using TenderInfoClear.ViewModel.AH;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 投标人清单
    /// </summary>
    public class Bidder
    {
        /// <summary>
        /// 投标人名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 工程项目
        /// </summary>
        public ConstructProject Construct { get; set; }
    }
}
