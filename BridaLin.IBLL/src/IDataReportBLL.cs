using System;
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// DataReport 业务接口（实现：DataReportBLL, DataReportService）
    /// </summary>
    public interface IDataReportBLL
    {
        DataReportVM GetDataReportVM(Guid id);
        bool Insert(DataReportModel model);
        bool Update(DataReportModel model);
        List<DataReportVM> GetDataReportList(DataReportVM vm);
        DataReportVM GetDataReportData(DataReportVM vm);
        bool DeleteDataReport(DataReportVM vm);
    }
}
