/*
 * Forwards calls about the results of experts taking part in review to a remote API. It offers the
 * common insert, update, delete, lookup and paged query, plus lookups by an expert-and-node DTO
 * and by node id. Each method joins _serviceAddr to its route and returns HttpClientHelper.Get's
 * result typed as declared. No state besides the address is kept, so the methods do not depend on
 * one another or on call order.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ViewModel;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    /// <summary>
    /// 专家参与评审结果服务
    /// </summary>
    public class NoevalresultService : INoevalresultBLL
    {
        /// <summary>
        /// 调用接口服务地址
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Insert(NoevalresultVM viewModel)
        {
            string url = _serviceAddr + "/api/noevalresult/insert/";
            // Returns one remote bool and leaves the view model as it was.
            return HttpClientHelper.Get<bool, NoevalresultVM>(url, viewModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="viewModel"></param>
        public bool Update(NoevalresultVM viewModel)
        {
            string url = _serviceAddr + "/api/noevalresult/update/";
            return HttpClientHelper.Get<bool, NoevalresultVM>(url, viewModel);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id"></param>
        public bool Delete(Guid id)
        {
            string url = _serviceAddr + "/api/noevalresult/delete/";
            // This lookup-by-key path uses a Guid, unlike GetListByNodeID below, which takes its
            // node id as a string.
            return HttpClientHelper.Get<bool, Guid>(url, id);
        }

        /// <summary>
        /// 多选删除
        /// </summary>
        /// <param name="ids"></param>
        public bool MultiDelete(string[] ids)
        {
            string url = _serviceAddr + "/api/noevalresult/multidelete/";
            // The ids array is sent whole, and one bool answers for every id in it.
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        /// <summary>
        /// 通过id获取数据
        /// </summary>
        /// <param name="id"></param>
        public NoevalresultVM GetVM(Guid id)
        {
            string url = _serviceAddr + "/api/noevalresult/getvm/";
            return HttpClientHelper.Get<NoevalresultVM, Guid>(url, id);
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        public IEnumerable<NoevalresultVM> PageList(NoevalresultVM vm)
        {
            string url = _serviceAddr + "/api/noevalresult/pagelist/";
            // vm is the sole carrier of filter and paging values, and the results share its type.
            return HttpClientHelper.Get<IEnumerable<NoevalresultVM>, NoevalresultVM>(url, vm);
        }

        /// <summary>
        /// A single NoEvalNodeDto is sent as the query and a single record comes back. How expert
        /// and node are matched is decided remotely, not here.
        /// </summary>
        public NoevalresultVM GetVMByExpertAndNode(NoEvalNodeDto dto)
        {
            string url = _serviceAddr + "/api/noevalresult/getvmbyexpertandnode/";
            return HttpClientHelper.Get<NoevalresultVM, NoEvalNodeDto>(url, dto);
        }

        /// <summary>
        /// The node id is a string here, not a Guid, and it is passed through unchanged, so an
        /// empty or null value reaches the helper as is. A List, not an IEnumerable, is requested.
        /// </summary>
        public List<NoevalresultVM> GetListByNodeID(string nodeID)
        {
            string url = _serviceAddr + "/api/noevalresult/getlistbynodeid/";
            return HttpClientHelper.Get<List<NoevalresultVM>, string>(url, nodeID);
        }
    }
}
