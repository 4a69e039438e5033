/*
 * Proxies technology-item operations to a remote service. Each method joins the base address from
 * ServiceConfig.ToolAzureAddr with its own fixed path and passes that address and its one argument
 * to HttpClientHelper.Get. Whatever that call yields is returned as the declared type. Besides the
 * single-record insert, it offers a batch insert that sends the whole list in one call.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;

using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.ProxyService
{
    public class TechnologyItemService : ITechnologyItemBLL
    {
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        #region 实现接口成员

        
        public bool Insert(TechnologyItemVM viewModel)
        {
            string _address = _serviceAddr + "/api/technologyitem/insert/";
            return HttpClientHelper.Get<bool, TechnologyItemVM>(_address, viewModel);
        }

        /// <summary>
        /// The whole list goes in one call, so success or failure comes back as a single bool
        /// rather than one per item.
        /// </summary>
        public bool BatchInsert(List<TechnologyItemVM> list)
        {
            string _address = _serviceAddr + "/api/technologyitem/BatchInsert/";
            return HttpClientHelper.Get<bool, List<TechnologyItemVM>>(_address, list);
        }

        public bool Update(TechnologyItemVM viewModel)
        {
            string _address = _serviceAddr + "/api/technologyitem/update/";
            return HttpClientHelper.Get<bool, TechnologyItemVM>(_address, viewModel);
        }

        public bool Delete(Guid id)
        {
            string _address = _serviceAddr + "/api/technologyitem/delete/";
            return HttpClientHelper.Get<bool, Guid>(_address, id);
        }

        /// <summary>
        /// Ids go as strings here, unlike the Guid taken by Delete and GetVM.
        /// </summary>
        public bool MultiDelete(string[] ids)
        {
            string _address = _serviceAddr + "/api/technologyitem/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(_address, ids);
        }

        public TechnologyItemVM GetVM(Guid id)
        {
            string _address = _serviceAddr + "/api/technologyitem/getvm/";
            return HttpClientHelper.Get<TechnologyItemVM, Guid>(_address, id);
        }

        public IEnumerable<TechnologyItemVM> PageList(TechnologyItemVM vm)
        {
            string _address = _serviceAddr + "/api/technologyitem/pagelist/";
            return HttpClientHelper.Get<IEnumerable<TechnologyItemVM>, TechnologyItemVM>(_address, vm);
        }

        #endregion
    }
}
