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
    /// 数据访问接口:IDataReportDAL
    /// </summary>
    public interface IDataReportDAL
    {
        bool DeleteDataReport(DataReportVM model);
        DataReportVM GetDataReportData(DataReportVM model);
        List<DataReportVM> GetDataReportList(DataReportVM model);
        DataReportVM GetDataReportVM(Guid id);
        bool Insert(DataReportModel model);
        bool Update(DataReportModel model);
    }
}
