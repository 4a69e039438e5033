/*
 * Maps each ISystemConfigBLL operation onto a remote endpoint under "/api/systemconfig/". Each
 * method joins _serviceAddr with a fixed path and passes its argument to HttpClientHelper.Get.
 * Results come back typed by the first type argument, and nothing is cached or validated locally.
 */
using System.Collections.Generic;
using BridaLin.IBLL;
using BridaLin.ProxyService;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.Interface.Utility
{
    public class ExtSystemConfigService : CSharpSingletion<ExtSystemConfigService>, ISystemConfigBLL
    {
        public bool Insert(SystemConfigVM viewModel)
        {
            var url = _serviceAddr + "/api/systemconfig/insert/";
            return HttpClientHelper.Get<bool, SystemConfigVM>(url, viewModel);
        }

        public bool Update(SystemConfigVM viewModel)
        {
            var url = _serviceAddr + "/api/systemconfig/update/";
            return HttpClientHelper.Get<bool, SystemConfigVM>(url, viewModel);
        }

        /// <summary>
        /// The single delete takes a Guid while MultiDelete takes string ids, so callers must
        /// render each Guid as text for the batch form.
        /// </summary>
        public bool Delete(System.Guid id)
        {
            var url = _serviceAddr + "/api/systemconfig/delete/";
            return HttpClientHelper.Get<bool, System.Guid>(url, id);
        }

        public bool MultiDelete(string[] ids)
        {
            var url = _serviceAddr + "/api/systemconfig/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(url, ids);
        }

        public SystemConfigVM GetVM(System.Guid id)
        {
            var url = _serviceAddr + "/api/systemconfig/getvm/";
            return HttpClientHelper.Get<SystemConfigVM, System.Guid>(url, id);
        }
        public SystemConfigVM GetVMByName(string name)
        {
            // The path keeps its mixed case exactly as written; nothing here lowercases it.
            var url = _serviceAddr + "/api/systemconfig/GetVMByName/";
            return HttpClientHelper.Get<SystemConfigVM, string>(url, name);
        }
        /// <summary>
        /// The filter model itself is sent as the argument. The result is typed only as
        /// IEnumerable, so callers cannot rely on list operations without converting it.
        /// </summary>
        public IEnumerable<SystemConfigVM> PageList(SystemConfigVM vm)
        {
            var url = _serviceAddr + "/api/systemconfig/pagelist/";
            return HttpClientHelper.Get<IEnumerable<SystemConfigVM>, SystemConfigVM>(url, vm);
        }

        public SystemConfigVM GetSystemEncryptKey(SystemConfigDto dto)
        {
            var url = _serviceAddr + "/api/systemconfig/getsystemencryptkey/";
            return HttpClientHelper.Get<SystemConfigVM, SystemConfigDto>(url, dto);
        }

        /// <summary>
        /// This sends the same SystemConfigDto as GetSystemEncryptKey, but its endpoint is expected
        /// to return a List rather than a single record.
        /// </summary>
        public List<SystemConfigVM> GetSystemEncryptKeyList(SystemConfigDto dto)
        {
            var url = _serviceAddr + "/api/systemconfig/GetSystemEncryptKeyList/";
            return HttpClientHelper.Get<List<SystemConfigVM>, SystemConfigDto>(url, dto);
        }

    }
}
