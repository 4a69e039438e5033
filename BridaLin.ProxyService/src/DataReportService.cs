/*
 * System check reports are inserted, updated, deleted and queried through a remote API. Each
 * method appends a route under /api/datareport/ to the base address and returns whatever
 * HttpClientHelper.Get yields. Insert and Update send a DataReportModel from BridaLin.Model, while
 * the read and delete methods send a DataReportVM. No state besides the base address is kept.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;

using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.Model;

namespace BridaLin.ProxyService
{
    public class DataReportService : IDataReportBLL
    {
        /// <summary>
        /// This is read from ServiceConfig.ToolAzureAddr when the instance is created. Routes are
        /// concatenated verbatim, mixed case included.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// 获取系统检测ViewModel
        /// </summary>
        /// <param name="id">系统检测ID</param>
        /// <returns>系统检测ViewModel对象</returns>
        public DataReportVM GetDataReportVM(Guid id)
        {
            var url = _serviceAddr + "/api/datareport/GetDataReportVM/";

            // Unlike the other methods in this class, this lookup takes a bare Guid rather than a
            // model.
            return HttpClientHelper.Get<DataReportVM, Guid>(url, id);
        }

        /// <summary>
        /// 新增数据检测
        /// </summary>
        /// <param name="model">系统检测Model</param>
        /// <returns></returns>
        public bool Insert(DataReportModel model)
        {
            var url = _serviceAddr + "/api/datareport/insert/";

            // The argument is the model type, not the view model, so callers holding a
            // DataReportVM must build a DataReportModel first.
            return HttpClientHelper.Get<bool, DataReportModel>(url, model);
        }

        /// <summary>
        /// 编辑数据检测
        /// </summary>
        /// <param name="model">系统检测Model</param>
        /// <returns></returns>
        public bool Update(DataReportModel model)
        {
            var url = _serviceAddr + "/api/datareport/Update/";

            return HttpClientHelper.Get<bool, DataReportModel>(url, model);
        }


        /// <summary>
        /// 获取系统检测列表
        /// </summary>
        /// <param name="vm">系统检测vm</param>
        /// <returns>系统检测ViewModel列表</returns>
        public List<DataReportVM> GetDataReportList(DataReportVM vm)
        {
            var url = _serviceAddr + "/api/datareport/GetDataReportList/";

            return HttpClientHelper.Get<List<DataReportVM>, DataReportVM>(url, vm);
        }


        /// <summary>
        /// 查询系统检测数据
        /// </summary>
        /// <param name="vm">系统检测vm</param>
        /// <returns>系统检测ViewModel</returns>
        public DataReportVM GetDataReportData(DataReportVM vm)
        {
            var url = _serviceAddr + "/api/datareport/GetDataReportData/";

            return HttpClientHelper.Get<DataReportVM, DataReportVM>(url, vm);
        }

        /// <summary>
        /// 删除系统检测
        /// </summary>
        /// <param name="vm">系统检测vm</param>
        /// <returns></returns>
        public bool DeleteDataReport(DataReportVM vm)
        {
            var url = _serviceAddr + "/api/datareport/DeleteDataReport/";

            // The delete sends a whole view model rather than an ID, so whichever fields the
            // caller sets go with it.
            return HttpClientHelper.Get<bool, DataReportVM>(url, vm);
        }
    }
}
