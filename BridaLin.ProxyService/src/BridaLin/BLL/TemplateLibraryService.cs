/*
 * Forwards template library operations to a remote API. Each method joins a fixed route to the
 * configured base address and returns HttpClientHelper.Get's result unchanged. Beyond insert,
 * update, delete and paging, it covers cover-image lists, lookups by parent or root id, project
 * bid templates, and the link between templates and attachments. Those attachments are read back
 * through GetAttachmentList. Calls are independent, and no state is shared except the base
 * address.
 */
using BridaLin.IBLL;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.QueryDTO;
using System.Collections.Generic;
using System;
namespace BridaLin.BLL
{
    public class TemplateLibraryService : ITemplateLibraryBLL
    {
        /// <summary>
        /// Initialised per instance at construction from ServiceConfig.ToolAzureAddr.
        /// </summary>
        private readonly string _serviceAddr = ServiceConfig.ToolAzureAddr;

        public bool Insert(TemplateLibraryVM viewModel)
        {
           var addr = _serviceAddr + "/api/templatelibrary/insert/";
           var result = HttpClientHelper.Get<bool, TemplateLibraryVM>(addr, viewModel);
            return result;
        }

        public bool Update(TemplateLibraryVM viewModel)
        {
            var addr = _serviceAddr + "/api/templatelibrary/update/";
            var result = HttpClientHelper.Get<bool, TemplateLibraryVM>(addr, viewModel);
            return result;
        }

        /// <summary>
        /// There are two delete paths. This one takes a Guid and calls Delete; DeleteTemplate takes
        /// a string id and calls deletetemplate.
        /// </summary>
        public bool Delete(Guid id)
        {
            // This route and several below use mixed case. Concatenation sends them exactly as
            // written.
            var addr = _serviceAddr + "/api/templatelibrary/Delete/";
            var result = HttpClientHelper.Get<bool, Guid >(addr, id);
            return result;
        }

        public bool MultiDelete(string[] ids)
        {
            var addr = _serviceAddr + "/api/templatelibrary/multidelete/";
            var result = HttpClientHelper.Get<bool, string[]>(addr, ids);
            return result;
        }

        public TemplateLibraryVM GetVM(Guid id)
        {
            var addr = _serviceAddr + "/api/templatelibrary/getvm/";
            var result = HttpClientHelper.Get<TemplateLibraryVM, Guid>(addr, id);
            return result;
        }

        public IEnumerable<TemplateLibraryVM> PageList(TemplateLibraryVM vm)
        {
            var addr = _serviceAddr + "/api/templatelibrary/pagelist/";
            var result = HttpClientHelper.Get<List<TemplateLibraryVM>, TemplateLibraryVM>(addr, vm);
            return result;
        }

        /// <summary>
        /// The DTO is the whole query, and no filtering happens in this method. Matching items come
        /// back as TemplateLibraryVM.
        /// </summary>
        public IEnumerable<TemplateLibraryVM> GetImageList(TemplateCoverImageDto templateCoverDto)
        {
            var addr = _serviceAddr + "/api/templatelibrary/getimagelist/";
            var result = HttpClientHelper.Get<List<TemplateLibraryVM>, TemplateCoverImageDto>(addr, templateCoverDto);
            return result;
        }

        /// <summary>
        /// Only the type string is sent; null or empty values are passed on untouched.
        /// </summary>
        public IEnumerable<TemplateLibraryVM> GetListExceptImage(string templateType)
        {
            var addr = _serviceAddr + "/api/templatelibrary/getlistexceptimage/";
            var result = HttpClientHelper.Get<List<TemplateLibraryVM>, string>(addr, templateType);
            return result;
        }

        /// <summary>
        /// GetListByPID and GetListByRootID both take a string id but use different routes. This
        /// one sends the parent id to getlistbypid.
        /// </summary>
        public IEnumerable<TemplateLibraryVM> GetListByPID(string parentID)
        {
            var addr = _serviceAddr + "/api/templatelibrary/getlistbypid/";
            var result = HttpClientHelper.Get<List<TemplateLibraryVM>, string>(addr,  parentID);
            return result;
        }

        public List<TemplateLibraryVM> GetTemplateList(TemplateLibraryVM TempLibVM)
        {
            var addr = _serviceAddr + "/api/templatelibrary/GetTemplateList/";
            var result = HttpClientHelper.Get<List<TemplateLibraryVM>, TemplateLibraryVM>(addr, TempLibVM);
            return result;
        }

        /// <summary>
        /// 查询项目类型是非电子招标的模版
        /// </summary>
        /// <param name="TempLibVM"></param>
        /// <returns></returns>
        public List<TemplateProjectBidLibraryVM> GetProjectBidTemplateList(TemplateProjectBidLibraryVM TempLibVM)
        {
            var addr = _serviceAddr + "/api/templatelibrary/GetProjectBidTemplateList/";
            var result = HttpClientHelper.Get<List<TemplateProjectBidLibraryVM>, TemplateProjectBidLibraryVM>(addr, TempLibVM);
            return result;
        }


        /// <summary>
        /// The parameter is named parentID, but it is the value sent to GetListByRootID. The name
        /// does not change what is sent.
        /// </summary>
        public IEnumerable<TemplateLibraryVM> GetListByRootID(string parentID)
        {
            var addr = _serviceAddr + "/api/templatelibrary/GetListByRootID/";
            var result = HttpClientHelper.Get<List<TemplateLibraryVM>, string>(addr, parentID);
            return result;
        }

        /// <summary>
        /// Sends the DTO as is and returns only a bool. No attachment list is returned or stored
        /// here.
        /// </summary>
        public bool InsertTemplateAttachmentRelation(TemplateAttachDto TempAttDto)
        {
            var addr = _serviceAddr + "/api/templatelibrary/InsertTemplateAttachmentRelation/";
            var result = HttpClientHelper.Get<bool, TemplateAttachDto>(addr, TempAttDto);
            return result;
        }

        /// <summary>
        /// Sends a TemplateAttachVM but receives AttachmentVM items, so the request and result
        /// types differ.
        /// </summary>
        public List<AttachmentVM> GetAttachmentList(TemplateAttachVM TemplateAttrach)
        {
            var addr = _serviceAddr + "/api/templatelibrary/getattachmentlist/";
            var result = HttpClientHelper.Get<List<AttachmentVM>, TemplateAttachVM>(addr, TemplateAttrach);
            return result;
        }

        public bool DeleteTemplate(string ID)
        {
            var addr = _serviceAddr + "/api/templatelibrary/deletetemplate/";
            var result = HttpClientHelper.Get<bool, string>(addr, ID);
            return result;
        }
    }
}
