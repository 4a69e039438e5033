using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 多个报价单报表（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class MuliBidSheetReportDto
    {
    }
}
