/*
 * Implements the sysadmin business interface by forwarding every call to a remote service. Each
 * method appends its own fixed path to one base address and hands that address and its single
 * argument to HttpClientHelper.Get. The result is returned as the type given by the first type
 * argument. No state is kept beyond the base address, so the methods may be called in any order.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;

using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class SysAdminService : ISysAdminBLL
    {
        /// <summary>
        /// Read once when the instance is built, so later changes to ServiceConfig.ToolAzureAddr do
        /// not reach an existing instance.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        #region 实现接口成员

        
        public bool Insert(SysAdminVM viewModel)
        {
            string _address = _serviceAddr + "/api/sysadmin/insert/";
            return HttpClientHelper.Get<bool, SysAdminVM>(_address, viewModel);
        }

        public bool Update(SysAdminVM viewModel)
        {
            string _address = _serviceAddr + "/api/sysadmin/update/";
            return HttpClientHelper.Get<bool, SysAdminVM>(_address, viewModel);
        }

        public bool Delete(Guid id)
        {
            string _address = _serviceAddr + "/api/sysadmin/delete/";
            return HttpClientHelper.Get<bool, Guid>(_address, id);
        }

        public bool MultiDelete(string[] ids)
        {
            string _address = _serviceAddr + "/api/sysadmin/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(_address, ids);
        }

        public SysAdminVM GetVM(Guid id)
        {
            string _address = _serviceAddr + "/api/sysadmin/getvm/";
            return HttpClientHelper.Get<SysAdminVM, Guid>(_address, id);
        }

        public IEnumerable<SysAdminVM> PageList(SysAdminVM vm)
        {
            string _address = _serviceAddr + "/api/sysadmin/pagelist/";
            return HttpClientHelper.Get<IEnumerable<SysAdminVM>, SysAdminVM>(_address, vm);
        }

        #endregion
    }
}
