using System;

namespace BridaLin.Model
{
    /// <summary>
    /// 清标专家报告
    /// </summary>
    public class ECExperterReportModel
    {
    }
}
