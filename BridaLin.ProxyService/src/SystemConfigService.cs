/*
 * Forwards system-configuration operations to a remote service, one fixed path per method. Each
 * address is built by appending that path to a base address picked once per instance, then passed
 * with the method's single argument to HttpClientHelper.Get. Unlike the sibling proxies, it
 * prefers ToolAzureBaseAddr and falls back to ToolAzureAddr. Beyond the lookups by id, it adds a
 * lookup by name and two key lookups that take the same query object, one expecting a single
 * record and one a list.
 */
using System;
using System.Collections.Generic;
using BridaLin.IBLL;

using BridaLin.ViewModel;
using BridaLin.ServiceLib.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.ProxyService
{
    public class SystemConfigService : ISystemConfigBLL
    {
        /// <summary>
        /// Only a null ToolAzureBaseAddr selects ToolAzureAddr; any other value of
        /// ToolAzureBaseAddr is used as is. The choice is made at construction and stays fixed for
        /// the instance.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureBaseAddr == null ? ServiceConfig.ToolAzureAddr : ServiceConfig.ToolAzureBaseAddr;
        #region 实现接口成员

        
        public bool Insert(SystemConfigVM viewModel)
        {
            string _address = _serviceAddr + "/api/systemconfig/insert/";
            return HttpClientHelper.Get<bool, SystemConfigVM>(_address, viewModel);
        }

        public bool Update(SystemConfigVM viewModel)
        {
            string _address = _serviceAddr + "/api/systemconfig/update/";
            return HttpClientHelper.Get<bool, SystemConfigVM>(_address, viewModel);
        }

        public bool Delete(Guid id)
        {
            string _address = _serviceAddr + "/api/systemconfig/delete/";
            return HttpClientHelper.Get<bool, Guid>(_address, id);
        }

        public bool MultiDelete(string[] ids)
        {
            string _address = _serviceAddr + "/api/systemconfig/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(_address, ids);
        }

        public SystemConfigVM GetVM(Guid id)
        {
            string _address = _serviceAddr + "/api/systemconfig/getvm/";
            return HttpClientHelper.Get<SystemConfigVM, Guid>(_address, id);
        }

        public SystemConfigVM GetVMByName(string name)
        {
            // The path is in mixed case, unlike the lower-case paths around it, and is sent
            // exactly as written.
            string _address = _serviceAddr + "/api/systemconfig/GetVMByName/";
            return HttpClientHelper.Get<SystemConfigVM, string>(_address, name);
        }

        public IEnumerable<SystemConfigVM> PageList(SystemConfigVM vm)
        {
            string _address = _serviceAddr + "/api/systemconfig/pagelist/";
            return HttpClientHelper.Get<IEnumerable<SystemConfigVM>, SystemConfigVM>(_address, vm);
        }

        public SystemConfigVM GetSystemEncryptKey(SystemConfigDto dto)
        {
            string _address = _serviceAddr + "/api/systemconfig/getsystemencryptkey/";

            return HttpClientHelper.Get<SystemConfigVM, SystemConfigDto>(_address, dto);
        }

        public List<SystemConfigVM> GetSystemEncryptKeyList(SystemConfigDto dto)
        {
            string _address = _serviceAddr + "/api/systemconfig/GetSystemEncryptKeyList/";

            return HttpClientHelper.Get<List<SystemConfigVM>, SystemConfigDto>(_address, dto);
        }
        #endregion
    }
}
