/*
 * Meeting values the workspace reads from SureBidMeetingDto to pick the re-quotation page.
 * The values are inferred from the callers (no caller elsewhere fixes them).
 */
namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 会议结果类型（SureBidMeetingDto.ResultType）
    /// </summary>
    public enum TenderMeetingPatternType
    {
        /// <summary>
        /// 北京模式（再次报价或竞价）
        /// </summary>
        Beijing = 1
    }
}
