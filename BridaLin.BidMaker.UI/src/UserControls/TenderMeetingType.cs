/*
 * Meeting values the workspace reads from SureBidMeetingDto to pick the re-quotation page.
 * The values are inferred from the callers (no caller elsewhere fixes them).
 */
namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 会议类型（SureBidMeeting 的会议序号 MeetNo）
    /// </summary>
    public enum TenderMeetingType
    {
        /// <summary>
        /// 再次报价会议
        /// </summary>
        offerPriceMeeting = 2
    }
}
