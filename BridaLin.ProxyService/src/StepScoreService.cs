/*
 * Relays the step-score operations of IStepScoreBLL to remote endpoints under /api/stepscore/.
 * Each method builds its URL from the base address captured when the instance is created plus a
 * fixed path, hands it with the single argument to HttpClientHelper.Get, and returns the result
 * without inspection. Records can be sent one at a time through Insert or as a list through
 * BatchInsert, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class StepScoreService : IStepScoreBLL
    {
        /// <summary>
        /// With a base of B, PageList calls B + "/api/stepscore/pagelist/".
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        /// <summary>
        /// ④新增
        /// </summary>
        /// <param name="vm">StepScoreVM</param>
        public bool Insert(StepScoreVM viewModel)
        {
           
			string url = _serviceAddr + "/api/stepscore/insert/";
            bool ret = HttpClientHelper.Get<bool, StepScoreVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④更新
        /// </summary>
        /// <param name="vm">StepScoreVM</param>
        public bool Update(StepScoreVM viewModel)
        {
           
			string url = _serviceAddr + "/api/stepscore/update/";
            bool ret = HttpClientHelper.Get<bool, StepScoreVM>(url, viewModel);
			return ret;
        }


		/// <summary>
        /// ④删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>是否成功</returns>
        public bool Delete(Guid id)
        {
           
			string url = _serviceAddr + "/api/stepscore/delete/";
            bool ret = HttpClientHelper.Get<bool, Guid>(url, id);
			return ret;
        }

        /// <summary>
        /// Deletes several records in one request using string ids, while Delete uses a Guid; the
        /// array is not checked here.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/stepscore/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }


        /// <summary>
        /// ④获取
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>StepScoreVM</returns>
        public StepScoreVM GetVM(Guid id)
        {
           
			string url = _serviceAddr + "/api/stepscore/getvm/";
			StepScoreVM ret = HttpClientHelper.Get<StepScoreVM, Guid>(url, id);
			return ret;
        }
        
   	
		/// <summary>
        /// ④分页列表
        /// </summary>
        /// <param name="vm">StepScoreVM</param>
        /// <returns>结果</returns>
        public IEnumerable<StepScoreVM> PageList(StepScoreVM vm)
        {
            string url = _serviceAddr + "/api/stepscore/pagelist/";
            IEnumerable<StepScoreVM> ret = HttpClientHelper.Get<IEnumerable<StepScoreVM>, StepScoreVM>(url, vm);
			return ret;
        }
        /// <summary>
        /// 批量插入评分规则模板
        /// </summary>
        /// <param name="lstStepScoreForInsert">StepScoreVM列表</param>
        /// <returns>结果</returns>
        public bool BatchInsert(List<StepScoreVM> lstStepScoreForInsert)
        {
            // Sends the full list in one request and returns one flag for the whole batch; a null
            // or empty list goes to the helper unchanged.
            string url = _serviceAddr + "/api/stepscore/BatchInsert/";
            bool ret = HttpClientHelper.Get<bool, List<StepScoreVM>>(url, lstStepScoreForInsert);
            return ret;
        }

    }
}
