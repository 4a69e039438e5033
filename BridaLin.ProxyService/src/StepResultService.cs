/*
 * Forwards the step-result operations of IStepResultBLL to remote endpoints under
 * /api/stepresult/. Each method appends its fixed path to the base address read at construction,
 * passes the URL and its only argument to HttpClientHelper.Get, and returns the helper's result as
 * is. Single-record calls take a StepResultVM or a Guid, while MultiDelete and MutiInsert each
 * move many records in one request.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class StepResultService : IStepResultBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="vm">StepResultVM</param>
        public bool Insert(StepResultVM viewModel)
        {

            string url = _serviceAddr + "/api/stepresult/insert/";
            bool ret = HttpClientHelper.Get<bool, StepResultVM>(url, viewModel);
            return ret;
        }


        /// <summary>
        /// ④更新
        /// </summary>
        /// <param name="vm">StepResultVM</param>
        public bool Update(StepResultVM viewModel)
        {

            string url = _serviceAddr + "/api/stepresult/update/";
            bool ret = HttpClientHelper.Get<bool, StepResultVM>(url, viewModel);
            return ret;
        }


        /// <summary>
        /// ④删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool Delete(Guid id)
        {

            string url = _serviceAddr + "/api/stepresult/delete/";
            bool ret = HttpClientHelper.Get<bool, Guid>(url, id);
            return ret;
        }

        /// <summary>
        /// Ids travel as strings in one array and one request; a null or empty array is not
        /// rejected here.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/stepresult/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }


        /// <summary>
        /// ④获取
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>StepResultVM</returns>
        public StepResultVM GetVM(Guid id)
        {

            string url = _serviceAddr + "/api/stepresult/getvm/";
            StepResultVM ret = HttpClientHelper.Get<StepResultVM, Guid>(url, id);
            return ret;
        }


        /// <summary>
        /// ④分页列表
        /// </summary>
        /// <param name="vm">StepResultVM</param>
        /// <returns>结果</returns>
        public IEnumerable<StepResultVM> PageList(StepResultVM vm)
        {
            // The StepResultVM argument is the whole request, so any filter or paging values must
            // be set on it before the call.
            string url = _serviceAddr + "/api/stepresult/pagelist/";
            IEnumerable<StepResultVM> ret = HttpClientHelper.Get<IEnumerable<StepResultVM>, StepResultVM>(url, vm);
            return ret;
        }
        #region 批量插入阶段结果
        /// <summary>
        /// 根据分包id批量插入阶段结果
        /// </summary>
        public bool MutiInsert(List<StepResultVM> lstStepResult)
        {
            // Sends the entire list in one request and gets one flag back for the batch; the list
            // is forwarded unchecked, and the path keeps its mixed casing.
            string url = _serviceAddr + "/api/stepresult/MutiInsert/";
            bool ret = HttpClientHelper.Get<bool, List<StepResultVM>>(url, lstStepResult);
            return ret;
        }
        #endregion

    }
}
