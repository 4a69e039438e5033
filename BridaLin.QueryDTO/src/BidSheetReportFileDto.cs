using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 报价单报表文件（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class BidSheetReportFileDto
    {
    }
}
