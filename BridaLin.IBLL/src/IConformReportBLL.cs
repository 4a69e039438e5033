using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// ConformReport 业务接口（实现：ConformReportBLL, ConformReportService）
    /// </summary>
    public interface IConformReportBLL
    {
        bool OperateConformReport(ConformReportVM vm);
        ConformReportVM GetConformReport(ConformReportVM vm);
        List<BidSectionVM> GetSectionList(string bidSectionId);
        List<ConformReportVM> GetNotPassList(ConformReportVM vm);
    }
}
