using System;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 报表签章记录（调用方只整体传递）
    /// </summary>
    [Serializable]
    public class ReportSignRecordDto
    {
    }
}
