using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 报价单报表记录（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class BidSheetReportRecordVM
    {
    }
}
