using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace BridaLin.IDAL
{
    /// <summary>
    /// 数据访问接口:IConformReportDAL
    /// </summary>
    public interface IConformReportDAL
    {
        ConformReportVM GetConformReport(ConformReportVM model);
        List<ConformReportVM> GetNotPassList(ConformReportVM model);
        List<BidSectionVM> GetSectionList(string bidSectionID);
        bool OperateConformReport(ConformReportVM model);
    }
}
