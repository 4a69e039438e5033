/*
 * Proxies template-attachment operations to a remote service. Each method appends a fixed path to
 * the base address from ServiceConfig.ToolAzureAddr and passes it with its one argument to
 * HttpClientHelper.Get. It adds a lookup by section source id, and its page list comes back as a
 * concrete List instead of an IEnumerable.
 */
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using System;
using System.Collections.Generic;

namespace BridaLin.ProxyService
{
    public class TemplateAttachService : ITemplateAttachBLL
    {
        /// <summary>
        /// The field initializer runs per instance, so the address in ServiceConfig at construction
        /// time is used for every call.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;
        #region 实现接口成员

        
        public bool Insert(TemplateAttachVM viewModel)
        {
            var _address = _serviceAddr + "/api/templateattach/insert/";
            return HttpClientHelper.Get<bool, TemplateAttachVM>(_address, viewModel);
        }

        public bool Update(TemplateAttachVM viewModel)
        {
            var _address = _serviceAddr + "/api/templateattach/update/";
            return HttpClientHelper.Get<bool, TemplateAttachVM>(_address, viewModel);
        }

        public bool Delete(Guid id)
        {
            var _address = _serviceAddr + "/api/templateattach/delete/";
            return HttpClientHelper.Get<bool, Guid>(_address, id);
        }

        public bool MultiDelete(string[] ids)
        {
            var _address = _serviceAddr + "/api/templateattach/multidelete/";
            return HttpClientHelper.Get<bool, string[]>(_address, ids);
        }

        public TemplateAttachVM GetVM(Guid id)
        {
            var _address = _serviceAddr + "/api/templateattach/getvm/";
            return HttpClientHelper.Get<TemplateAttachVM, Guid>(_address, id);
        }

        /// <summary>
        /// Takes a Guid like GetVM but on a different path, so the id here is a section source id
        /// rather than the attachment's own id, and one record is expected back.
        /// </summary>
        public TemplateAttachVM GetModelBySectionSourceID(Guid sectionSourceID)
        {
            var _address = _serviceAddr + "/api/templateattach/GetModelBySectionSourceID/";
            return HttpClientHelper.Get<TemplateAttachVM, Guid>(_address, sectionSourceID);
        }

        public List<TemplateAttachVM> PageList(TemplateAttachVM vm)
        {
            var _address = _serviceAddr + "/api/templateattach/pagelist/";
            return HttpClientHelper.Get<List<TemplateAttachVM>, TemplateAttachVM>(_address, vm);
        }
        #endregion
    }
}
